using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// Bytes shown and typed as hex pairs ("1C 0D"), for the framing bytes.
/// </summary>
internal static class HexString
{
    /// <summary>
    /// Gives the bytes as upper-case hex pairs separated by spaces.
    /// </summary>
    public static string ToDisplayString(byte[] bytes)
    {
        return bytes == null ? string.Empty : string.Join(" ", bytes.Select(b => b.ToString("X2")));
    }

    /// <summary>
    /// Gives the bytes as "0x" hex numbers separated by spaces.
    /// </summary>
    public static string ToDisplayStringAlt(byte[] bytes)
    {
        return bytes == null ? string.Empty : string.Join(" ", bytes.Select(b => "0x" + b.ToString("X2")));
    }

    /// <summary>
    /// Reads hex bytes separated by spaces or commas, each with or without "0x"; digits written together are read
    /// in pairs. What is not hex is skipped, so a half-typed text gives the bytes typed so far.
    /// </summary>
    public static byte[] DecodeToArray(string text)
    {
        var bytes = new List<byte>();
        foreach (var token in (text ?? string.Empty).Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var hex = token.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? token.Substring(2) : token;
            for (int i = 0; i < hex.Length; i += 2)
            {
                byte value;
                if (byte.TryParse(hex.Substring(i, Math.Min(2, hex.Length - i)), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                {
                    bytes.Add(value);
                }
            }
        }

        return bytes.ToArray();
    }
}
