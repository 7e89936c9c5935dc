/*
 * Works out MIME types three ways: forward from a file name's extension through a fixed in-memory
 * table, backward from a MIME type to an extension through the Windows registry and then the same
 * table, and from content by calling the native FindMimeFromData in urlmon.dll. Every content path
 * (strings, streams, files and the Base64 check) ends in the byte-array GetMimeFromBytes, which
 * passes at most MimeSampleSize bytes (0x400, so 1024) to the native sniffer. GetMimeType sniffs a
 * stream twice, first raw and then after Base64Encoder.Decode, and prefers the decoded answer
 * unless it is null or the default. It rewinds the stream between the two passes, so that stream
 * must be seekable. All state is static: the table is built once, while MimeSampleSize and the two
 * default fields are public and mutable, so changing them affects every caller in the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace ZensaLor.Core
{
    /// <summary>
    /// Static helper holding the extension table and the lookup and sniffing methods; it has no
    /// instance state, and the nested classes only shape the table.
    /// </summary>
    public class MimeType
    {
        // Sample size for MIME type lookups.
        public static int MimeSampleSize = 0x400;

        /// <summary>
        /// Returned by the table lookup when nothing matches and by the sniffing code whenever the
        /// native call fails or yields no string; GetMimeType also treats it as meaning "no useful
        /// decoded result".
        /// </summary>
        public static string DefaultMimeType = "application/octet-stream";
        /// <summary>
        /// Stored without a leading dot, because GetDefaultExtension adds the dot itself when it
        /// falls back to this value.
        /// </summary>
        public static string DefaultMimeExtension = "bin";

        // Keep track of extension/MIME type associations.
        private static readonly KeyValueList m_MimeTypeExtensions = new KeyValueList
                                                                        {
                                                                            new KeyValue("bmp", "image/bmp"),
                                                                            new KeyValue("jpg", "image/jpeg"),
                                                                            new KeyValue("jpe", "image/jpeg"),
                                                                            new KeyValue("jpeg", "image/jpeg"),
                                                                            new KeyValue("gif", "image/gif"),
                                                                            new KeyValue("tif", "image/tiff"),
                                                                            new KeyValue("tiff", "image/tiff"),
                                                                            new KeyValue("png", "image/png"),
                                                                            new KeyValue("ico", "image/vnd.microsoft.icon"),
                                                                            new KeyValue("webp", "image/webp"),
                                                                            new KeyValue("svg", "image/svg+xml"),

                                                                            new KeyValue("pdf", "application/pdf"),
                                                                            new KeyValue("rtf", "application/rtf"),
                                                                            new KeyValue("zip", "application/zip"),
                                                                            new KeyValue("docx", "application/zip"),
                                                                            new KeyValue("odt", "application/zip"),
                                                                            new KeyValue("xlsx", "application/zip"),
                                                                            new KeyValue("cab", "application/vnd.ms-cab-compressed"),
                                                                            new KeyValue("m4a", "application/mp4"),

                                                                            new KeyValue("avi", "video/x-msvideo"),
                                                                            new KeyValue("ps", "application/postscript"),
                                                                            new KeyValue("eps", "application/postscript"),
                                                                            new KeyValue("bin", "application/octet-stream"),
                                                                            new KeyValue("swf", "application/x-shockwave-flash"),
                                                                            new KeyValue("com", "application/octet-stream"),
                                                                            new KeyValue("exe", "application/octet-stream"),
                                                                            new KeyValue("cat", "application/octet-stream"),
                                                                            new KeyValue("bat", "application/x-msdos-program"),
                                                                            new KeyValue("lwp", "application/vnd.lotus-wordpro"),
                                                                            new KeyValue("xml", "text/xml"),
                                                                            new KeyValue("rtx", "text/richtext"),
                                                                            new KeyValue("docm", "application/vnd.ms-word.document.macroEnabled.12"),
                                                                            new KeyValue("xltx", "application/vnd.openxmlformats-officedocument.spreadsheetml.template"),
                                                                            new KeyValue("potx", "application/vnd.openxmlformats-officedocument.spreadsheetml.template"),
                                                                            new KeyValue("ppsx", "application/vnd.openxmlformats-officedocument.presentationml.slideshow"),
                                                                            new KeyValue("chm", "application/x-chm"),
                                                                            new KeyValue("cnt", "application/x-chm"),
                                                                            new KeyValue("hlp", "application/x-chm"),
                                                                            new KeyValue("cob", "application/x-chm"),
                                                                            new KeyValue("xps", "application/vnd.ms-xpsdocument"),
                                                                            new KeyValue("pub", "application/x-mspublisher"),
                                                                            new KeyValue("wps", "application/vnd.ms-works"),
                                                                            new KeyValue("wpl", "application/vnd.ms-works"),
                                                                            new KeyValue("sys", "application/octet-stream"),
                                                                            new KeyValue("dat", "application/octet-stream"),
                                                                            new KeyValue("wmf", "application/x-msmetafile"),
                                                                            new KeyValue("pfb", "application/x-font"),
                                                                            new KeyValue("pfm", "application/x-font"),
                                                                            new KeyValue("wav", "audio/vnd.wave"),
                                                                            new KeyValue("midi", "audio/midi"),
                                                                            new KeyValue("wpd", "application/wordperfect5.1"),
                                                                            new KeyValue("w51", "application/wordperfect6.1"),
                                                                            new KeyValue("flv", "video/x-flv"),
                                                                            new KeyValue("reg", "application/octet-stream"),
                                                                            new KeyValue("jnlp", "application/jnlp"),
                                                                            new KeyValue("jar", "application/x-java-archive"),
                                                                            new KeyValue("dll", "application/octet-stream"),
                                                                            new KeyValue("jar", "application/java-archive"),
                                                                            new KeyValue("class", "application/java-byte-code"),
                                                                            new KeyValue("mrw", "application/vnd.adobe.x-mars"),
                                                                            new KeyValue("mdb", "application/x-msaccess"),
                                                                            new KeyValue("doc", "application/msword"),
                                                                            new KeyValue("dot", "application/msword"),
                                                                            new KeyValue("xls", "application/vnd.ms-excel"),
                                                                            new KeyValue("xlt", "application/vnd.ms-excel"),
                                                                            new KeyValue("xla", "application/vnd.ms-excel"),
                                                                            new KeyValue("xlc", "application/vnd.ms-excel"),
                                                                            new KeyValue("ppt", "application/vnd.ms-powerpoint"),
                                                                            new KeyValue("pps", "application/vnd.ms-powerpoint"),
                                                                            new KeyValue("pot", "application/vnd.ms-powerpoint"),
                                                                            new KeyValue("pwz", "application/vnd.ms-powerpoint"),
                                                                            new KeyValue("docm", "application/vnd.ms-word.document.macroEnabled.12"),
                                                                            new KeyValue("docx", "application/vnd.ms-word.document.macroEnabled.12"),
                                                                            new KeyValue("dotm", "application/vnd.ms-word.template.macroEnabled.12"),
                                                                            new KeyValue("xltm", "application/vnd.ms-excel.template.macroEnabled.12"),
                                                                            new KeyValue("xlam", "application/vnd.ms-excel.addin.macroEnabled.12"),
                                                                            new KeyValue("potm", "application/vnd.ms-powerpoint.template.macroEnabled.12"),
                                                                            new KeyValue("ppam", "application/vnd.ms-powerpoint.addin.macroEnabled.12"),
                                                                            new KeyValue("odt", "application/vnd.oasis.opendocument.text"),
                                                                            new KeyValue("wpd", "application/wordperfect"),
                                                                            new KeyValue("w51", "application/wordperfect"),
                                                                            new KeyValue("scm", "application/x-lotusscreencam"),
                                                                            new KeyValue("movie", "video/x-sgi-movie"),
                                                                            new KeyValue("qt", "video/x-msvideo"),
                                                                            new KeyValue("mov", "video/x-msvideo"),
                                                                            new KeyValue("m3u", "audio/x-mpegurl"),
                                                                            new KeyValue("m3u", "audio/mpeg"),
                                                                            new KeyValue("wav", "audio/x-wav"),
                                                                            new KeyValue("midi", "audio/x-midi"),
                                                                            new KeyValue("m4a", "audio/m4a"),
                                                                            new KeyValue("m4a", "audio/mp4a"),
                                                                            new KeyValue("mp4a", "audio/mp4a"),
                                                                            new KeyValue("mp4", "video/mp4"),
                                                                            new KeyValue("m4v", "video/mp4"),
                                                                            new KeyValue("odb", "application/vnd.sun.xml.base"),
                                                                            new KeyValue("rmi", "application/x-midi"),
                                                                            new KeyValue("aifc", "audio/x-aiff"),
                                                                            new KeyValue("aiff", "audio/x-aiff"),
                                                                            new KeyValue("avi", "video/x-msvideo"),
                                                                            new KeyValue("bmz", "image/x-bmp"),
                                                                            new KeyValue("css", "text/css"),
                                                                            new KeyValue("cmx", "image/x-cmx"),
                                                                            new KeyValue("cpt", "application/mac-compactpro"),
                                                                            new KeyValue("rtf", "text/x-rtf"),
                                                                            new KeyValue("dir", "application/x-director"),
                                                                            new KeyValue("dxr", "application/x-director"),
                                                                            new KeyValue("eml", "message/rfc822"),
                                                                            new KeyValue("html", "text/html"),
                                                                            new KeyValue("ief", "image/ief"),
                                                                            new KeyValue("hta", "application/hta"),
                                                                            new KeyValue("ieb", "application/x-ieb"),
                                                                            new KeyValue("ins", "application/x-internet-signup"),
                                                                            new KeyValue("isv", "application/x-ivs"),
                                                                            new KeyValue("shp", "application/x-esri(shape)"),
                                                                            new KeyValue("ecw", "application/x-ecw(esrid)"),
                                                                            new KeyValue("dgn", "application/x-dgn(microstation)"),
                                                                            new KeyValue("fig", "application/x-fig(xfig)"),
                                                                            new KeyValue("mif", "application/x-mif(framemaker)"),
                                                                            new KeyValue("ics", "application/x-ics"),
                                                                            new KeyValue("ica", "application/x-ica"),
                                                                            new KeyValue("mfp", "application/x-mfp"),
                                                                            new KeyValue("jfif", "image/jpeg"),
                                                                            new KeyValue("jfif", "image/pjpeg"),
                                                                            new KeyValue("kml", "application/vnd.google-earth"),
                                                                            new KeyValue("kmz", "application/vnd.google-earth"),
                                                                            new KeyValue("kmls", "application/vnd.google-earth"),
                                                                            new KeyValue("kmlx", "application/vnd.google-earth"),
                                                                            new KeyValue("kmzs", "application/vnd.google-earth"),
                                                                            new KeyValue("qt", "video/quicktime"),
                                                                            new KeyValue("stm", "text/html"),
                                                                            new KeyValue("nix", "application/x-mix-transfer"),
                                                                            new KeyValue("atc", "application/x-mix-transfer"),
                                                                            new KeyValue("oda", "application/oda"),
                                                                            new KeyValue("omcd", "application/x-scoreupdate"),
                                                                            new KeyValue("pm4", "application/x-pagemaker"),
                                                                            new KeyValue("png", "image/x-png"),
                                                                            new KeyValue("pict", "image/x-pict"),
                                                                            new KeyValue("pnm", "image/x-pnm"),
                                                                            new KeyValue("ra", "application/pnrealaudio"),
                                                                            new KeyValue("tar", "application/x-tar"),
                                                                            new KeyValue("tmm", "application/x-troff-man"),
                                                                            new KeyValue("pna", "application/pnrealaudio"),
                                                                            new KeyValue("wmls", "text/vnd.wap.wmlscript"),
                                                                            new KeyValue("wtb", "application/vnd.webturbo"),
                                                                            new KeyValue("ncm", "application/vnd.nokia.configuration-message"),
                                                                            new KeyValue("npx", "application/vnd.netfpx"),
                                                                            new KeyValue("sit", "application/stuffit"),
                                                                            new KeyValue("sitx", "application/mac-stuffit"),
                                                                            new KeyValue("srv", "application/x-sslserver"),
                                                                            new KeyValue("svg", "image/svg+xml"),
                                                                            new KeyValue("svgz", "image/svg+xml"),
                                                                            new KeyValue("swf", "application/x-shockwave-director"),
                                                                            new KeyValue("sdp", "application/x-sdp"),
                                                                            new KeyValue("sea", "application/x-stuffit"),
                                                                            new KeyValue("sgm", "application/x-sgimb"),
                                                                            new KeyValue("sitx", "application/x-stuffitx"),
                                                                            new KeyValue("wmlsc", "text/vnd.wap.wmlscript"),
                                                                            new KeyValue("wp5", "application/vnd.wordperfect"),
                                                                            new KeyValue("wpw", "application/x-wpwin(wordperfectwinversion)"),
                                                                            new KeyValue("wmv", "video/x-ms-wmv"),
                                                                            new KeyValue("wmlsc", "text/vnd.wap.wmlscript"),
                                                                            new KeyValue("wp5", "application/vnd.wordperfect"),
                                                                            new KeyValue("wp6", "application/vnd.wordperfect"),
                                                                            new KeyValue("stl", "application/SLA"),
                                                                            new KeyValue("sitx", "application/x-stuffitx"),
                                                                            new KeyValue("der", "application/x-x509-ca-cert"),
                                                                            new KeyValue("xbm", "image/x-xbitmap"),
                                                                            new KeyValue("rgb", "image/x-xccsepiabitmap"),
                                                                            new KeyValue("xpm", "image/x-xpixmap"),
                                                                            new KeyValue("xwd", "image/x-xwindowdump"),
                                                                            new KeyValue("xcf", "image/x-xcf(gimp)"),
                                                                            new KeyValue("ac3", "audio/ac3"),
                                                                            new KeyValue("aif", "audio/aiff"),
                                                                            new KeyValue("aifc", "audio/aiff"),
                                                                            new KeyValue("aiff", "audio/aiff"),
                                                                            new KeyValue("amr", "audio/amr"),
                                                                            new KeyValue("ec3", "audio/ec3"),
                                                                            new KeyValue("mp3", "audio/mpeg"),
                                                                            new KeyValue("m3u", "audio/mpegurl"),
                                                                            new KeyValue("wav", "audio/wav"),
                                                                            new KeyValue("wave", "audio/wav"),
                                                                            new KeyValue("ogx", "audio/x-ogg"),
                                                                            new KeyValue("spx", "audio/x-speex"),
                                                                            new KeyValue("wav", "audio/x-wav"),
                                                                            new KeyValue("bmp", "image/bmp"),
                                                                            new KeyValue("jpeg", "image/x-citrix-jpeg"),
                                                                            new KeyValue("qtif", "image/x-quicktime"),
                                                                            new KeyValue("ogg", "video/ogg"),
                                                                            new KeyValue("flv", "video/x-flv"),
                                                                            new KeyValue("zipx", "application/zip")
                                                                        };

        // Perform MIME type determination by looking up the file extension.
        public static string GetMIMEType(string fileName)
        {
            // Get file extension.
            string extension = Path.GetExtension(fileName);

            // If there's an extension then proceed.
            if (!String.IsNullOrEmpty(extension))
            {
                // Remove any leading dot.
                if (extension[0] == '.')
                    extension = extension.Remove(0, 1);

                // Look through list for matches.
                var entry = m_MimeTypeExtensions.FirstOrDefault(m_Entry => String.Compare(m_Entry.Extension, extension, StringComparison.OrdinalIgnoreCase) == 0);

                // FirstOrDefault stops at the earliest match, so for an extension listed more than
                // once, the entry nearest the top of the table wins. For example, "docx" yields
                // "application/zip" rather than the later macro-enabled type, and "wav" yields
                // "audio/vnd.wave". Tracing "report.PDF": GetExtension gives ".PDF", the dot is
                // stripped to "PDF", and the case-insensitive compare matches "pdf", giving
                // "application/pdf". For "archive.tar.gz" only "gz" is tried, which is absent, so
                // the default is returned. A null file name makes Path.GetExtension return null,
                // which also ends at the default.
                if (entry != null)
                    return entry.MimeType;
            }

            // Use default.
            return DefaultMimeType;
        }

        /// <summary>
        /// Maps a MIME type back to a file extension. The registry entry under the MIME database
        /// key is checked first, and the static table is used only when that gives nothing. A
        /// registry value is returned as stored, with no dot added, whereas the table path always
        /// prefixes a dot. Example: if the registry has no entry for "image/jpeg", the first table
        /// row with that type is "jpg", so ".jpg" is returned; an unknown type such as
        /// "text/unknown" yields ".bin". For "application/octet-stream", the first matching row is
        /// "bin", so ".bin" is also returned.
        /// </summary>
        public static string GetDefaultExtension(string mimeType)
        {
            // Search in registry.
            using (RegistryKey regkey = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mimeType, false))
            {
                // OpenSubKey returns null when the key does not exist, and GetValue with a null
                // default returns null when the "Extension" value is missing, so both absences
                // lead to the table lookup below.
                var value = regkey == null ? null : regkey.GetValue("Extension", null);
                // The key is opened read-only (false) and disposed by the using block even on this
                // early return.
                if (value != null)
                    return value.ToString();
            }

            // Look through list for matches.
            KeyValue entry = m_MimeTypeExtensions.FirstOrDefault(m_Entry => String.Compare(m_Entry.MimeType, mimeType, StringComparison.OrdinalIgnoreCase) == 0);

            // The reverse search compares MIME types case-insensitively and, like the forward
            // search, takes the first row in table order, so types shared by several extensions
            // always map to the earliest one listed.
            return "." + (entry != null ? entry.Extension : DefaultMimeExtension);
        }

        /// <summary>
        ///     Determine the MIME-Type of a given data-element (Observation.Value). If the value is Base64-encoded
        ///     isBase64Encoded is set to True and the MIME-Type of the Base64-encoded data is returned.
        /// </summary>
        /// <param name="val"></param> The string value to determine the MIME-Type of.
        /// <param name="isBase64Encoded"></param> True if the string contained Base64-encoded data.
        /// <returns></returns>
        public static string CalculateMimeType(string val, out bool isBase64Encoded)
        {
            // A null buffer means "not decoded". It stays null when the length is not a multiple
            // of four or when decoding throws, and that triggers the plain-text fallback below.
            byte[] buffer = null;

            // Set before the try so the out parameter is assigned on every path; it becomes true
            // only after a decode succeeds.
            isBase64Encoded = false;
            // Exceptions from the decode, such as a FormatException for characters outside the
            // Base64 alphabet, are swallowed so that undecodable text falls through to the ASCII
            // path. val must not be null: its Length is read again after the try, outside any
            // handler.
            try
            {
                // Only strings whose length is a multiple of four are tried. Any such text made
                // purely of Base64 characters, such as "abcd", is treated as encoded, and an empty
                // string is too, since its length 0 passes and it decodes to an empty array.
                if (val.Length % 4 == 0)
                {
                    // The prefix is at most 1280 characters, a multiple of four, so a prefix of
                    // valid Base64 stays decodable and yields at most 960 bytes (1280 / 4 × 3).
                    // Characters after the first 1280 are never checked, so a long string with a
                    // valid prefix is reported as encoded whatever follows.
                    buffer = Convert.FromBase64String(val.Substring(0, Math.Min(1280, val.Length)));
                    // Reached only if FromBase64String did not throw, so the flag and a non-null
                    // buffer always appear together.
                    isBase64Encoded = true;
                }
            }
            catch
            {
            }

            // Fallback for text that is not Base64: its raw characters are sniffed instead.
            if (buffer == null)
            {
                // At most 1024 characters are encoded. ASCII uses one byte per character, so the
                // buffer size equals the character count, and characters outside ASCII become '?'
                // bytes.
                buffer = new byte[Math.Min(1024, val.Length)];
                // Only copy the first 1024 chars to conserve memory
                Encoding.ASCII.GetBytes(val, 0, Math.Min(1024, val.Length), buffer, 0);
            }

            // Whichever buffer was built, GetMimeFromBytes still limits the native call to
            // MimeSampleSize bytes, so a 960-byte decoded buffer is passed whole.
            return GetMimeFromBytes(buffer);
        }

        /// <summary>
        ///     Determine the MIME-Type of a string.
        /// </summary>
        /// <param name="data"></param> The string to determine the MIME-Type of.
        /// <returns></returns>
        public static string GetMimeFromBytes(string data)
        {
            // The string is cut to MimeSampleSize characters before encoding, so a 5000-character
            // input becomes a 1024-byte array. ASCII keeps the byte count equal to the character
            // count, and a null string throws here, outside the helper's catch.
            return GetMimeFromBytes(
                Encoding.ASCII.GetBytes(data.Length > MimeSampleSize ? data.Substring(0, MimeSampleSize) : data));
        }

        /// <summary>
        ///     Determine the MIME-Type of the data in a stream.
        /// </summary>
        /// <param name="stream"></param> The stream to determine the MIME-Type of.
        /// <returns></returns>
        public static string GetMimeFromStream(Stream stream)
        {
            // Math.Min of an int and a long yields a long, which the array size accepts. A
            // 300-byte stream gives a 300-byte buffer, and a larger one gives MimeSampleSize
            // bytes. Reading Length requires a stream that supports it.
            var buffer = new byte[Math.Min(MimeSampleSize, stream.Length)];
            // Reading starts at the stream's current Position and advances it. A single Read may
            // fill fewer bytes than asked, and any bytes it leaves stay zero and are still passed
            // on.
            stream.Read(buffer, 0, buffer.Length);
            // The stream is left positioned after the sample, which is why GetMimeType saves and
            // restores Position around this call.
            return GetMimeFromBytes(buffer);
        }

        /// <summary>
        /// Immutable pairing of one extension, stored without a dot, with one MIME type; the table
        /// holds these rows in insertion order.
        /// </summary>
        private class KeyValue
        {
            /// <summary>
            /// Both values are set here only, because the private setters keep table rows from
            /// being changed after construction.
            /// </summary>
            public KeyValue(string extension, string mimeType)
            {
                Extension = extension;
                MimeType = mimeType;
            }

            public string MimeType { get; private set; }
            public string Extension { get; private set; }
        }

        /// <summary>
        /// Generic list of pairs that keeps insertion order. Implementing IEnumerable and exposing
        /// Add lets it be filled with collection-initializer syntax such as { key, value }, while
        /// enumeration hands back KeyValuePair items from the inner list.
        /// </summary>
        private class KeyValue<T0, T1> : IEnumerable
        {
            /// <summary>
            /// Backing storage; duplicates are allowed, since Add never checks existing keys.
            /// </summary>
            private readonly List<KeyValuePair<T0, T1>> m_List = new List<KeyValuePair<T0, T1>>();

            public void Add(T0 key, T1 value)
            {
                m_List.Add(new KeyValuePair<T0, T1>(key, value));
            }

            /// <summary>
            /// Explicit non-generic implementation, so callers see the items only as object unless
            /// they cast.
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return m_List.GetEnumerator();
            }
        }

        /// <summary>
        /// The extension table's type: a plain List of KeyValue rows whose order decides lookup
        /// precedence. The extra Add overload also allows { "ext", "type" } pairs in an
        /// initializer; the table instead passes KeyValue objects, which bind to List's own Add.
        /// </summary>
        private class KeyValueList : List<KeyValue>
        {
            /// <summary>
            /// Wraps the two strings in a KeyValue and appends it; duplicate extensions are not
            /// rejected.
            /// </summary>
            public void Add(string extension, string mimeType)
            {
                Add(new KeyValue(extension, mimeType));
            }
        }

        /// <summary>
        /// Sniffs the same stream data twice: first as it is, then after running it through
        /// Base64Encoder.Decode. The decoded result is returned only when it exists and differs
        /// from DefaultMimeType; otherwise the raw result is. For example, if the decoded sniff
        /// reports "application/octet-stream", or decoding throws, the caller gets the raw type.
        /// Both intermediate answers are exposed through the out parameters.
        /// </summary>
        public static string GetMimeType(Stream stream, out string preBase64MimeType, out string postBase64MimeType)
        {
            preBase64MimeType = null;

            // The position is saved so that the decode pass starts at the same byte the raw sniff
            // started from; this needs a seekable stream.
            long streamPos = stream.Position;
            // GetMimeFromStream moves the position past the sample it reads, which the next line
            // undoes.
            preBase64MimeType = GetMimeFromStream(stream);
            stream.Position = streamPos;

            // The decoded output goes into a memory stream with an initial capacity of 4096 bytes,
            // which grows if more is written; the using block disposes it even on the early return
            // below.
            using (var base64Decoded = new MemoryStream(4096))
            {
                // Assigned before the try so the out parameter is defined even when Decode throws.
                postBase64MimeType = null;
                // Any exception from decoding or sniffing the decoded data is swallowed, leaving
                // postBase64MimeType null.
                try
                {
                    // Decode reads from the restored position of the source stream and writes into
                    // base64Decoded.
                    Base64Encoder.Decode(stream, base64Decoded, 2048);
                    // Writing leaves the memory stream at its end; without this rewind, the
                    // following Read would return nothing and an all-zero buffer would be sniffed.
                    base64Decoded.Position = 0;
                    postBase64MimeType = GetMimeFromStream(base64Decoded);
                }
                catch
                {
                }
                // Null means decoding failed, and the default means the sniffer found nothing
                // specific; in both cases the raw answer is used instead.
                if (postBase64MimeType != null && postBase64MimeType != DefaultMimeType) return postBase64MimeType;
            }
            // The raw sniff result, which GetMimeFromBytes has already turned into at least
            // DefaultMimeType.
            return preBase64MimeType;
        }

        /// <summary>
        /// Convenience form that runs the same two-pass detection on a string and discards both
        /// intermediate answers.
        /// </summary>
        public static string GetMimeType(string value)
        {
            string val1;
            string val2;

            return GetMimeType(value, out val1, out val2);
        }

        /// <summary>
        /// Turns the string into an in-memory ASCII stream so that it can go through the
        /// stream-based two-pass detection. At most 4096 characters are written, so a
        /// 10,000-character value is judged by its first 4096 bytes, of which the raw sniff then
        /// uses only MimeSampleSize.
        /// </summary>
        public static string GetMimeType(string value, out string preBase64MimeType, out string postBase64MimeType)
        {
            using (var valueStream = new MemoryStream(4096))
            {
                // The final true sets leaveOpen, so disposing the writer does not close
                // valueStream, which is still read after this block.
                using (var valueWriter = new StreamWriter(valueStream, Encoding.ASCII, 4096, true))
                {
                    // ToCharArray(0, n) copies the first n characters, with n capped at 4096. A
                    // null value throws here, since nothing in the method catches.
                    valueWriter.Write(value.ToCharArray(0, Math.Min(4096, value.Length)));
                    // Pushes the writer's buffered bytes into valueStream before its position is
                    // reset.
                    valueWriter.Flush();
                }
                // Rewinds to the first written byte, because the detection reads from the current
                // position.
                valueStream.Position = 0;

                // The result is returned from inside both using blocks, so valueStream is disposed
                // only after detection finishes.
                return GetMimeType(valueStream, out preBase64MimeType, out postBase64MimeType);
            }
        }

        /// <summary>
        ///     Determine the MIME type of a file.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetMimeFromFile(string path)
        {
            // FileMode.Open throws if the file is missing. The sharing flags let other handles
            // keep reading, writing or deleting the file while this one is open.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read,
                                               FileShare.Read | FileShare.Write | FileShare.Delete))
            {
                // Sniffs at most MimeSampleSize bytes from the start of the file, and the using
                // block closes the handle even if sniffing throws.
                return GetMimeFromStream(stream);
            }
        }

        /// <summary>
        ///     Determine the MIME-Type of an arbitrary byte array.
        /// </summary>
        /// <param name="data"></param> The byte array to determine the MIME-Type of.
        /// <returns></returns>
        public static string GetMimeFromBytes(byte[] data)
        {
            // Any exception, including a NullReferenceException for null data or a failure to load
            // or call the native library, is turned into DefaultMimeType.
            try
            {
                // Receives a pointer to a native Unicode string filled in by the call below.
                IntPtr mimetype;
                // Passes no bind context, no URL, no proposed type and zero flags, so the answer
                // comes from the buffer's content alone. The size is capped at MimeSampleSize, so
                // a 5000-byte array sends 1024 bytes. The returned status code is not inspected; a
                // null result string alone triggers the default.
                int result = FindMimeFromData(IntPtr.Zero, null, data, Math.Min(data.Length, MimeSampleSize), null, 0, out mimetype, 0);
                // The native string is copied into a managed string first; PtrToStringUni returns
                // null for a zero pointer.
                string mime = Marshal.PtrToStringUni(mimetype);

                // The native memory is freed only after the copy above, since reading it after
                // freeing would be invalid; freeing a zero pointer does nothing.
                Marshal.FreeCoTaskMem(mimetype);
                // A missing result string becomes DefaultMimeType, so callers never receive null
                // from this method.
                return mime ?? DefaultMimeType;
            }
            catch (Exception)
            {
                // The exception itself is dropped; callers can't tell a failed call from content
                // the sniffer did not recognize.
                return DefaultMimeType;
            }
        }

        /// <summary>
        /// ExactSpelling binds to the export under this exact name. SizeParamIndex = 3 tells the
        /// marshaller that the array length comes from cbSize, the fourth parameter counting from
        /// zero, so only cbSize bytes of pBuffer are marshalled as single-byte elements.
        /// </summary>
        [DllImport("urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern int FindMimeFromData(IntPtr pBC, [MarshalAs(UnmanagedType.LPWStr)] string pwzUrl,
                                                   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)] byte[] pBuffer,
                                                   int cbSize, [MarshalAs(UnmanagedType.LPWStr)] string pwzMimeProposed, int dwMimeFlags, out IntPtr ppwzMimeOut, int dwReserved);
    }
}
