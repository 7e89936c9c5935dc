internal sealed class StringTable {
	public static string Lookup(string value, int seed) {
		return TableHolder.Shared.Fetch(value, seed);
	}

	private sealed class TableHolder {
		public static readonly TableHolder Shared = new TableHolder();

		private TableHolder() {
		}

		public string Fetch(string value, int seed) {
			char[] chars = value.ToCharArray();
			for (int i = value.Length - 1; i >= 0; i--)
				chars[i] = (char)(chars[i] ^ seed);
			return new string(chars);
		}
	}
}
