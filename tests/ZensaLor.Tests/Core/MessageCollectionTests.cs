/*
 * Writes three ADT messages to disk in several forms (plain, CRLF lines, MLLP-framed, gzip and
 * zip) and loads them through SourceFactory into a MessageCollection. It checks what comes back,
 * including empty and cut-off files, and also checks querying and sorting. Each test instance gets
 * its own temporary folder, created in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class MessageCollectionTests : IDisposable {
		/// <summary>
		/// In file order the control IDs are 3, 1, 2 and the birth years differ, which the sort
		/// checks rely on.
		/// </summary>
		private static readonly string[] Messages = {
			"MSH|^~\\&|A|B|C|D|20240103||ADT^A01|3|P|2.5\rPID|1||3||DOE^JANE||19800101\r",
			"MSH|^~\\&|A|B|C|D|20240101||ADT^A08|1|P|2.5\rPID|1||1||ROE^RICHARD||19700101\r",
			"MSH|^~\\&|A|B|C|D|20240102||ADT^A01|2|P|2.5\rPID|1||2||DOE^JOHN||19900101\r"
		};

		private readonly string folder = Path.Combine(Path.GetTempPath(), "zensalor-" + Guid.NewGuid().ToString("N"));

		public MessageCollectionTests() {
			Directory.CreateDirectory(folder);
		}

		public void Dispose() {
			Directory.Delete(folder, true);
		}

		internal static MessageCollection Open(string path) {
			// Open may yield several sources for one path; each is loaded and adopted into the one
			// collection.
			var collection = new MessageCollection(null, Path.GetFileName(path), 0);
			foreach (var source in new SourceFactory().Open(path, null)) {
				source.Load(null);
				collection.AdoptSource(source);
			}
			return collection;
		}

		private string Write(string name, byte[] data) {
			var path = Path.Combine(folder, name);
			File.WriteAllBytes(path, data);
			return path;
		}

		private static byte[] Text(string text) => Encoding.ASCII.GetBytes(text);

		private static byte[] Gzip(byte[] data) {
			using (var output = new MemoryStream()) {
				// The gzip stream is disposed before ToArray so its footer reaches the buffer.
				using (var gzip = new GZipStream(output, CompressionMode.Compress))
					gzip.Write(data, 0, data.Length);
				return output.ToArray();
			}
		}

		private static byte[] Zip(string entry, byte[] data) {
			using (var output = new MemoryStream()) {
				using (var zip = new Ionic.Zip.ZipFile()) {
					zip.AddEntry(entry, data);
					zip.Save(output);
				}
				return output.ToArray();
			}
		}

		public static IEnumerable<object[]> Files() {
			// The plain file ends with a newline. The other forms vary the line endings, add MLLP
			// framing (0x0B before, 0x1C and CR after each message) or compress the text.
			var plain = Text(string.Concat(Messages) + "\n");
			yield return new object[] { "plain.hl7", plain };
			yield return new object[] { "lines.txt", Text(string.Concat(Messages).Replace("\r", "\r\n")) };
			yield return new object[] { "framed.hl7", Text(string.Concat(Messages.Select(m => "\x0b" + m + "\x1c\r"))) };
			yield return new object[] { "packed.hl7.gz", Gzip(plain) };
			yield return new object[] { "packed.zip", Zip("inner.hl7", plain) };
		}

		[Theory]
		[MemberData(nameof(Files))]
		public void LoadsEachMessageOfAFile(string name, byte[] data) {
			var collection = Open(Write(name, data));

			// Trailing CR and LF are trimmed and one CR put back, so each form compares equal
			// whatever its line endings.
			Assert.Equal(Messages, collection.Select(m => m.Data.TrimEnd('\r', '\n') + "\r"));
		}

		[Fact]
		public void LoadsAnEmptyAndATruncatedFile() {
			Assert.Equal(0, Open(Write("empty.hl7", new byte[0])).Count);

			// A message cut after 30 characters is still loaded as its own message, holding
			// exactly the characters present.
			var truncated = Open(Write("cut.hl7", Text(Messages[0] + Messages[1].Substring(0, 30))));

			Assert.Equal(2, truncated.Count);
			Assert.Equal(Messages[0], truncated[0].Data);
			Assert.Equal(Messages[1].Substring(0, 30), truncated[1].Data);
		}

		[Fact]
		public void QueriesAndSortsTheMessages() {
			var collection = Open(Write("all.hl7", Text(string.Concat(Messages))));

			var query = new MessageQuery();
			// Both conditions must hold, family name DOE and trigger event A01, which keeps
			// identifiers 3 and 2 in file order.
			query.And(new HL7Path("PID-5.1"), QueryOperation.EQUAL, "DOE", false, false);
			query.And(new HL7Path("MSH-9.2"), QueryOperation.EQUAL, "A01", false, false);
			Assert.Equal(new[] { "3", "2" }, query.RunQuery(collection, null).Select(m => new HL7Message(m.Data)[new HL7Path("PID-3")]));

			// The first call's result is read, ordered by birth date; after the second call the
			// collection itself is read, now in control ID order 1, 2, 3 under the default
			// criteria.
			var byBirth = MessageSorter.Sort(null, collection, new[] { new SortCriteria { Path = new HL7Path("PID-7") } }, false);
			Assert.Equal(new[] { "1", "3", "2" }, byBirth.Select(m => new HL7Message(m.Data)[new HL7Path("PID-3")]));

			MessageSorter.Sort(null, collection, SortCriteria.Default, true);
			Assert.Equal(new[] { "1", "2", "3" }, collection.Select(m => new HL7Message(m.Data)[new HL7Path("MSH-10")]));
		}
	}
}
