/*
 * Holds one text or regular-expression replacement that applies itself to a message, and compares
 * by value so that lists of rules can be checked with SequenceEqual.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace ZensaLor.Core
{
    /// <summary>
    /// A text (or regular expression) replaced in every message read with a framing.
    /// </summary>
    [DataContract]
    public class StringReplacement : IEquatable<StringReplacement>
    {
        public StringReplacement()
        {
        }

        public StringReplacement(string toReplace, string replaceWith, bool isRegex)
        {
            ToReplace = toReplace;
            ReplaceWith = replaceWith;
            IsRegex = isRegex;
        }

        [DataMember]
        public string ToReplace { get; set; }

        [DataMember]
        public string ReplaceWith { get; set; }

        [DataMember]
        public bool IsRegex { get; set; }

        public string Replace(string text)
        {
            // A null or empty pattern leaves the text unchanged, which also keeps string.Replace
            // from throwing on an empty old value.
            if (string.IsNullOrEmpty(ToReplace))
            {
                return text;
            }

            // A null ReplaceWith counts as empty; in regex mode, $ references in ReplaceWith are
            // expanded as substitutions.
            return IsRegex ? Regex.Replace(text, ToReplace, ReplaceWith ?? string.Empty) : text.Replace(ToReplace, ReplaceWith ?? string.Empty);
        }

        public bool Equals(StringReplacement other)
        {
            return other != null && ToReplace == other.ToReplace && ReplaceWith == other.ReplaceWith && IsRegex == other.IsRegex;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as StringReplacement);
        }

        public override int GetHashCode()
        {
            // ReplaceWith is left out of the hash, so rules that Equals treats as equal still get
            // equal hashes.
            return (ToReplace ?? string.Empty).GetHashCode() ^ IsRegex.GetHashCode();
        }
    }
}
