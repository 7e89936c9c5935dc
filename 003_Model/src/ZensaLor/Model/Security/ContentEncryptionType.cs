/*
 * Three encryption choices; None is zero and the default, All is two.
 */
namespace ZensaLor.Model.Security {
  public enum ContentEncryptionType {
    None,
    Credentials,
    All
  }
}
