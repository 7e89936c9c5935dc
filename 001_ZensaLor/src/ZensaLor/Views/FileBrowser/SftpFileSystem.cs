/*
 * Exposes a remote SFTP server as a file system by keeping a pool of client connections, each
 * flagged busy while one operation uses it. Most operations go through Execute, which takes an
 * idle connection from GetConnection (or opens and logs in a new one), runs the action, retries
 * once after a reconnect for certain network errors, and finally marks the connection idle again.
 * The tracked current directory is applied to each new connection and refreshed from the server
 * after a change. Login repeats password prompts until it succeeds, is canceled or has no
 * credentials, and Abort and Disconnect act on snapshots of the pool taken under its lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using ZensaLor.Core;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace ZensaLor.Views.FileBrowser
{
   public class SftpFileSystem : FileSystemBase
   {
      /// <summary>
      /// Null means root; reset to the settings' directory on Disconnect and applied to each newly
      /// opened connection by GetConnection.
      /// </summary>
      private string _currentDir;
      /// <summary>
      /// The list also serves as the lock object for every change to the list and to each IsBusy
      /// flag; a connection whose IsBusy is false can be handed to the next caller.
      /// </summary>
      private readonly List<SftpConnection> _connections = new List<SftpConnection>();

      public SftpFileSystem(ConnectionSettings settings) : base(settings)
      {
         _currentDir = settings.Directory;

         if (settings.SavePassword)
            Password = settings.Password;
      }

      public override char DirectorySeparatorChar
      {
         get { return '/'; }
      }

      public override bool IsConnected
      {
         get
         {
            lock (_connections)
               return _connections.Count > 0 && _connections.Any(c => c.IsBusy || c.SftpClient.IsAuthenticated);
         }
      }

      public override string GetFullPath(string fileName)
      {
         // For example, directory "/home" and name "a.txt" give "/home/a.txt".
         return CurrentDirectory + "/" + fileName;
      }

      public override string CurrentDirectory
      {
         get { return _currentDir ?? "/"; }
      }

      public override string ChangeDirectory(string directory)
      {
         Execute(c => c.ChangeDirectory(directory));
         // Reading the directory back stores the path as the server reports it, which
         // GetConnection then applies to connections opened later.
         _currentDir = GetCurrentDirectory();
         return _currentDir;
      }

      public override RemoteFile OpenFile(string remotePath, long startOffset, bool cache)
      {
         var partialOrLocalFile = FileCacheManager.Instance.GetRemoteFile(this, Settings.Key, remotePath, null, startOffset, cache, true);

         // Locking the cache entry serializes downloads into the same local file.
         lock (partialOrLocalFile)
         {
            Execute(c =>
            {
               var targetRemoteFile = partialOrLocalFile;
               long currentLength = 0;

               // With caching, nothing is fetched when local bytes plus offset already reach the
               // remote length: remote 1000, local 600 and offset 400 give 1000, so the action
               // returns; otherwise currentLength becomes the resume position.
               if (cache)
               {
                  try
                  {
                     var remoteFileLength = c.GetFileLength(targetRemoteFile.RemoteFilePath);
                     currentLength = targetRemoteFile.GetLocalFileLength() + targetRemoteFile.RemoteOffset;
                     if (currentLength >= remoteFileLength)
                        return;
                  }
                  catch
                  {
                     // If the length check fails, a non-cached entry replaces the returned one,
                     // and currentLength stays 0 so the whole file is fetched.
                     targetRemoteFile = partialOrLocalFile = FileCacheManager.Instance.GetRemoteFile(this, Settings.Key, remotePath, null, startOffset, false, true);
                  }
               }

               using (var targetFile = targetRemoteFile.CreateFileStream())
               {
                  // Writing starts after the bytes already in the local file, so a resumed
                  // download extends the partial file.
                  targetFile.Seek(0, SeekOrigin.End);

                  try
                  {
                     c.GetFile(targetRemoteFile.RemoteFilePath, targetFile, currentLength, -1);
                  }
                  catch (Exception ex)
                  {
                     // A failure with nothing written propagates; after partial data the error is
                     // stored in LastError and the partial file is still returned.
                     if (targetFile.Length == 0)
                        throw;

                     targetRemoteFile.LastError = ex;
                  }
               }
            });
         }

         return partialOrLocalFile;
      }

      public override void CopyFile(string remoteFilePath, FileStream fileStream)
      {
         // The caller's stream is written from the start of the remote file and is not disposed
         // here.
         Execute(c => c.GetFile(remoteFilePath, fileStream, 0, -1));
      }

      public override void PutFile(FileStream fileStream, string remoteFilePath)
      {
         Execute(c => c.PutFile(fileStream, remoteFilePath));
      }

      public override void DeleteFile(string remoteFileName)
      {
         Execute(c =>
         {
            c.DeleteFile(remoteFileName);
         });
      }

      public override void CreateDirectory(string directoryName)
      {
         Execute(c =>
         {
            c.CreateDirectory(directoryName);
         });
      }

      public override void MoveFile(string fromPath, string toPath)
      {
         Execute(c => c.Rename(fromPath, toPath));
      }

      public override long GetFileLenth(string remoteFilePath)
      {
         return Execute(c => c.GetFileLength(remoteFilePath));
      }

      public override IEnumerable<FileSystemItem> ListDirectory(string searchPattern)
      {
        // As an iterator, this takes a connection only when enumeration starts and releases it in
        // finally when enumeration ends or the enumerator is disposed; it calls GetConnection
        // directly, so no reconnect retry applies.
        SftpConnection connection = null;
        try
        {
            // The pattern filters files only, so directories are always listed; a null or empty
            // pattern lists everything.
            var fileSystemPattern = !string.IsNullOrEmpty(searchPattern) ? SearchToRegex(searchPattern) : null;
            connection = GetConnection();
            // GetList takes no path, so the result depends on the working directory of whichever
            // pooled connection was picked.
            var sftpItemCollection = connection.SftpClient.GetList();

            foreach (SftpItem item in sftpItemCollection)
            {
                if (fileSystemPattern != null && !item.IsDirectory)
                    if (!fileSystemPattern.IsMatch(item.Name))
                        continue;

                yield return item;
            }
        }
        finally
        {
            if (connection != null)
               lock (_connections)
                  connection.IsBusy = false;
        }
      }

      public override string GetCurrentDirectory()
      {
         var currentDirectory = Execute(c => c.GetCurrentDirectory());

         string newDir;
         _currentDir = newDir = currentDirectory;

         return newDir;
      }

      public override FtpResponse SendCommand(string command)
      {
         return null;
      }

      /// <summary>
      /// Returns true after reconnecting the given client, which makes Execute run the operation
      /// once more; this happens for the name-resolution SFTP status and, for other exception
      /// types, for the socket or disposed cases below. Any other error returns false and is
      /// rethrown.
      /// </summary>
      private bool HandleException(Sftp c, Exception ex)
      {
         var sftpException = ex as SftpException;
         if (sftpException != null)
         {
            switch (sftpException.Status)
            {
               case SftpExceptionStatus.NameResolutionFailure:
                  // reconnect and retry
                  Reconnect(c);
                  return true;
            }
         }
         else
         {
            var socketException = ex as System.Net.Sockets.SocketException;
            if (socketException != null && socketException.ErrorCode == 10053 // An established connection was aborted by the software in your host machine
               || ex.Message == "Given object has been disposed and cannot be used") // sftp was aborted
            {
               Reconnect(c);
               return true;
            }
         }

         return false;
      }

      private void Execute(Action<Sftp> action)
      {
         Execute(delegate(Sftp c)
         {
            action(c);
            return true;
         });
      }

      /// <summary>
      /// A LoginCanceledException turns into default(T1) instead of an error. The retry after
      /// HandleException runs only once, and an exception from it propagates; finally clears the
      /// busy flag under the lock on every path.
      /// </summary>
      private T1 Execute<T1>(Func<Sftp, T1> function)
      {
         SftpConnection connection = null;
         try
         {
            connection = GetConnection();
            return function(connection.SftpClient);
         }
         catch (LoginCanceledException)
         {
            return default(T1);
         }
         catch (Exception e)
         {
            if (connection != null && HandleException(connection.SftpClient, e))
            {
               return function(connection.SftpClient);
            }

            throw;
         }
         finally
         {
            if (connection != null)
               lock (_connections)
                  connection.IsBusy = false;
         }
      }

      /// <summary>
      /// Reserving an idle handle or adding a new one inside the lock means two callers never
      /// receive the same handle; connecting happens outside the lock because it can block or
      /// prompt for a password.
      /// </summary>
      private SftpConnection GetConnection()
      {
         SftpConnection handle;
         int connectionCount;
         bool isNew = false;

         lock (_connections) // just get existing connection and set busy state
         {
            handle = _connections.FirstOrDefault(c => !c.IsBusy);
            if (handle == null)
            {
               var sftp = new Sftp();
               sftp.LogWriter = LogWriter;
               handle = new SftpConnection(sftp);

               _connections.Add(handle);

               isNew = true;
            }

            connectionCount = _connections.Count;

            handle.IsBusy = true;
         }

         // Clears any stop request left from the handle's previous use.
         handle.Status.Reset();

         if (!isNew)
            return handle;

         try
         {
            // Only the first connection in the pool reports Connecting, while every new connection
            // reports Connected.
            if (connectionCount == 1)
               ConnectionStateChanged(ConnectionState.Connecting);

            Connect(handle.SftpClient);

            handle.SftpClient.ChangeDirectory(CurrentDirectory);
            // The handler is attached once per client, since this code runs only for new handles;
            // a stop request aborts the running transfer instead of reporting progress.
            handle.SftpClient.TransferProgressChanged += (sender, e) =>
            {
               if (handle.Status.StopRequested)
               {
                  handle.SftpClient.AbortTransfer();
                  return;
               }

               if (OnProgress != null)
                  OnProgress(handle, e);
            };

            ConnectionStateChanged(ConnectionState.Connected);
            return handle;
         }
         catch (Exception)
         {
            // A handle that failed to connect is dropped so it is never reused, and Disconnected
            // is reported once the pool is empty.
            lock (_connections)
            {
               _connections.Remove(handle);

               if (_connections.Count == 0)
                  ConnectionStateChanged(ConnectionState.Disconnected);
            }

            throw;
         }
      }

      private void Reconnect(Sftp sftp)
      {
         // Disconnect errors are ignored because the client may already be broken; Connect then
         // reapplies settings and logs in again.
         try
         {
            sftp.Disconnect();
         }
         catch
         {
         }

         Connect(sftp);
      }

      public override void Connect()
      {
         lock (_connections)
         {
            // Opens the first connection by running an empty action through Execute; with a
            // non-empty pool nothing happens.
            if (_connections.Count == 0)
               Execute(c => { });
         }
      }

      /// <summary>
      ///    Connects the specified sftp.
      /// </summary>
      /// <param name="sftp">The SFTP.</param>
      private void Connect(Sftp sftp)
      {
         // Seconds become milliseconds, e.g. 30 gives 30000.
         var timeout = Settings.ConnectionTimeoutInSeconds * 1000;

         sftp.Timeout = timeout;

         sftp.TransferType = Settings.TransferMode == TransferMode.ASCII ? SftpTransferType.Ascii : SftpTransferType.Binary;

         sftp.Settings.UseLargeBuffers = true;
         sftp.Encoding = System.Text.Encoding.Default;

         if (Settings.UseProxy)
         {
            if (!string.IsNullOrEmpty(Settings.ProxyUser))
            {
               var password = Settings.ProxyPassword.Unwrap().Trim();
               sftp.Proxy = new Proxy(Settings.ProxyType, Settings.ProxyAuthenticationMethod, Settings.ProxyServer, Settings.ProxyPort, new System.Net.NetworkCredential(Settings.ProxyUser, password == "" ? null : password));
            }
            else
               sftp.Proxy = new Proxy(Settings.ProxyType, Settings.ProxyServer, Settings.ProxyPort);
         }
         sftp.Connect(Settings.Server, Settings.Port);

         // UTF-8 replaces the default encoding only after the connection is open.
         if (Settings.Utf8Encoding)
            sftp.Encoding = System.Text.Encoding.UTF8;

         var e = new PasswordRequiredEventArgs { UserName = Settings.UserName };
         // Each failed login clears Password and passes the message in e.LastError to the next
         // prompt; with no OnPasswordRequired handler, the cleared password makes the next pass
         // throw LoginException, which ends the loop.
         while (true)
         {
            var password = Password;
            var userName = Settings.UserName;

            // A prompt is raised when the password was reset, none is stored, or no user name is
            // set, and only if a handler exists; canceling throws LoginCanceledException, which
            // Execute turns into a default result.
            if ((Settings.PasswordWasReset || password == null || string.IsNullOrEmpty(Settings.UserName)) && OnPasswordRequired != null)
            {
               OnPasswordRequired(this, e);

               if (e.Cancel)
                  throw new LoginCanceledException();

               password = e.Password;
               userName = e.UserName;
            }

            if (password == null || string.IsNullOrEmpty(userName))
               throw new LoginException("Account information required!", new Exception(string.Format("No login information provided for {0}!", Settings.Server)));

            try
            {
               EstablishConnection(sftp, userName, password);

               // Keeping the working credentials lets later pooled connections log in without
               // prompting.
               Password = password;
               Settings.PasswordWasReset = false;

               break;
            }
            catch (Exception ex)
            {
               Password = null;

               e.LastError = ex.Message;
            }
         }
      }

      private bool EstablishConnection(Sftp c, string userName, SecureString password)
      {
         // With a private key, the passphrase dialog opens on every login attempt, an empty
         // password is passed as null with the key, and canceling throws an Exception that
         // Connect's loop catches like any failed login.
         if (!string.IsNullOrEmpty(Settings.PrivateKey))
         {
            var passwordDialog = new PassphraseDialog();
            switch (passwordDialog.ShowDialog())
            {
               case DialogResult.OK:
                  var key = new SshPrivateKey(Settings.PrivateKey, passwordDialog.Passphrase);
                  c.Login(userName, password.Length == 0 ? null : password.Unwrap().Trim(), key);
                  break;
               default:
                  throw new Exception("Login canceled");
            }
         }
         else
         {
            c.Login(userName, password.Unwrap().Trim());
         }

         return true;
      }

      public override void Abort()
      {
         List<SftpConnection> toBeAborted;

         lock (_connections)
         {
            // Only busy connections are aborted; they stay in the pool and are released by the
            // finally block of the call that is using them.
            toBeAborted = _connections.Where(c => c.IsBusy).ToList();
         }

         foreach (var handle in toBeAborted)
         {
            try
            {
               handle.SftpClient.AbortTransfer();
            }
            catch
            {
               //super-safe try-catch, just in case something suddenly goes 'void'
            }
         }
      }

      public override void Disconnect()
      {
         List<SftpConnection> connectionsToBeClosed;

         lock (_connections)
         {
            // Emptying the pool under the lock first means calls made meanwhile open fresh
            // connections, while the old ones are closed outside the lock with their errors
            // ignored.
            connectionsToBeClosed = _connections.ToList();
            _connections.Clear();
         }

         foreach (var handle in connectionsToBeClosed)
         {
            try
            {
               handle.SftpClient.Disconnect();
               handle.SftpClient.Dispose();
            }
            catch
            {
            }
         }

         _currentDir = Settings.Directory;

         ConnectionStateChanged(ConnectionState.Disconnected);
      }
   }
}
