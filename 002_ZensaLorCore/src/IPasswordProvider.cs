/*
 * Supplies a password on request as a SecureString.
 */
using System.Security;

namespace ZensaLor.Core
{
    public interface IPasswordProvider
    {
        SecureString GetPassword();
    }
}
