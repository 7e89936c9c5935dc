/*
 * Recognizes the three fixed scheme GUIDs that an install reference may carry; IsValidGuidScheme
 * compares a given GUID against them by value.
 */
using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// The schemes of install references an application may use (fusion's FUSION_REFCOUNT_*_GUID).
    /// </summary>
    public static class InstallReferenceGuid
    {
        private static readonly Guid UninstallSubkeyGuid = new Guid("8cedc215-ac4b-488b-93c0-a50a49cb2fb8");
        private static readonly Guid FilePathGuid = new Guid("b02f9d65-fb77-4f7a-afa5-b391309f11c9");
        private static readonly Guid OpaqueStringGuid = new Guid("2ec93463-b0c3-45e1-8364-327e96aea856");

        public static bool IsValidGuidScheme(Guid guid)
        {
            // A match with any one of the three is enough; every other value returns false.
            return guid == UninstallSubkeyGuid || guid == FilePathGuid || guid == OpaqueStringGuid;
        }
    }
}
