/*
 * Checks the string table behind StringResolver.LookupString against the application's sources and
 * against the table's own file. FindAppFolder climbs from the test's base directory to the folder
 * holding 001_ZensaLor. BuiltSourceFiles lists the .cs files under its src folder, minus those the
 * project file removes from compilation. The tests scan those files for literal lookups, check the
 * table file's order and escapes, and parse entries the code uses as a resource name, a GUID, file
 * filters and an RTF format string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ZensaLor.Tests.App {
	public class StringTableTests {
		private static readonly string AppFolder = FindAppFolder();

		private static string FindAppFolder() {
			var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			// Stops at the first ancestor holding the folder; past the root, folder becomes null
			// and the next check throws.
			while (!Directory.Exists(Path.Combine(folder.FullName, "001_ZensaLor")))
				folder = folder.Parent;
			return Path.Combine(folder.FullName, "001_ZensaLor");
		}

		private static IEnumerable<string> BuiltSourceFiles() {
			var project = File.ReadAllText(Path.Combine(AppFolder, "ZensaLor.csproj"));
			// Paths from Compile Remove entries are made absolute so they compare equal with the
			// enumerated file paths.
			var removed = new HashSet<string>(Regex.Matches(project, "<Compile Remove=\"([^\"]+)\"").Cast<Match>()
				.Select(m => Path.GetFullPath(Path.Combine(AppFolder, m.Groups[1].Value))));
			return Directory.EnumerateFiles(Path.Combine(AppFolder, "src"), "*.cs", SearchOption.AllDirectories)
				.Where(file => !removed.Contains(Path.GetFullPath(file)));
		}

		[Fact]
		public void EveryIdABuiltFileLooksUpHasAString() {
			var ids = BuiltSourceFiles()
				.SelectMany(file => Regex.Matches(File.ReadAllText(file), @"StringResolver\.LookupString\(\s*(\d+)\s*\)").Cast<Match>())
				.Select(m => int.Parse(m.Groups[1].Value))
				.Distinct()
				.ToList();
			var missing = ids.Where(id => {
				try {
					StringResolver.LookupString(id);
					return false;
				}
				catch (KeyNotFoundException) {
					return true;
				}
			}).ToList();

			Assert.NotEmpty(ids);
			Assert.Empty(missing);
		}

		[Fact]
		public void AnIdNotInTheTableThrows() {
			Assert.Throws<KeyNotFoundException>(() => StringResolver.LookupString(-1));
		}

		[Fact]
		public void TheTableIsSortedByIdWithOneLinePerIdAndKnownEscapes() {
			var lines = File.ReadAllLines(Path.Combine(AppFolder, "src", "ZensaLor", "Properties", "Strings.txt"));
			var ids = lines.Select(line => int.Parse(line.Substring(0, line.IndexOf('\t')))).ToList();

			// Sorted and distinct together: any repeated or out-of-order id makes the two
			// sequences differ.
			Assert.Equal(ids.OrderBy(id => id).Distinct(), ids);
			// Each line is an id, a tab, then text with no raw tab, where a backslash only appears
			// in \t, \n or \\.
			Assert.All(lines, line => Assert.Matches(@"^\d+\t([^\\\t]|\\[tn\\])*$", line));
		}

		[Fact]
		public void EscapesAreUndone() {
			Assert.Equal("\n", StringResolver.LookupString(34198));
			Assert.Equal(@"^PID\|", StringResolver.LookupString(11774));
		}

		[Fact]
		public void ValuesTheCodeParsesAreValid() {
			Assert.Equal("ZensaLor.Properties.Resources", StringResolver.LookupString(123597));
			Guid.Parse(StringResolver.LookupString(122769));
			foreach (var filter in new[] { 63708, 75417 }) {
				var parts = StringResolver.LookupString(filter).Split('|');
				// Filters alternate description and pattern, so their parts come in pairs and
				// every second part starts with *.
				Assert.True(parts.Length % 2 == 0 && parts.Where((part, i) => i % 2 == 1).All(pattern => pattern.StartsWith("*.")));
			}

			var rtf = string.Format(StringResolver.LookupString(9783), "messages.hl7", 12.5);
			Assert.StartsWith(@"{\rtf1", rtf);
			// Equal counts of opening and closing braces are a coarse check that the formatted RTF
			// is balanced.
			Assert.Equal(rtf.Count(c => c == '{'), rtf.Count(c => c == '}'));
		}
	}
}
