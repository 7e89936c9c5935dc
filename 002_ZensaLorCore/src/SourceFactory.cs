/*
 * Picks a decoder for a file or stream and turns it into one or more message sources. A static,
 * ordered list of stream factories is probed: first those whose extension text contains the name's
 * extension and whose content check passes, then any whose content check passes. The built-in
 * factories handle plain text, gzip, zip, bzip2 and LZW, and a catch-all accepts anything.
 * Decompressing factories write into temporary files that are deleted on close, and they report
 * progress through the shared Copy helper or zip extract events. Their GetSources methods are
 * iterators, so no decoding happens until the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ICSharpCode.SharpZipLib.Lzw;
using Ionic.BZip2;
using Ionic.Zip;
using Ionic.Zlib;

namespace ZensaLor.Core
{
    public class SourceFactory
    {
        /// <summary>
        /// Probe order matters because the first accepting factory wins. Built-ins are added
        /// last-to-first here, and Register puts new factories at the head, so registered factories
        /// are tried before every built-in.
        /// </summary>
        private static readonly LinkedList<IStreamFactory> registeredFactories;

        static SourceFactory()
        {
            registeredFactories = new LinkedList<IStreamFactory>();
            registeredFactories.AddLast(new hl7Factory());
            registeredFactories.AddLast(new gzipFactory());
            registeredFactories.AddLast(new zipFactory());
            registeredFactories.AddLast(new bzip2Factory());
            registeredFactories.AddLast(new lzwFactory());
            registeredFactories.AddLast(new defaultFactory());
        }

        /// <summary>
        /// Stays null when the parameterless constructor is used. An encrypted zip entry then gets
        /// no password, and enumeration of that archive stops.
        /// </summary>
        private IPasswordProvider passwordProvider;

        private IPasswordProvider PasswordProvider
        {
            get { return passwordProvider; }
            set { passwordProvider = value; }
        }

        public SourceFactory()
        {

        }

        public SourceFactory(IPasswordProvider passwordProvider)
        {
            PasswordProvider = passwordProvider;
        }

        /// <summary>
        /// Names are compared case-insensitively, and a duplicate name throws. The text and
        /// catch-all factories are both named "Default", so registering any factory under that name
        /// fails. A new factory goes to the front of the list, so it is probed before the
        /// built-ins.
        /// </summary>
        public static void Register(IStreamFactory factory)
        {
            if (registeredFactories.Any(f => string.Compare(f.Name, factory.Name, StringComparison.OrdinalIgnoreCase) == 0))
                throw new Exception(string.Format("A Factory named {0} is already registered", factory.Name));

            registeredFactories.AddFirst(factory);
        }

        public IEnumerable<IMessageSource> Open(string path, ProgressDelegate resultsDelegate)
        {
            // The shared read, write and delete modes let other processes keep writing to, or
            // removing, the file while it is read. The stream is handed on to the returned sources
            // and is not disposed here.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            return Open(path, fs, resultsDelegate);
        }

        public IEnumerable<IMessageSource> Open(string name, Stream stream, ProgressDelegate resultsDelegate)
        {
            // An empty stream skips detection entirely and falls through to the raw source below.
            if (stream.Length > 0)
            {
                // A no-op delegate lets every factory report progress without null checks.
                if (resultsDelegate == null) resultsDelegate = (sender, args) => { };

                // The extension is lowercased, but the later match is an ordinal substring search.
                // For example, "log.Z" becomes ".z", which is found in the LZW text ".z,.Z".
                string extension = Path.GetExtension(name).ToLower();
                IStreamFactory factory;

                if (!string.IsNullOrEmpty(extension))
                {
                    // try to figure it out based on file extension
                    factory = registeredFactories.FirstOrDefault(f => f.FileExtension.IndexOf(extension, StringComparison.Ordinal) >= 0 &&
                                                                      f.CanHandle(stream));
                    if (factory != null)
                    {
                        // CanHandle calls leave the position wherever probing stopped, so it is
                        // rewound before decoding.
                        stream.Position = 0;
                        return factory.GetSources(name, stream, resultsDelegate, this.PasswordProvider);
                    }
                }

                // haven't figured out which factory to use based on file extension, guess...
                factory = registeredFactories.FirstOrDefault(f => f.CanHandle(stream));
                if (factory != null)
                {
                    stream.Position = 0;
                    return factory.GetSources(name, stream, resultsDelegate, this.PasswordProvider);
                }

                stream.Position = 0;
            }

            return new List<IMessageSource> { new StreamSource(name, stream) };
        }

        private class hl7Factory : IStreamFactory
        {
            /// <summary>
            /// Treats the stream as text when at least 21 of its first 41 decoded characters are
            /// letters, digits, '|', '^' or spaces. The valid count is tested before the total
            /// count is bumped. So a 21st valid character arriving within the first 41 returns
            /// true, while reaching 41 characters or the end of the stream first returns false. Any
            /// read failure also means false.
            /// </summary>
            public bool CanHandle(Stream stream)
            {
                try
                {
                    stream.Position = 0;
                    // The reader detects the encoding from a byte order mark. It is not disposed,
                    // so the underlying stream stays open, but its buffering moves the stream
                    // position.
                    var reader = new StreamReader(stream, true);

                    var charSetc = 0;
                    var validChars = 0;
                    int chari;
                    while ((chari = reader.Read()) != -1)
                    {
                        char chard = (char)chari;

                        if ((char.IsLetterOrDigit(chard) || chard == '|' || chard == '^' || chard == ' '))
                        {
                            if (++validChars > 20)
                                return true;
                        }

                        if (++charSetc > 40) return false;
                    }
                }
                catch (Exception) { }

                return false;
            }

            public IEnumerable<IMessageSource> GetSources(string path, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
            {
                // Passes the stream through unchanged; text needs no decoding.
                yield return new StreamSource(path, stream);
            }

            public string Name
            {
                get { return "Default"; }
            }

            public string FileExtension
            {
                // This filter text holds no ordinary extension, so the extension pass rarely picks
                // this factory. It is normally reached through content probing.
                get { return "All files (*.*)|*.*"; }
            }
        }

        private class defaultFactory : IStreamFactory
        {
            /// <summary>
            /// Accepts everything, which makes it the final fallback in the probe list.
            /// </summary>
            public bool CanHandle(Stream stream)
            {
                return true;
            }

            public IEnumerable<IMessageSource> GetSources(string path, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
            {
                yield return new StreamSource(path, stream);
            }

            public string Name
            {
                get { return "Default"; }
            }

            public string FileExtension
            {
                get { return "All files (*.*)|*.*"; }
            }
        }

        private class zipFactory : IStreamFactory
        {
            public bool CanHandle(Stream stream)
            {
                try
                {
                    stream.Position = 0;
                    // The false argument asks DotNetZip to check the archive structure without
                    // test-extracting entries. Any exception counts as "not a zip".
                    return ZipFile.IsZipFile(stream, false);
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// The password is passed by ref so that, once one works, later encrypted entries in
            /// the same archive reuse it without prompting again. Up to 10 attempts are made. A
            /// wrong password is cleared so the provider is asked again, with a one-second pause
            /// between tries. It returns false when the provider gives no password or all attempts
            /// fail. Callers treat false as a reason to stop the whole archive.
            /// </summary>
            private bool ExtractSingleEntry(ZipEntry entry, Stream targetStream, IPasswordProvider passwordProvider, ref string password)
            {
                if (entry.UsesEncryption)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        try
                        {
                            if (password == null)
                            {
                                password = GetPassword(passwordProvider);
                                if (password == null) return false;
                            }
                            entry.ExtractWithPassword(targetStream, password);
                            return true;
                        }
                        catch (BadPasswordException)
                        {
                            password = null;
                            Thread.Sleep(1000);
                        }
                    }
                }
                else
                {
                    entry.Extract(targetStream);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Copies the secure string into unmanaged Unicode memory, builds a managed string from
            /// it, and zeroes and frees the unmanaged copy even if conversion throws. Returns null
            /// when there is no provider or it supplies nothing.
            /// </summary>
            private string GetPassword(IPasswordProvider passwordProvider)
            {
                SecureString secString = null;
                if (passwordProvider != null)
                    secString = passwordProvider.GetPassword();

                if (secString == null) return null;

                IntPtr pString = Marshal.SecureStringToCoTaskMemUnicode(secString);
                try
                {
                    return Marshal.PtrToStringUni(pString);
                }
                finally
                {
                    Marshal.ZeroFreeCoTaskMemUnicode(pString);
                }
            }

            public IEnumerable<IMessageSource> GetSources(string name, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
            {
                var status = new StatusEventArgs();
                using (ZipFile zipFile = ZipFile.Read(stream))
                {
                    string password = null;

                    // Archives with more than 100 entries become a single merged source rather
                    // than one source per entry.
                    if (zipFile.Count > 100)
                    {
                        List<string> errors = new List<string>();
                        // GetTempFileName creates an empty file, so opening it with FileMode.Open
                        // succeeds. DeleteOnClose removes it once the stream is closed.
                        FileStream targetStream = new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite,
                           FileShare.ReadWrite | FileShare.Delete, 32768, FileOptions.DeleteOnClose);

                        int i = 0;
                        long prevPercentage = 0;
                        int errorCount = 0;
                        foreach (ZipEntry entry in zipFile)
                        {
                            if (!entry.IsDirectory)
                            {
                                try
                                {
                                    // Entries under 8 bytes are skipped with an error message and
                                    // are not counted in i.
                                    if (entry.UncompressedSize < 8)
                                    {
                                        AddError(ref errorCount, errors, String.Format("Skipping {0}, it is smaller {1}", entry.FileName, entry.UncompressedSize));
                                        continue;
                                    }

                                    // Progress is based on entries. The counter advances only for
                                    // entries that pass the size check, while the divisor is the
                                    // full entry count including directories. For example, the
                                    // 50th counted entry of 200 gives 25 percent.
                                    long percentage = ((i += 1) * 100) / zipFile.Count;
                                    if (prevPercentage != percentage)
                                    {
                                        status.PercentComplete = (int)percentage;
                                        resultsDelegate(this, status);
                                        prevPercentage = percentage;
                                    }

                                    // Each entry's bytes are framed by one byte written before
                                    // them and two written after them in the merged file.
                                    targetStream.WriteByte((byte)('\x00b'));
                                    if (!ExtractSingleEntry(entry, targetStream, passwordProvider, ref password))
                                        yield break;

                                    targetStream.WriteByte((byte)('\x1c'));
                                    targetStream.WriteByte((byte)('\r'));
                                }
                                catch (Exception ex)
                                {
                                    AddError(ref errorCount, errors, String.Format("Error processing file {0}: {1}", entry.FileName, ex));
                                }
                            }
                        }

                        // i counts every entry that reached extraction, including ones whose
                        // extraction then threw. The merged file is rewound before it is yielded.
                        StreamSource streamSource = new StreamSource(String.Format("[{0}] {1} files merged together.", name, i), targetStream);
                        streamSource.LoadErrors.AddRange(errors);

                        targetStream.Seek(0, SeekOrigin.Begin);
                        yield return streamSource;
                    }
                    else
                    {
                        long prevPercentage = 0;
                        zipFile.ExtractProgress += delegate(object sender, ExtractProgressEventArgs e)
                        {
                            // Adding 1 to the denominator avoids dividing by zero on empty
                            // entries. For example, 500 of 999 bytes gives 500*100/1000 = 50.
                            long percentage = (e.BytesTransferred * 100) / (e.CurrentEntry.UncompressedSize + 1);
                            if (percentage != prevPercentage)
                            {
                                status.Message = e.CurrentEntry.FileName;
                                status.PercentComplete = (int)percentage;
                                resultsDelegate(this, status);
                                prevPercentage = percentage;
                            }

                        };

                        List<string> errors = new List<string>();
                        IMessageSource streamSource = null;
                        foreach (ZipEntry entry in zipFile)
                        {
                            if (!entry.IsDirectory)
                            {
                                try
                                {
                                    // Each entry gets its own delete-on-close temp file, which the
                                    // yielded source owns.
                                    FileStream targetStream = new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite,
                                        FileShare.ReadWrite | FileShare.Delete, 32768, FileOptions.DeleteOnClose);

                                    // The description combines the archive file name with the
                                    // entry path, for example "data.zip:inner/file.txt".
                                    streamSource = new StreamSource(name, targetStream, entry.LastModified)
                                           {
                                               Description = Path.GetFileName(name) + ":" + entry.FileName
                                           };

                                    if (!ExtractSingleEntry(entry, targetStream, passwordProvider, ref password))
                                        yield break;

                                    targetStream.Position = 0;
                                }
                                catch (Exception ex)
                                {
                                    errors.Add(String.Format("Error processing file {0}: {1}", entry.FileName, ex));
                                }

                                // The yield sits outside the try block because C# forbids yield
                                // return inside a try that has a catch clause.
                                if (streamSource != null)
                                {
                                    yield return streamSource;
                                }
                            }
                        }

                        // Collected errors are delivered as an extra, empty source that carries
                        // only load errors.
                        if (errors.Count > 0)
                        {
                            streamSource = new StreamSource("Errors while loading...", new MemoryStream());
                            streamSource.LoadErrors.AddRange(errors);
                            yield return streamSource;
                        }

                        errors = null;
                    }
                }
            }

            public string Name
            {
                get { return "Zip"; }
            }

            public string FileExtension
            {
                get { return ".zip"; }
            }

            /// <summary>
            /// Keeps at most 101 messages. Once the list holds 101, slot 100 is overwritten with a
            /// running summary. For example, at the 102nd error it reads "... and 2 more errors."
            /// while the first 100 messages are kept.
            /// </summary>
            private void AddError(ref int errorCount, List<string> errors, string errorMsg)
            {
                ++errorCount;
                if (errors.Count > 100)
                    errors[100] = String.Format("... and {0} more errors.", errorCount - 100);
                else
                    errors.Add(errorMsg);
            }
        }

        private class gzipFactory : IStreamFactory
        {
            /// <summary>
            /// Probes by decompressing 10 bytes. A bad header makes the decompressor throw, which
            /// yields false. Reading past the end returns -1 without throwing, so a valid gzip with
            /// fewer than 10 bytes of content still passes. leaveOpen keeps the caller's stream
            /// open after the probe.
            /// </summary>
            public bool CanHandle(Stream stream)
            {
                bool valid = false;
                try
                {
                    stream.Position = 0;
                    using (var targetStream = new GZipStream(stream, CompressionMode.Decompress, true))
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            targetStream.ReadByte();
                        }
                        valid = true;
                    }
                }
                catch
                {

                }

                return valid;
            }

            public IEnumerable<IMessageSource> GetSources(string name, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
            {
                // Decompressed bytes go to a delete-on-close temp file, which the returned source
                // owns.
                var targetStream = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite,
                           FileShare.ReadWrite | FileShare.Delete, 32768, FileOptions.DeleteOnClose);
                StreamSource streamSource = new StreamSource(name, targetStream);

                byte[] buffer = new byte[10240];

                try
                {
                    using (var gzipStream = new GZipStream(stream, CompressionMode.Decompress))
                    {
                        // The compressed input is passed as the progress stream, so progress
                        // reflects how much compressed data has been consumed.
                        Copy(gzipStream, targetStream, stream, buffer, resultsDelegate, this, name);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is recorded on the source, and whatever was written before the
                    // failure is still returned.
                    streamSource.LoadErrors.Add(String.Format("Error processing file {0}: {1}", name, ex));
                }

                targetStream.Position = 0;
                yield return streamSource;
            }

            public string Name
            {
                get { return "GZip"; }
            }

            public string FileExtension
            {
                get { return ".gz"; }
            }
        }

        private class lzwFactory : IStreamFactory
        {
            public bool CanHandle(Stream stream)
            {
                bool valid = false;
                try
                {
                    stream.Position = 0;
                    // IsStreamOwner = false keeps disposal of the LZW reader from closing the
                    // caller's stream. Validity is judged the same way as the gzip probe.
                    using (var targetStream = new LzwInputStream(stream) { IsStreamOwner = false })
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            targetStream.ReadByte();
                        }
                        valid = true;
                    }
                }
                catch
                {

                }

                return valid;
            }

            public IEnumerable<IMessageSource> GetSources(string name, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
            {
                var targetStream = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite,
                           FileShare.ReadWrite | FileShare.Delete, 32768, FileOptions.DeleteOnClose);
                StreamSource streamSource = new StreamSource(name, targetStream);
                byte[] buffer = new byte[10240];
                try
                {
                    using (var lzwInputStream = new LzwInputStream(stream) { IsStreamOwner = false })
                    {
                        Copy(lzwInputStream, targetStream, stream, buffer, resultsDelegate, this, name);
                    }
                }
                catch (Exception ex)
                {
                    streamSource.LoadErrors.Add(String.Format("Error processing file {0}: {1}", name, ex));
                }

                targetStream.Position = 0;
                yield return streamSource;
            }

            public string Name
            {
                get { return "LZW"; }
            }

            public string FileExtension
            {
                // Both cases are listed because the extension match is case-sensitive after
                // lowercasing.
                get { return ".z,.Z"; }
            }
        }

        private class bzip2Factory : IStreamFactory
        {
            public bool CanHandle(Stream stream)
            {
                try
                {
                    stream.Position = 0;
                    // The second argument keeps the caller's stream open after probing. A bad
                    // bzip2 header throws, which means false.
                    using (var targetStream = new BZip2InputStream(stream, true))
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            targetStream.ReadByte();
                        }
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }

            public IEnumerable<IMessageSource> GetSources(string name, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
            {
                var targetStream = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite,
                           FileShare.ReadWrite | FileShare.Delete, 32768, FileOptions.DeleteOnClose);
                StreamSource streamSource = new StreamSource(name, targetStream);
                byte[] buffer = new byte[10240];

                try
                {
                    using (var lzwInputStream = new BZip2InputStream(stream))
                    {
                        Copy(lzwInputStream, targetStream, stream, buffer, resultsDelegate, this, name);
                    }
                }
                catch (Exception ex)
                {
                    streamSource.LoadErrors.Add(String.Format("Error processing file {0}: {1}", name, ex));
                }

                targetStream.Position = 0;
                yield return streamSource;
            }

            public string Name
            {
                get { return "BZip2"; }
            }

            public string FileExtension
            {
                get { return ".bz2"; }
            }
        }

        /// <summary>
        /// Pumps source into destination in buffer-sized chunks until Read returns 0, then flushes.
        /// Progress comes from progressStream's position over its length, not from bytes written. A
        /// status is sent at the start, whenever the whole percentage changes, and once more at 100
        /// when done.
        /// </summary>
        public static void Copy(Stream source, Stream destination, Stream progressStream, byte[] buffer, ProgressDelegate progressHandler, object sender, string name)
        {
            // An empty progress stream would make the percentage a division by zero, so nothing is
            // copied at all.
            if (progressStream.Length == 0)
                return;

            bool reading = true;
            int prevPct = 0;
            StatusEventArgs status = new StatusEventArgs();
            progressHandler(sender, status);

            while (reading)
            {
                int read = source.Read(buffer, 0, buffer.Length);
                if (read <= 0)
                {
                    destination.Flush();
                    reading = false;
                }
                else
                    destination.Write(buffer, 0, read);

                // For example, with 2,500 of 10,000 progress-stream bytes consumed this gives 25.
                // It can jump because decompressors read ahead of what they emit.
                int newPct = (int)((progressStream.Position * 100) / progressStream.Length);
                if (newPct != prevPct)
                {
                    prevPct = newPct;
                    status.PercentComplete = prevPct;

                    progressHandler(sender, status);
                }
            }

            status.PercentComplete = 100;
            progressHandler(sender, status);
        }
    }
}
