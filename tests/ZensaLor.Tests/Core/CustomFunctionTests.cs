/*
 * Compiles custom functions from C# source through DynamicClass and runs them over a message
 * collection in the order the app uses. That order is: compile, create the instance, Set, Start,
 * then for each message set its index and data and Run, then Finish. Also checks that compile
 * errors report their line relative to the class body. Finally checks that the anonymizer and data
 * generator helpers on BaseCustomFunction give repeatable values.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class CustomFunctionTests {
		/// <summary>
		/// Each class gets a fresh identifier and derives from BaseCustomFunction, so the compiled
		/// source must declare such a class.
		/// </summary>
		private static DynamicClass Create(string sourceCode) {
			return new DynamicClass(typeof(BaseCustomFunction), ZensaLor.Core.Language.CSharp, RuntimeCompilerVersion.Default) {
				Identifier = Guid.NewGuid(),
				Name = "Test",
				SourceCode = sourceCode
			};
		}

		[Fact]
		public void CompiledFunctionChangesAFieldOfEachMessage() {
			// The function sets MSH-10 to RUN plus the message index and stores the rebuilt text
			// back into the current message, so the first message gets RUN0 and the second RUN1.
			var dynamicClass = Create(
				"using ZensaLor.Core;\n" +
				"\n" +
				"public class CustomFunction : BaseCustomFunction\n" +
				"{\n" +
				"\tpublic override void Run()\n" +
				"\t{\n" +
				"\t\tHL7Message.MSH.MessageControlID_10.Value = \"RUN\" + MessageIndex;\n" +
				"\t\t((IMessage)Message).SetData(HL7Message.ToString());\n" +
				"\t}\n" +
				"}\n");
			var collection = new MessageCollection(new IMessage[] {
				new StreamedMessage("MSH|^~\\&|A|B|C|D|20240101||ADT^A01|1|P|2.5\rPID|1||1||DOE^JOHN\r"),
				new StreamedMessage("MSH|^~\\&|A|B|C|D|20240102||ADT^A08|2|P|2.5\rPID|1||2||ROE^JANE\r")
			}, "tab", 0);

			// as the app runs it: compile, create the class the default source declares, then one Run per message
			Assert.True(dynamicClass.Compile(false, false));
			var function = (BaseCustomFunction)dynamicClass.CreateInstance(StringResolver.LookupString(62090), false);
			// Set hands the function this collection as the only entry of its list, with
			// RunType.All.
			function.Set(RunType.All, new List<MessageCollectionInfo> { new MessageCollectionInfo(collection) }, collection, 0);
			function.Start();
			for (int i = 0; i < collection.Count; i++) {
				function.MessageIndex = i;
				function.SetMessageData(collection[i]);
				function.Run();
			}
			function.Finish();

			Assert.Null(function.LastError);
			Assert.Equal(new[] { "RUN0", "RUN1" }, collection.Select(m => new HL7Message(m.Data).MSH.MessageControlID_10.Value));
			// Only MSH-10 changes; the rest of each message, such as the closing PID segment, is
			// written back as it was.
			Assert.EndsWith("PID|1||2||ROE^JANE\r", collection[1].Data);
		}

		[Fact]
		public void CompileErrorComesBackWithItsLine() {
			var dynamicClass = Create(
				"using ZensaLor.Core;\n" +
				"\n" +
				"public class CustomFunction : BaseCustomFunction\n" +
				"{\n" +
				"\tpublic override void Run()\n" +
				"\t{\n" +
				"\t\tint count = \"many\";\n" +
				"\t}\n" +
				"}\n");

			Assert.False(dynamicClass.Compile(false, false));
			var error = dynamicClass.CompilerResults.Errors.Cast<CompilerError>().Single(e => !e.IsWarning);
			// The bad assignment is on the seventh line of the full source: the using line, a
			// blank, the class line, its brace, Run and its brace come first.
			Assert.Equal(7, error.Line);
			// the editor shows the class body alone: there the line is the fourth
			Assert.Equal(4, error.Line - dynamicClass.LinesToClassBody);

			// After the source is corrected, the same DynamicClass compiles again.
			dynamicClass.SourceCode = dynamicClass.SourceCode.Replace("\"many\"", "2");
			Assert.True(dynamicClass.Compile(false, false));
		}

		[Fact]
		public void AnonymizerAndDataGeneratorMakeUpConsistentValues() {
			var function = new BaseCustomFunction();

			var names = function.GetAnonymizer("name");
			// Anonymizers are looked up by name regardless of case, and the same instance comes
			// back.
			Assert.Same(names, function.GetAnonymizer("NAME"));
			string doe = names.Anonymize("DOE^John");
			// The fake keeps the shape of the input: a three-letter upper-case family name and a
			// capitalized four-letter given name around the '^'.
			Assert.Matches("^[A-Z]{3}\\^[A-Z][a-z]{3}$", doe);
			Assert.NotEqual("DOE^John", doe);
			// Repeating the input gives the same fake, while a changed family name gives a
			// different one.
			Assert.Equal(doe, names.Anonymize("DOE^John"));
			Assert.NotEqual(doe, names.Anonymize("ROE^John"));
			Assert.Matches("^\\d{3}-\\d{2}-\\d{4}$", function.GetAnonymizer("ssn").Anonymize("123-45-6789"));

			var person = function.GetDataGenerator("patients").NextPerson(Sex.Female);
			// Two lookups of the same generator name give equal first persons, so the generated
			// data is repeatable.
			Assert.Equal(person.ToString(), function.GetDataGenerator("patients").NextPerson(Sex.Female).ToString());
			Assert.Equal("F", person.Sex);
			Assert.False(string.IsNullOrEmpty(person.FamilyName));
			// Birth dates come as eight-digit yyyyMMdd text.
			Assert.True(DateTime.TryParseExact(person.BirthDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _));
		}
	}
}
