/// <summary>
/// Hashes each UTF-16 char FNV-1a style, wrapping on overflow; null hashes to 0.
/// </summary>
internal sealed class Fnv1aHasher {
	internal static uint ComputeHash(string input) {
		uint hash = 0;

		if (input == null)
			return hash;

		hash = 2166136261;

		foreach (char c in input)
			hash = (c ^ hash) * 16777619;

		return hash;
	}
}
