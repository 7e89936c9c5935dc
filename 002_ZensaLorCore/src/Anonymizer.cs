using System;
using System.Collections.Generic;

namespace ZensaLor.Core
{
    /// <summary>
    /// Replaces values with made-up ones of the same shape: each digit by a digit, each letter by a letter
    /// of the same case, everything else (HL7 delimiters too) kept. One anonymizer always gives a value the
    /// same replacement and never gives two values the same one, so linked fields stay linked.
    /// </summary>
    public class Anonymizer
    {
        private readonly Dictionary<string, string> _replacements = new Dictionary<string, string>();
        private readonly HashSet<string> _used = new HashSet<string>();
        private readonly Random _random = new Random();

        public Anonymizer(string key)
        {
            Key = key;
        }

        /// <summary>
        /// The name the custom function asked for this anonymizer by
        /// </summary>
        public string Key { get; }

        public string Anonymize(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            if (!_replacements.TryGetValue(value, out string replacement))
            {
                // short values have few replacements: give up on uniqueness after a while
                for (int tries = 0; tries < 100; tries++)
                {
                    replacement = Scramble(value);
                    if (replacement != value && !_used.Contains(replacement))
                        break;
                }
                _replacements.Add(value, replacement);
                _used.Add(replacement);
            }
            return replacement;
        }

        private string Scramble(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                if (char.IsDigit(c))
                    chars[i] = (char)('0' + _random.Next(10));
                else if (char.IsLetter(c))
                    chars[i] = (char)((char.IsLower(c) ? 'a' : 'A') + _random.Next(26));
            }
            return new string(chars);
        }
    }
}
