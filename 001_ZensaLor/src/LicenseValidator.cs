using System;
using NLog;
using ZensaLor.Model;
using ZensaLor.Model.Entity;
using ZensaLor.Model.License;

/// <summary>
/// Checks a registration with the licence service: what the service answers (disabled, expired, its message) is
/// written into the registration. When the service can't be asked, the registration is disabled.
/// </summary>
internal sealed class LicenseValidator : ILicenseValidator
{
    private static readonly Logger Logger = LogManager.GetLogger("LicenseValidator");

    public void Validate(Registration registration)
    {
        try
        {
            using (var proxy = new HL7ServiceProxy())
            {
                ValidateLicenseResponse response = proxy.ServiceMethods.ValidateRegistration(registration);
                registration.Disabled = response.IsDisabled;
                registration.Expired = response.IsExpired;
                registration.Error = response.Message;
            }
        }
        catch (Exception exception)
        {
            Logger.Warn("The licence could not be checked: {0}", exception.Message);
            registration.Disabled = true;
            registration.Error = exception.Message;
        }
    }
}
