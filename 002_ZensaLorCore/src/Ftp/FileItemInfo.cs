/*
 * Describes one entry of an FTP listing: its name, path, size, kind, optional link target,
 * modification time, permissions, owner and group. Every public constructor passes its arguments
 * to the internal one, which validates them and fills the private fields. The properties only read
 * those fields. When no modification time is given, Modified holds the construction time, and a
 * flag records that no real time was supplied, so LastWriteTime stays null. Nothing in this class
 * assigns LastAccessTime or CreationTime.
 */
using System;

namespace ZensaLor.Core.Ftp
{
    [Serializable]
    public class FileItemInfo
    {
        private string _filename;

        private string _path;

        private long _size;

        private FileItemType _type;

        private string _symlinkPath;

        private DateTime _lastModified;

        /// <summary>
        /// Tells a supplied timestamp apart from the DateTime.Now placeholder held in
        /// _lastModified; GetLastWriteTime relies on it.
        /// </summary>
        private bool _lastModifiedSet;

        private FileItemPermissions? _permissions;

        private string _owner;

        private string _group;

        public string Name => this._filename;

        public string Path => this._path;

        public FileItemType Type => this._type;

        public string SymlinkPath => this._symlinkPath;

        public long Size => this._size;

        public long Length => Size;

        public bool IsDirectory => this._type == FileItemType.Directory;

        public bool IsFile => this._type == FileItemType.File;

        public bool IsSymlink => this._type == FileItemType.Symlink;

        public bool IsLink => IsSymlink;

        /// <summary>
        /// Returns the placeholder construction time when no timestamp was passed; check
        /// LastWriteTime for null to tell the two cases apart.
        /// </summary>
        public DateTime Modified => this._lastModified;

        /// <summary>
        /// Assigned once, at the end of the internal constructor, from GetLastWriteTime.
        /// </summary>
        public DateTime? LastWriteTime { get; private set;}

        public DateTime? LastAccessTime { get; private set;}

        public DateTime? CreationTime { get; private set;}

        public FileItemPermissions? Permissions => this._permissions;

        public string Owner => this._owner;

        public string Group => this._group;

        /// <summary>
        /// Yields the stored time only if the caller supplied one, and otherwise null.
        /// </summary>
        protected DateTime? GetLastWriteTime()
        {
            if (this._lastModifiedSet)
            {
                return new DateTime?(this._lastModified);
            }
            return null;
        }

        protected DateTime? GetLastAccessTime()
        {
            return null;
        }

        protected DateTime? GetCreationTime()
        {
            return null;
        }

        /// <summary>
        /// Rules enforced: path and filename must be non-null and non-empty, symlinkPath may be
        /// null but not empty, size must be zero or more, and type must be a declared enum value. A
        /// Symlink also needs a symlinkPath, so Symlink with a null symlinkPath throws
        /// ArgumentNullException.
        /// </summary>
        internal FileItemInfo(string path, string filename, long size, FileItemType type, DateTime? lastModified, string symlinkPath, FileItemPermissions? permissions, string owner, string group)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (path.Length == 0)
            {
                throw new ArgumentException("The path is empty.", "path");
            }
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            if (filename.Length == 0)
            {
                throw new ArgumentException("The name is empty.", "filename");
            }
            if (symlinkPath != null && symlinkPath.Length == 0)
            {
                throw new ArgumentException("The name is empty.", "symlinkPath");
            }
            if (size < 0)
            {
                throw new ArgumentOutOfRangeException("size", size, "The value is out of range.");
            }
            // Rejects integers cast to the enum that match no declared member, such as
            // (FileItemType)99.
            if (!Enum.IsDefined(typeof (FileItemType), type))
            {
                throw new ArgumentOutOfRangeException("type", type, "The value is out of range.");
            }
            if (type == FileItemType.Symlink && symlinkPath == null)
            {
                throw new ArgumentNullException("symlinkPath");
            }
            this._path = path;
            this._filename = filename;
            this._size = size;
            this._type = type;
            if (lastModified.HasValue)
            {
                this._lastModified = lastModified.Value;
                this._lastModifiedSet = true;
            }
            else
            {
                // Placeholder value only; _lastModifiedSet = false marks it as not a real
                // modification time.
                this._lastModified = DateTime.Now;
                this._lastModifiedSet = false;
            }
            this._symlinkPath = symlinkPath;
            this._permissions = permissions;
            this._owner = owner;
            this._group = group;
            // Must run after the timestamp fields are set, or GetLastWriteTime would read the
            // flag's default false and return null.
            this.LastWriteTime = GetLastWriteTime();
        }

        /// <summary>
        /// Overloads without a path use the filename as the path too, so a name such as "a.txt"
        /// also becomes Path "a.txt".
        /// </summary>
        public FileItemInfo(string filename, long size, FileItemType type) : this(filename, filename, size, type, null, null, null, null, null)
        {
        }

        public FileItemInfo(string filename, long size, FileItemType type, DateTime lastModified, string symlinkPath) : this(filename, filename, size, type, new DateTime?(lastModified), symlinkPath, null, null, null)
        {
        }

        public FileItemInfo(string filename, long size, FileItemType type, DateTime lastModified, string symlinkPath, FileItemPermissions? permissions, string owner, string group) : this(filename, filename, size, type, new DateTime?(lastModified), symlinkPath, permissions, owner, group)
        {
        }

        public FileItemInfo(string path, string filename, long size, FileItemType type) : this(path, filename, size, type, null, null, null, null, null)
        {
        }

        public FileItemInfo(string path, string filename, long size, FileItemType type, DateTime lastModified, string symlinkPath) : this(path, filename, size, type, new DateTime?(lastModified), symlinkPath, null, null, null)
        {
        }

        public FileItemInfo(string path, string filename, long size, FileItemType type, DateTime lastModified, string symlinkPath, FileItemPermissions? permissions, string owner, string group) : this(path, filename, size, type, new DateTime?(lastModified), symlinkPath, permissions, owner, group)
        {
        }

        /// <summary>
        /// Gives only the name, not the full path.
        /// </summary>
        public override string ToString()
        {
            return this._filename;
        }
    }
}
