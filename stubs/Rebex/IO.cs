// Stand-in for Rebex.IO (Rebex, a paid library): a remote or local file item and the transfer progress arguments.
using System;

namespace Rebex.IO
{
	/// <summary>A file, directory or link of a file system.</summary>
	public abstract class FileSystemItem
	{
		protected FileSystemItem(string name, string path, long length, bool isDirectory, bool isLink, DateTime? lastWriteTime)
		{
			Name = name;
			Path = path;
			Length = length;
			IsDirectory = isDirectory;
			IsLink = isLink;
			LastWriteTime = lastWriteTime;
		}

		public string Name { get; }

		public string Path { get; }

		public long Length { get; }

		public bool IsDirectory { get; }

		public bool IsLink { get; }

		public bool IsFile
		{
			get { return !IsDirectory && !IsLink; }
		}

		public DateTime? LastWriteTime { get; }

		/// <summary>Null when the server does not tell it.</summary>
		public DateTime? CreationTime { get; protected set; }

		/// <summary>Null when the server does not tell it.</summary>
		public DateTime? LastAccessTime { get; protected set; }
	}

	/// <summary>Raised by a client while a file is being transferred.</summary>
	public class TransferProgressChangedEventArgs : EventArgs
	{
	}
}
