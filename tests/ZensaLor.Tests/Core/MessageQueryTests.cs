/*
 * Tests that MessageQuery filters a three-message collection by each query operation, how a query
 * prints itself, and that MessageSorter orders messages by their file positions. Each test builds
 * a fresh collection and names results by their MSH-10 control IDs, so expected outcomes are ID
 * lists in the order the query or sort returned them.
 */
using System;
using System.Linq;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class MessageQueryTests {
		/// <summary>
		/// The messages are out of date order (IDs 3, 1, 2 dated 0103, 0101, 0102), and only the
		/// last, an ACK, has an MSA segment, whose MSA-1 is AE.
		/// </summary>
		private static readonly string[] Messages = {
			"MSH|^~\\&|A|B|C|D|20240103||ADT^A01|3|P|2.5\rPID|1||3||DOE^JANE||19800101\r",
			"MSH|^~\\&|A|B|C|D|20240101||ADT^A08|1|P|2.5\rPID|1||1||ROE^RICHARD||19700101\r",
			"MSH|^~\\&|A|B|C|D|20240102||ACK^A01|2|P|2.5\rMSA|AE|1\r"
		};

		private static MessageCollection Collection() {
			var collection = new MessageCollection(null, "test");
			for (int i = 0; i < Messages.Length; i++)
				collection.Add(new StreamedMessage(Messages[i]) { Position = i * 100 });
			return collection;
		}

		private static string[] Ids(MessageCollection messages) {
			// Each message's raw data is parsed again to read MSH-10.
			return messages.Select(m => new HL7Message(m.Data)[new HL7Path("MSH-10")]).ToArray();
		}

		/// <summary>
		/// Matches come back in collection order, e.g. MSH-7 MoreOrEqual 20240102 keeps 20240103
		/// (ID 3) then 20240102 (ID 2); with the last And argument true, "richard" finds RICHARD
		/// and "ae" finds AE.
		/// </summary>
		[Theory]
		[InlineData("PID-5.1", QueryOperation.BeginWith, "D", "3")]
		[InlineData("PID-5.2", QueryOperation.EndWith, "ARD", "1")]
		[InlineData("MSH-7", QueryOperation.MoreOrEqual, "20240102", "3,2")]
		[InlineData("MSH-7", QueryOperation.LessOrEqual, "20240102", "1,2")]
		[InlineData("PID-5", QueryOperation.MatchesRegex, "^[DR]OE\\^J", "3")]
		[InlineData("PID-5", QueryOperation.MatchesRegex, "DOE\\^JA NE|ROE", "1")]
		[InlineData("MSH-9.1", QueryOperation.NotMatchesRegex, "^AD", "2")]
		[InlineData("MSA-1", QueryOperation.Exists, "", "2")]
		[InlineData("MSA-1", QueryOperation.NotExists, "", "3,1")]
		[InlineData("MSA-1", QueryOperation.DoesntContain, "ae", "2")]
		[InlineData("*", QueryOperation.Contains, "richard", "1")]
		public void FindsByTheOperationsTheAppNames(string path, QueryOperation operation, string value, string found) {
			var query = new MessageQuery();
			query.And(new HL7Path(path), operation, value, true);

			Assert.Equal(found.Split(','), Ids(query.RunQuery(Collection(), null)));
		}

		[Fact]
		public void WritesAQueryWithTheOperationsOwnNames() {
			var query = new MessageQuery();
			query.And(new HL7Path("PID-5.1"), QueryOperation.Contains, "DOE", true);
			query.Or(new HL7Path("MSA-1"), QueryOperation.DoesntContain, "AE", true);

			// Contains prints as LIKE and DoesntContain as EQUAL; the OR keeps ID 3 (DOE) and ID 2
			// (MSA-1 is AE).
			Assert.Equal("PID-5.1 LIKE DOE OR MSA-1 EQUAL AE", query.ToString());
			Assert.Equal(new[] { "3", "2" }, Ids(query.RunQuery(Collection(), null)));
		}

		[Fact]
		public void RefusesABadRegularExpression() {
			Assert.Throws<ArgumentException>(() => new MessageQuery().And(new HL7Path("PID-5"), QueryOperation.MatchesRegex, "DOE(", true));
		}

		[Fact]
		public void SortsInTheFilesOrderOrItsReverse() {
			var collection = Collection();

			// Descending follows reversed positions, 200, 100, 0, not the MSH-7 dates.
			MessageSorter.Sort(null, collection, new[] { new SortCriteria { SortType = SortCriteria.MessageSortType.Descending } }, true);
			Assert.Equal(new[] { "2", "1", "3" }, Ids(collection));

			MessageSorter.Sort(null, collection, new[] { new SortCriteria { SortType = SortCriteria.MessageSortType.Ascending } }, true);
			Assert.Equal(new[] { "3", "1", "2" }, Ids(collection));
		}
	}
}
