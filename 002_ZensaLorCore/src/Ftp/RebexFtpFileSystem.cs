/*
 * Wraps a Rebex FTP client as an IFileSystem, turning the server's listing of the client's current
 * directory into FileItemInfo entries.
 */
using System.Collections.Generic;
using Rebex.Net;

namespace ZensaLor.Core.Ftp
{
	public class RebexFtpFileSystem : IFileSystem
	{
		private readonly Rebex.Net.Ftp _client;

		public RebexFtpFileSystem(Rebex.Net.Ftp client)
		{
			_client = client;
		}

		public List<FileItemInfo> ListDirectory()
		{
			FtpItemCollection ftpItemCollection = this._client.GetList();
			// Capacity matches the item count, so adding entries never grows the list.
			List<FileItemInfo> list = new List<FileItemInfo>(((Rebex.IO.FileSystemItemCollection)ftpItemCollection).Count);
			foreach (FtpItem ftpItem in (FtpList)ftpItemCollection)
			{
				// The type is cast by numeric value, so FileItemType members must match Rebex item
				// type values.
				list.Add(new FileItemInfo(((Rebex.IO.FileSystemItem)ftpItem).Path, ((Rebex.IO.FileSystemItem)ftpItem).Length, (FileItemType)ftpItem.Type));
			}
			return list;
		}

		public IFileSystem Clone()
		{
			return null;
		}
	}
}
