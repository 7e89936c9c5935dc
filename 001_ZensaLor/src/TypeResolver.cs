using System;

internal sealed class TypeResolver {
	/// <summary>
	/// Registers the assembly resolution handler.
	/// </summary>
	static TypeResolver() {
		AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
	}

	/// <summary>
	/// Resolves a type from a type reference.
	/// </summary>
	internal static Type ResolveType(TypeRef r) {
		Type t = Type.GetType(r.FullName);

		if (t == null) {
			t = Type.GetType(r.Name);

			if (t == null && r.Name != StringTable.Lookup("\u00CB\u0047\u0055\u005F\u005A\u00BB\u006A\u0009\u00B6\u0034\u00F9\u006B\u00B6\u00DB\u00D1\u000D\u00BB\u006B\u008A\u00DF\u00B9\u00BF\u0039\u00DF\u006C\u00A2\u004B", 62812))
				throw new InvalidOperationException(string.Format(StringTable.Lookup("\u00F7\u00BC\u0089\u0048\u00FC\u00D0\u0076\u0009\u00B3\u0035\u00F9\u006B\u00BD\u00A1\u00AA\u0001\u00F2\u006C\u009E\u00FD\u00F7\u00FF\u0028\u00DE\u0066\u00A8\u0071\u0067\u0059\u00D2\u00BD\u001D\u00BF\u002C\u001A\u00AD\u003E\u00A9\u00EE\u00B5\u0024\u00EC\u00D0\u00BA\u0051\u00A1\u0032\u00AF\u00EC\u008A\u0021\u00CD\u0084\u005C\u00A2\u0054\u005B\u00DF\u00F2\u00D9\u0050\u0000\u005E\u00E1\u00A9\u001B\u00A5\u001A\u00A8\u0033\u00B7\u003C\u00EA\u00F3\u003E\u0054\u00C1\u004C\u00E6\u00F5\u00FE\u00E3\u002E\u008F\u00E1\u00C0\u00F7\u00F3\u00C7\u0068\u00A3\u005A\u00CE\u00FF\u0069\u0053\u00C8\u0090\u0006\u00DD\u0031\u00E3\u0003\u00DF\u00A4\u00F0\u0000\u0081\u00FE\u0042\u00B1\u0015\u0046\u005C\u00E1\u00A5\u0023\u00BF\u0035\u0011\u00B8\u003C\u00C7\u00F1\u002F\u0045\u00F1\u00DE\u00AF\u00F4\u005A\u004F\u009A\u00F2\u0017\u00C0\u0067", 61407), r.FullName));
		}

		return t;
	}

	/// <summary>
	/// Resolves the types of several type references.
	/// </summary>
	internal static Type[] ResolveTypes(TypeRef[] references) {
		Type[] result = new Type[references.Length];

		for (int i = 0; i < references.Length; i++)
			result[i] = ResolveType(references[i]);

		return result;
	}

	/// <summary>
	/// Answers requests for the assembly that holds the emitter.
	/// </summary>
	private static System.Reflection.Assembly ResolveAssembly(object sender, ResolveEventArgs args) {
		System.Reflection.Assembly outputAssembly = typeof(MethodEmitter).Assembly;
		if (args.Name == outputAssembly.FullName) {
			return outputAssembly;
		}
		return null;
	}
}
