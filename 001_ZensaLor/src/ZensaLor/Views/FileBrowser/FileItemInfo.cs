/*
 * A read-only view of a file-system item for the file browser. Most properties pass straight
 * through to the wrapped item. The extension and the permission values are computed once in the
 * constructor and keep those values afterwards. For FTP items, the permission flags become the raw
 * enum value written in octal, followed by a nine-character rwx string. Items that are not FTP
 * items get "-" and null permissions.
 */
using System;
using Rebex.IO;
using Rebex.Net;

namespace ZensaLor.Views.FileBrowser
{
    public class FileItemInfo
    {
        #region Fields

        private readonly FileSystemItem item;
        private string extension;
        private string permissionsString;
        private FtpItemPermissions? permissions;

        #endregion

        public FileItemInfo( FileSystemItem fileSystem )
        {
            this.item = fileSystem;
            // Path.GetExtension keeps the leading dot and takes only the last part, so "a.tar.gz"
            // gives ".gz". A name with no dot gives an empty string.
            this.Extension = System.IO.Path.GetExtension( this.item.Name );
            var ftpItem = fileSystem as FtpItem;
            // The item is tested once as FtpItem. A null result means both the text and the value
            // fall back, to "-" and null.
            PermissionsString = ftpItem != null ? GetPermissionsString( ftpItem.Permissions ) : "-";
            Permissions = ftpItem != null ? ftpItem.Permissions : null;
        }

        #region Public Properties

        public DateTime? CreationTime
        {
            get { return item.CreationTime; }
        }

        public DateTime? LastWriteTime
        {
            get { return item.LastWriteTime; }
        }

        public DateTime? LastAccessTime
        {
            get { return item.LastAccessTime; }
        }

        public long Length
        {
            get { return item.Length; }
        }

        public bool IsLink
        {
            get { return item.IsLink; }
        }

        public bool IsFile
        {
            get { return item.IsFile; }
        }

        public bool IsDirectory
        {
            get { return item.IsDirectory; }
        }

        public string Name
        {
            get { return item.Name; }
        }

        public string Extension
        {
            get { return extension; }
            private set { extension = value; }
        }

        public string Path
        {
            get { return item.Path; }
        }

        public string PermissionsString
        {
            get { return permissionsString; }
            private set { permissionsString = value; }
        }

        public FtpItemPermissions? Permissions
        {
            get { return permissions; }
            private set { permissions = value; }
        }

        #endregion

        private string GetPermissionsString( FtpItemPermissions? ftpItemPermissions )
        {
            // No permission value at all is shown as a single "-", with no octal part.
            if ( !ftpItemPermissions.HasValue )
                return "-";
            // The octal prefix comes from Convert.ToString with base 8 applied to the enum's
            // integer value. A comma and the rwx string from the other overload follow it.
            return
                Convert.ToString( (int)ftpItemPermissions.Value, 8 ) + ", " + GetPermissionsString( ftpItemPermissions.Value );
        }

        private string GetPermissionsString( FtpItemPermissions permissions )
        {
            var result = "";

            // There are three passes, one for each 3-bit group. Pass 0 tests the Others flags as
            // they are, and passes 1 and 2 test them shifted 3 and 6 bits left. Each group is
            // prepended, so the group shifted furthest ends up leftmost.
            for ( int position = 0; position < 3; position++ )
            {
                var element = "";

                // Inside a group, execute is prepended first, then write, then read, so the group
                // reads r, w, x. For example, only the Others read and execute flags set yields
                // "------r-x".
                if ( ( (int)permissions & ( (int)FtpItemPermissions.OthersExecute << position * 3 ) ) != 0 )
                    element = "x" + element;
                else
                    element = "-" + element;

                if ( ( (int)permissions & ( (int)FtpItemPermissions.OthersWrite << position * 3 ) ) != 0 )
                    element = "w" + element;
                else
                    element = "-" + element;

                if ( ( (int)permissions & ( (int)FtpItemPermissions.OthersRead << position * 3 ) ) != 0 )
                    element = "r" + element;
                else
                    element = "-" + element;

                result = element + result;
            }
            return result;
        }
    }
}
