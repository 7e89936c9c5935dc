using System;

namespace ZensaLor.Core.Ftp
{
    [Flags]
    public enum FileItemPermissions
    {
        /// <summary>No access.</summary>
        None = 0,
        /// <summary>Execute permission for other.</summary>
        OthersExecute = 1,
        /// <summary>Write permission for other.</summary>
        OthersWrite = 1 << 1,
        /// <summary>Read permission for other.</summary>
        OthersRead = 1 << 2,
        /// <summary>Execute permission for group.</summary>
        GroupExecute = 1 << 3,
        /// <summary>Write permission for group.</summary>
        GroupWrite = 1 << 4,
        /// <summary>Read permission for group.</summary>
        GroupRead = 1 << 5,
        /// <summary>Execute permission for owner.</summary>
        OwnerExecute = 1 << 6,
        /// <summary>Write permission for owner.</summary>
        OwnerWrite = 1 << 7,
        /// <summary>Read permission for owner.</summary>
        OwnerRead = 1 << 8,
        /// <summary>Sticky bit.</summary>
        /// <remarks>Effect of sticky bit is OS dependant.</remarks>
        Sticky = 1 << 9,
        /// <summary>Gid should be used to determine owner.</summary>
        /// <remarks>
        /// If this bit is set, when a program is run, Local operating
        /// system sets group of process to gid of the program.
        /// </remarks>
        SetGid = 1 << 10,
        /// <summary>Uid should be used to determine owner.</summary>
        /// <remarks>
        /// If this bit is set, when a program is run, Local operating
        /// system sets owner of process to uid of the program.
        /// </remarks>
        SetUid = 1 << 11
    }

    /// <summary>
    /// File item (item in listing) type.
    /// </summary>
    /// <remarks>Types of files.</remarks>
    public enum FileItemType
    {
        /// <summary>File (non-directory and non-symlink file).</summary>
        File,

        /// <summary>File (directory).</summary>
        Directory,

        /// <summary>Symlink.</summary>
        Symlink
    }
}
