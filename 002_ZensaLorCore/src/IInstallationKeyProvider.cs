/*
 * Declares a contract for reading and setting an application key held as a Guid.
 */
using System;

namespace ZensaLor.Core
{
    public interface IInstallationKeyProvider
    {
        Guid ApplicationKey { get; set; }
    }
}
