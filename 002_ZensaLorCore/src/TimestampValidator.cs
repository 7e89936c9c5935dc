using System;
using System.Text.RegularExpressions;

namespace ZensaLor.Core
{
    public class TimestampValidator
    {
        public static bool Validate(string value, string pattern)
        {
            var re = new Regex(PatternToRegex(pattern), RegexOptions.ExplicitCapture);
            var match = re.Match(value);
            if (!match.Success) return false;

            if (match.Groups["yr"].Success)
            {
                if (!IsInRange(match.Groups["yr"].Value, 1, 9999)) return false;
            }

            if (match.Groups[hu.fzh(31932)].Success && !IsInRange(match.Groups[hu.fzh(31932)].Value, 1, 12)) return false;
            if (match.Groups[hu.fzh(31930)].Success && !IsValidDate(match.Groups["yr"].Value, match.Groups[hu.fzh(31932)].Value, match.Groups[hu.fzh(31930)].Value)) return false;

            if (match.Groups["hr24"].Success)
                if (!IsInRange(match.Groups["hr24"].Value, 0, 23)) return false;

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
            var p = pattern.Replace(hu.fzh(31947), hu.fzh(31952));
            p = p.Replace(hu.fzh(31975), hu.fzh(31970));
            p = p.Replace(hu.fzh(31986), hu.fzh(31997));
            p = p.Replace(hu.fzh(31491), hu.fzh(31502));
            p = p.Replace(hu.fzh(31518), hu.fzh(31513));
            p = p.Replace(hu.fzh(31531), hu.fzh(31542));
            p = p.Replace(hu.fzh(27605), hu.fzh(31552));
            p = p.Replace(hu.fzh(27601), hu.fzh(31554));
            return "(" + p + ")";
        }
    }
}
