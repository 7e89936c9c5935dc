/*
 * Validate returns void, so results surface only through exceptions or side effects.
 */
using ZensaLor.Model.Entity;

namespace ZensaLor.Model.License {
  public interface ILicenseValidator {
    void Validate(Registration registration);
  }
}
