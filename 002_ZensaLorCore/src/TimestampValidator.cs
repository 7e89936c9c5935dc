/*
 * Checks that a string matches a timestamp pattern and that its parts form a real calendar date
 * and clock time. PatternToRegex turns the pattern's tokens into named capture groups. Validate
 * then matches the whole string and range-checks each captured part.
 */
using System;
using System.Text.RegularExpressions;

namespace ZensaLor.Core
{
    public class TimestampValidator
    {
        public static bool Validate(string value, string pattern)
        {
            // ExplicitCapture keeps the wrapping group from capturing, so only the named parts are
            // groups.
            var re = new Regex(PatternToRegex(pattern), RegexOptions.ExplicitCapture);
            var match = re.Match(value);
            if (!match.Success) return false;

            if (match.Groups["yr"].Success)
            {
                if (!IsInRange(match.Groups["yr"].Value, 1, 9999)) return false;
            }

            if (match.Groups["mo"].Success && !IsInRange(match.Groups["mo"].Value, 1, 12)) return false;
            // Year and month were already limited to 1..9999 and 1..12, which DaysInMonth needs. A
            // pattern with dd must also contain yyyy and MM, because all three are parsed. Day 30
            // in month 02 fails, since February has at most 29 days.
            if (match.Groups["dy"].Success && !IsValidDate(match.Groups["yr"].Value, match.Groups["mo"].Value, match.Groups["dy"].Value)) return false;

            if (match.Groups["hr24"].Success)
                if (!IsInRange(match.Groups["hr24"].Value, 0, 23)) return false;

            // Seconds need no check here, because the regex itself limits them to 00..59.
            if (match.Groups["min"].Success)
                if (!IsInRange(match.Groups["min"].Value, 0, 59)) return false;

            return true;
        }

        private static bool IsValidDate(string year, string month, string day)
        {
            var y = int.Parse(year);
            var m = int.Parse(month);
            var d = int.Parse(day);
            return d > 0 && d <= DateTime.DaysInMonth(y, m);
        }

        private static bool IsInRange(string value, int min, int max)
        {
            var v = int.Parse(value);
            return v >= min && v <= max;
        }

        public static string PatternToRegex(string pattern)
        {
            // No inserted group text contains a later token, so the order of replacements holds;
            // "yyyyMMdd" becomes ^((?<yr>\d{4})(?<mo>\d{2})(?<dy>\d{2}))\z.
            var p = pattern.Replace("yyyy", @"(?<yr>\d{4})");
            p = p.Replace("MM", @"(?<mo>\d{2})");
            p = p.Replace("dd", @"(?<dy>\d{2})");
            p = p.Replace("HH", @"(?<hr24>\d{2})");
            p = p.Replace("mm", @"(?<min>\d{2})");
            p = p.Replace("ss", @"(?<sec>[0-5]\d)");
            p = p.Replace(".", @"\.");
            // Each f stands for one fractional-second digit.
            p = p.Replace("f", @"\d");
            // \z anchors the very end, so trailing text, even a newline, makes the match fail.
            return "^(" + p + @")\z";
        }
    }
}
