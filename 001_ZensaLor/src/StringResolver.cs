using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The strings of the program by id, read from the embedded table Properties/Strings.txt
/// (one <c>id&lt;TAB&gt;value</c> a line; the value escapes tab, line feed and backslash as \t \n \\).
/// </summary>
internal static class StringResolver
{
	private const string TableName = "ZensaLor.Properties.Strings.txt";

	private static readonly Dictionary<int, string> Table = Load();

	/// <summary>
	/// Returns the string with the given id; an id that is not in the table throws <see cref="KeyNotFoundException"/>.
	/// </summary>
	public static string LookupString(int id)
	{
		return Table[id];
	}

	private static Dictionary<int, string> Load()
	{
		var table = new Dictionary<int, string>();
		using (var stream = typeof(StringResolver).Assembly.GetManifestResourceStream(TableName))
		using (var reader = new StreamReader(stream, Encoding.UTF8))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int tab = line.IndexOf('\t');
				table.Add(int.Parse(line.Substring(0, tab)), Unescape(line.Substring(tab + 1)));
			}
		}
		return table;
	}

	private static string Unescape(string value)
	{
		if (value.IndexOf('\\') < 0)
			return value;

		var builder = new StringBuilder(value.Length);
		for (int i = 0; i < value.Length; i++)
		{
			char c = value[i];
			if (c == '\\' && i + 1 < value.Length)
			{
				c = value[++i];
				if (c == 't')
					c = '\t';
				else if (c == 'n')
					c = '\n';
			}
			builder.Append(c);
		}
		return builder.ToString();
	}
}
