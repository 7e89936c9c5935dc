internal sealed class Fnv1aHash
{
	/// <summary>
	/// 32-bit Fowler-Noll-Vo "1a" hash over the characters of <paramref name="value"/>.
	/// H0 = 2166136261
	/// Hi = (Hi-1 xor ci) * 16777619 mod 2^32
	/// Returns 0 for null.
	/// </summary>
	/// <param name="value">string to hash</param>
	/// <returns>Hash value</returns>
	internal static uint ComputeFnv1aHash(string value)
	{
		uint hashedValue = 0;
		if (value != null)
		{
			hashedValue = unchecked((uint) 0x811C9DC5);
			for (int i = 0; i < value.Length; ++i)
			{
				hashedValue = unchecked((value[i] ^ hashedValue) * 0x01000193);
			}
		}
		return hashedValue;
	}
}
