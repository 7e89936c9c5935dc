/*
 * Tests the HL7 documentation provider, message and field statistics, and the XML converters on an
 * ADT A01 whose PID-5 repeats and whose PID-3 has subcomponents. Collections are built from raw
 * strings as StreamedMessage, and message keys in statistics results are zero-based positions in
 * that collection.
 */
using System.Linq;
using System.Xml;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Core.Interface;
using ZensaLor.Profile;

namespace ZensaLor.Tests.Profile {
	public class ProfileTests {
		private const string Adt =
			"MSH|^~\\&|APP|FAC|EHR|FAC|20240102103000||ADT^A01^ADT_A01|C1|P|2.5\r" +
			"PID|1||123^^^HOSP&1.2&ISO^MR||DOE^JOHN~ROE^RICHARD||19800101|M\r";

		private static MessageCollection Collection(params string[] messages) {
			return new MessageCollection(messages.Select(m => (IMessage)new StreamedMessage(m)), "test", messages.Length);
		}

		[Fact]
		public void ProviderDocumentsAFieldAndItsDataType() {
			var provider = HL7DocumentationProviderFactory.DocumentProvider(Collection(Adt));

			var field = provider.GetField("PID", 5);
			Assert.Equal("Patient Name", field.Description);
			Assert.Equal("XPN", field.DataType.Name);
			// Repetitional is the text "Y" or "N", not a bool.
			Assert.Equal("Y", field.Repetitional);
			Assert.Equal("N", provider.GetField("PID", 7).Repetitional);
			Assert.Equal("Set ID - PID", provider.GetField("PID", 1).Description);
			Assert.Equal("Mother's Maiden Name", provider.GetField("PID", 6).Description);

			var xpn = provider.GetDataType("XPN");
			Assert.False(xpn.IsPrimitive);
			Assert.Equal(new[] { "Family Name", "Given Name" }, xpn.DataMembers.Take(2).Select(m => m.Description));
			Assert.Equal(new[] { "FN", "ST" }, xpn.DataMembers.Take(2).Select(m => m.DataType.Name));
			Assert.True(provider.GetDataType("ST").IsPrimitive);
			Assert.Contains(provider.Segments, s => s.Name == "MSH");
		}

		[Fact]
		public void ProviderResolvesPathsToTheirDefinitions() {
			// Single requires exactly one registered document provider.
			var provider = HL7DocumentationProviderFactory.GetOrCreateProvider(HL7DocumentationProviderFactory.GetDocumentProviders().Single());

			// The arguments are segment, field, component and subcomponent; subcomponent 0 gives
			// the component itself, and PID-5.1.1 goes through FN to its Surname.
			Assert.Equal("Given Name", provider.GetDataTypeMember("PID", 5, 2, 0).Description);
			Assert.Equal("Surname", provider.GetDataTypeMember("PID", 5, 1, 1).Description);
			// PID-8 has no parts, so component 1 subcomponent 1 resolves to the field itself and
			// component 2 to null.
			Assert.Same(provider.GetField("PID", 8), provider.GetDataTypeMember("PID", 8, 1, 1));
			Assert.Null(provider.GetDataTypeMember("PID", 8, 2, 1));
			Assert.Null(provider.GetDataTypeMember("ZZZ", 1, 1, 1));
			Assert.Null(provider.GetSegment("ZZZ"));
			Assert.Equal("PID-5 Patient Name (XPN).Family Name (FN).Surname (ST)", provider.GetField("PID", 5) + " " + provider.GetField("PID", 5).BuildDescription(1, 1, true));
		}

		[Fact]
		public void MessageStatisticsCountTypesSegmentsAndValues() {
			// Two A01 messages differing only in the name, one A08 without a message structure in
			// MSH-9, and one line that isn't HL7.
			var messages = Collection(Adt, Adt.Replace("DOE^JOHN", "POE^JANE"), Adt.Replace("ADT^A01^ADT_A01", "ADT^A08"), "not HL7");

			var items = HL7MessageStatistics.Calculate(null, messages, 0, HL7DocumentationProviderFactory.DefaultDocumentProvider);

			var a01 = items.Single(i => i.MessageType == "ADT" && i.TriggerEvent == "A01");
			Assert.Equal(2, a01.Count);
			Assert.Equal(1, items.Single(i => i.TriggerEvent == "A08").Count);
			// Global counts all four, including the non-HL7 line, which is filed under INVALID.
			Assert.Equal(4, items.Single(i => i.MessageType == "Global").Count);
			Assert.Equal(new[] { "4" }, items.Single(i => i.MessageType == "INVALID").FieldStatistics[HL7Path.MessagePath].TableValues);

			// PID-5 repetition 1 surname is DOE and POE in the two A01 messages, so count 2 and
			// both sizes 3; repetition 2 is ROE in both.
			var surname = a01.FieldStatistics[new HL7Path("PID", 1, 5, 1, 1, 1)];
			Assert.Equal(2, surname.Count);
			Assert.Equal(3, surname.MinSize);
			Assert.Equal(3, surname.MaxSize);
			Assert.Equal(2, a01.FieldStatistics[new HL7Path("PID", 1, 5, 2, 1, 1)].Count);
		}

		[Fact]
		public void FieldStatisticsListValuesAndMissingParts() {
			// PID-8 is M, F, empty, absent (no PID) and M, so M is keyed at 0 and 4, F at 1, the
			// missing field at 2 and the missing segment at 3.
			var messages = Collection(Adt, Adt.Replace("|M\r", "|F\r"), Adt.Replace("|M\r", "|\r"), "MSH|^~\\&|APP|FAC|EHR|FAC|20240102||ADT^A01|C4|P|2.5\r", Adt);

			var results = MessageFieldStatistics.CalculateFieldStats(null, new SimpleStatisticsQuery(messages, new HL7Path("PID", 1, 8, 0, 0, 0), null, null)).Results.Single();

			Assert.Equal("Administrative Sex", results.QueryItem.Description);
			Assert.Equal(new[] { 0, 4 }, results.Results.Single(e => e.Value == "M").Messages.Keys);
			Assert.Equal(new[] { 1 }, results.Results.Single(e => e.Value == "F").Messages.Keys);
			Assert.Equal(new[] { 2 }, results.MissingFields.Keys);
			Assert.Equal(new[] { 3 }, results.MissingSegments.Keys);

			// Repetition -1 collects PID-5 values from every repetition of the A01 messages,
			// giving the distinct DOE and ROE.
			var names = MessageFieldStatistics.CalculateFieldStats(null, new SimpleStatisticsQuery(messages, new HL7Path("PID", 0, 5, -1, 1, 0), "ADT", "A01")).Results.Single();
			Assert.Equal(new[] { "DOE", "ROE" }, names.Results.Select(e => e.Value));

			// Only message 1 has PID-8 F, so MSH-10 is reported just for it; lowercase "f" still
			// matched F.
			var conditional = MessageFieldStatistics.CalculateFieldStats(null, new SimpleStatisticsQuery(messages, new HL7Path("MSH", 1, 10, 0, 0, 0), new HL7Path("PID", 1, 8, 1, 1, 1), "f")).Results.Single();
			Assert.Equal("C1", conditional.Results.Single().Value);
			Assert.Equal(new[] { 1 }, conditional.Results.Single().Messages.Keys);
		}

		[Fact]
		public void EachXmlConverterHoldsTheValues() {
			var message = new HL7Message(Adt);
			var converters = ProfileFactory.HL7Stardards.Select(s => (IHL7ToXmlConverter)new HL7ToXmlProfileConverter(s))
				.Concat(new IHL7ToXmlConverter[] { new HL7ToLazyXmlConverter(), new HL7ToMirthXmlConverter(), new HL7ToSimplifiedXmlConverter() });

			foreach (var converter in converters) {
				// Only the document's text is checked, so each converter may name and nest
				// elements its own way.
				var text = converter.Convert(message, true).DocumentElement.InnerText;
				foreach (var value in new[] { "APP", "ADT", "A01", "HOSP", "1.2", "DOE", "ROE", "RICHARD", "19800101" })
					Assert.Contains(value, text);
			}
		}

		[Fact]
		public void ProfileXmlNamesPartsByDataTypeAndMirthByPosition() {
			var message = new HL7Message(Adt + "ZPI|a^b\r");

			// With the last argument true, empty fields are left out: PID.2 is absent here but
			// present once when it is false. Known parts are named by data type, e.g. XPN.1/FN.1,
			// while the unknown ZPI segment falls back to positional names such as ZPI.1.2.
			var profile = HL7Xml.Create(message, ProfileFactory.GetProfile("HL7 2.5.1"), true);
			Assert.Equal("ADT_A01", profile.DocumentElement.Name);
			Assert.Equal(new[] { "DOE", "ROE" }, Texts(profile, "/ADT_A01/PID/PID.5/XPN.1/FN.1"));
			Assert.Equal("1.2", Texts(profile, "/ADT_A01/PID/PID.3/CX.4/HD.2").Single());
			Assert.Equal("M", Texts(profile, "/ADT_A01/PID/PID.8").Single());
			Assert.Equal("b", Texts(profile, "/ADT_A01/ZPI/ZPI.1/ZPI.1.2").Single());
			Assert.Empty(Texts(profile, "/ADT_A01/PID/PID.2"));
			Assert.Single(Texts(HL7Xml.Create(message, ProfileFactory.GetProfile("HL7 2.5.1"), false), "/ADT_A01/PID/PID.2"));

			// The Mirth layout names every part by position, e.g. PID.5.2, and keeps the encoding
			// characters as MSH.2.
			var mirth = HL7ToMirthXml.Create(message, false);
			Assert.Equal(new[] { "JOHN", "RICHARD" }, Texts(mirth, "/HL7Message/PID/PID.5/PID.5.2"));
			Assert.Equal("ISO", Texts(mirth, "/HL7Message/PID/PID.3/PID.3.4/PID.3.4.3").Single());
			Assert.Equal("^~\\&", Texts(mirth, "/HL7Message/MSH/MSH.2").Single());
		}

		private static string[] Texts(XmlDocument doc, string xpath) {
			return doc.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText).ToArray();
		}
	}
}
