/*
 * Reformats a raw SQL string into multi-line, indented text. Format first flattens the input
 * through CompressSql into one line, then, for statements starting with SELECT, UPDATE, DELETE or
 * INSERT, hands it to Identation. Identation walks the text character by character, starting a new
 * line before clause keywords, aligning joins and wrapping lines longer than 90 characters.
 * Parenthesized subqueries are cut out into numbered placeholders, then formatted by a recursive
 * Identation call indented to the parenthesis column and spliced back. Double quotes are swapped
 * for a marker token during the walk and restored at the end, and any exception makes Format
 * return the input unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZensaLor.Core;
using ZensaLor.Views.SqlLoader;

/// <summary>
/// The provider check is made once in the constructor and reused by every Format call on this
/// instance.
/// </summary>
internal sealed class SqlQueryFormatter
{
    private readonly DatabaseConnectionSetting dbConnectionSetting;


    /// <summary>
    /// Column count after which Identation breaks a line at the next space or comma.
    /// </summary>
    private const int PaddingWidth = 90;

    /// <summary>
    /// Matches runs of two or more whitespace characters; CompressSql replaces each run with one
    /// space, so "a   b" becomes "a b" while single spaces stay.
    /// </summary>
    private readonly Regex oneLinerRegex;
    /// <summary>
    /// True when the connection's ProviderName equals a looked-up string, ignoring case; Identation
    /// then copies any text between two '#' characters without formatting it.
    /// </summary>
    private readonly bool isOracle;

    public SqlQueryFormatter(DatabaseConnectionSetting dbConnectionSetting)
    {
        this.dbConnectionSetting = dbConnectionSetting;
        this.oneLinerRegex = new Regex(@"[\s]{2,}", RegexOptions.Compiled);

        this.isOracle = string.Compare(this.dbConnectionSetting.ProviderName, StringResolver.LookupString(54847), StringComparison.OrdinalIgnoreCase) == 0;
    }

    public string Format(string rawSql)
    {
        var sqlRet = rawSql;

        try
        {
            // Joins the lines with single spaces so the keyword matching below sees one space
            // between words, e.g. "LEFT OUTER" and "JOIN" on two lines become "LEFT OUTER JOIN ".
            sqlRet = this.CompressSql(sqlRet, true, true, true); //initial cleanup
            if (sqlRet.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ||
                sqlRet.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase) ||
                sqlRet.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase) ||
                sqlRet.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase)
                )
                sqlRet = Identation(sqlRet, 0);

            return sqlRet;
        }
        catch
        { 
            // Any exception during cleanup or indentation falls back to the untouched input.
            return rawSql;
        }
    }

    /// <summary>
    /// Returns the text with line breaks and indents added; padding is zero for the top-level call
    /// and the opening-parenthesis column for a subquery formatted by the placeholder loop at the
    /// end.
    /// </summary>
    private string Identation(string aSQL, int padding)
    {
        // Set by the SELECT DISTINCT branch and cleared by a plain SELECT; decides whether ")
        // DISTINCT" and ") TOP (" are indented by paddingLength.
        bool multiRow = false;
        bool b = false;
        int parenDepth = 0;
        // Captured subquery texts in placeholder order: entry k belongs to the placeholder
        // numbered k+1.
        var subIndents = new List<string>();
        var placeholderNo = 0;


        // The default indent of 7 puts continuation text under the first column after "SELECT "
        // (six letters plus a space).
        var paddingLength = 7;
        // Characters written since the last line break; every keyword that starts a new line
        // resets it.
        var currentPosition = 0;
        var result = new StringBuilder();
        // Hides double quotes behind a marker for the whole walk; they are restored just before
        // this call returns.
        aSQL = aSQL.Replace("\"", "#PLACEHOLDER#");

        for (int i = 0; i < aSQL.Length; i++)
        {
            char c = aSQL[i];

            // Ignore formatting characters inside single quotes
            if (c == '\'')
            {
                result.Append(c);
                // Copies a single-quoted literal as-is; the loop stops with i on the closing
                // quote, which the shared append step below then writes.
                i++;

                for (; i < aSQL.Length; i++)
                {
                    c = aSQL[i];
                    if (c == '\'')
                        break;
                    result.Append(c);
                    currentPosition++;
                }
            }

            // An unterminated literal or date runs to the end of the text and ends the walk here.
            if (i >= aSQL.Length)
                break;

            // Ignore formatting characters inside dates
            if (c == '#' && isOracle)
            {
                result.Append(c);
                // Same copy as for single quotes, but with '#' as the delimiter.
                i++;

                for (; i < aSQL.Length; i++)
                {
                    c = aSQL[i];
                    if (c == '#')
                        break;
                    result.Append(c);
                    currentPosition++;
                }
            }


            // Ignore anything between parentheses
            if (c == '(' && aSQL.Substring(i + 1).Trim().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                // pDepth tracks nested parentheses so only the ')' that matches the opening one
                // ends the capture, e.g. "(SELECT MAX(x) FROM t)" captures "SELECT MAX(x) FROM t".
                int pDepth = 0;
                i++;
                var each = new StringBuilder();
                for (; i < aSQL.Length; i++)
                {
                    c = aSQL[i];
                    if (c == ')' && pDepth == 0)
                        break;

                    // A literal is copied through its closing quote so parentheses inside strings
                    // do not change pDepth.
                    if (c == '\'')
                    {
                        //append everything up until closing single quotes
                        each.Append(c);
                        i++;
                        for (; i < aSQL.Length; i++)
                        {
                            c = aSQL[i];
                            each.Append(c);
                            if (c == '\'')
                                break;
                        }
                    }
                    else
                    {
                        if (c == '(')
                            pDepth++;
                        else if (c == ')')
                            pDepth--;

                        each.Append(c);
                    }
                }

                // The loop leaves i on the closing ')', so the keyword checks below see it and the
                // shared append step writes it after the placeholder.
                subIndents.Add(each.ToString());

                // Placeholders are numbered in order of appearance within this call, e.g. the
                // second subquery becomes "(#PLACEHOLDER002#".
                result.Append("(#PLACEHOLDER" + (++placeholderNo).ToString().PadLeft(3, '0') + "#");
            }
            else
            {
                if (c == '(')
                    parenDepth++;
                else if (c == ')')
                    parenDepth--;
            }

            // Each keyword check below is a case-insensitive prefix test on the rest of the text,
            // and the first match wins.
            string x = aSQL.Substring(i);


            if (x.StartsWith("UNION", StringComparison.OrdinalIgnoreCase))
            {
                // A clause keyword is written upper-case on a new line and i moves past it, so the
                // character following the keyword is the one appended below.
                result.Append("\nUNION");
                i += 5;
                currentPosition = 0;
                paddingLength = 7;
            }
            else if (x.StartsWith("EXCEPT", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nEXCEPT");
                i += 6;
                currentPosition = 0;
            }
            else if (x.StartsWith("INTERSECT", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nINTERSECT");
                i += 9;
                currentPosition = 0;
                paddingLength = 7;
            }


            else if ((x.StartsWith("LEFT OUTER JOIN", StringComparison.OrdinalIgnoreCase) |
                      x.StartsWith("LEFT JOIN", StringComparison.OrdinalIgnoreCase) |
                      x.StartsWith("INNER JOIN", StringComparison.OrdinalIgnoreCase) |
                      x.StartsWith("RIGHT OUTER JOIN", StringComparison.OrdinalIgnoreCase) |
                      x.StartsWith("RIGHT JOIN", StringComparison.OrdinalIgnoreCase)))
            {
                string joinType = "";

                if (x.StartsWith("LEFT OUTER JOIN", StringComparison.OrdinalIgnoreCase))
                {
                    joinType = "LEFT OUTER JOIN";
                }
                else if (x.StartsWith("LEFT JOIN", StringComparison.OrdinalIgnoreCase))
                {
                    joinType = "LEFT JOIN";
                }
                else if (x.StartsWith("INNER JOIN", StringComparison.OrdinalIgnoreCase))
                {
                    joinType = "INNER JOIN";
                }
                else if (x.StartsWith("RIGHT OUTER JOIN", StringComparison.OrdinalIgnoreCase))
                {
                    joinType = "RIGHT OUTER JOIN";
                }
                else if (x.StartsWith("RIGHT JOIN", StringComparison.OrdinalIgnoreCase))
                {
                    joinType = "RIGHT JOIN";
                }

                // Aligns a join under the previous join of the same kind: if the last "LEFT JOIN"
                // sits at index 20 and its line break is at 10, paddingLength = 20 - 10 - 1 = 9.
                int pos = result.LastIndexOf(joinType, true);
                if (pos >= 0)
                {
                    int findPos = result.LastIndexOf("\n", pos, false);
                    paddingLength = pos - findPos - 1;
                }
                result.Append("\n" + new string(' ', paddingLength) + joinType.ToUpper());
                i += joinType.Length;
                currentPosition = 0;
            }

            else if (x.StartsWith("SELECT DISTINCT", StringComparison.OrdinalIgnoreCase))
            {
                // Only sets the indent and the flag; i is not advanced, so the keyword itself is
                // copied one character at a time.
                paddingLength = result.LastIndexOf("\n", false) - 2;
                multiRow = true;
            }

            else if (x.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nSELECT");
                i += "SELECT".Length;
                currentPosition = 0;
                paddingLength = 7;
                multiRow = false;
            }

            else if (x.StartsWith("SELECT TOP (", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nSELECT TOP (");
                i += 8;
                paddingLength = result.LastIndexOf("\n", false);
                b = true;

            }

            else if (x.StartsWith(") DISTINCT", StringComparison.OrdinalIgnoreCase) && b)
            {
                paddingLength = 7;
                b = false;
            }
            else if (x.StartsWith(") DISTINCT", StringComparison.OrdinalIgnoreCase) && multiRow)
            {
                result.Append("\n" + new string(' ', paddingLength) + ") DISTINCT");
                i += 10;
                currentPosition = 0;
            }
            else if (x.StartsWith(") DISTINCT", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\n)\nDISTINCT");
                i += 10;
                currentPosition = 0;
                paddingLength = 7;
            }

            else if (x.StartsWith(") TOP (", StringComparison.OrdinalIgnoreCase) & multiRow)
            {
                result.Append("\n" + new string(' ', paddingLength) + ")\nTOP");
                i += 5;
                currentPosition = 0;
            }
            else if (x.StartsWith(") TOP (", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\n)\nTOP");
                i += 5;
                currentPosition = 0;
                paddingLength = 7;
            }

            else if (x.StartsWith(" ORDER BY", StringComparison.OrdinalIgnoreCase))
            {
                // The match includes the leading space, and i += 9 skips it together with "ORDER
                // BY", so i lands on the character after "BY".
                result.Append("\nORDER BY");
                i += 9;
                currentPosition = 0;
                paddingLength = 7;
            }

            else if (x.StartsWith("FROM", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nFROM");
                i += 4;
                currentPosition = 0;
                paddingLength = 7;
            }

            else if (x.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nWHERE");
                i += 5;
                currentPosition = 0;
                paddingLength = 7;
            }

            else if (x.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase))
            {
                result.Append("\nUPDATE");
                i += 6;
                currentPosition = 0;
                paddingLength = 7;
            }


            // After a keyword, this writes the character that follows it.
            if (i < aSQL.Length)
                result.Append(aSQL[i]); //append current char

            if (i >= aSQL.Length)
                break;

            //pad next line
            currentPosition++;
            // With the default indent, once more than 90 characters are on a line, the next space
            // or comma is written and the text after it starts 7 spaces in on a new line.
            if (currentPosition > PaddingWidth)
            {
                if ((aSQL.Substring(i, 1) == " ") || (aSQL.Substring(i, 1) == ","))
                {
                    result.Append("\n" + new string(' ', paddingLength));
                    currentPosition = 0;
                }
            }
        }

        // Repeatedly substitute parenthesized placeholders with the preserved strings.
        // This is to help for situations like UNION or JOIN queries inside parentheses.
        for (var i = 0; i < subIndents.Count; i++)
        {
            // Each nested call numbers its own placeholders from 001 and resolves them before
            // returning, so the numbers in this result never clash.
            var placeHolder = result.IndexOf("#PLACEHOLDER" + (i + 1).ToString().PadLeft(3, '0') + "#", false);
            var lastNewlinePos = result.LastIndexOf("\n", placeHolder, false);
            // placeHolder points at the '#' just after '(', so subtracting the line-break index
            // plus 2 gives the column of the '('. For example, a break at 10 and a '#' at 17 give
            // column 5.
            var formattedPhrase = this.Identation(subIndents[i], placeHolder - lastNewlinePos - 2);

            result.Replace("#PLACEHOLDER" + (i + 1).ToString().PadLeft(3, '0') + "#", formattedPhrase);
        }

        var ret = result.ToString();

        ret = ret.Replace("#PLACEHOLDER#", "\"");

        // Set only for subqueries: every line break in the formatted subquery gets this call's
        // final paddingLength in spaces.
        if (padding > 0)
            ret = ret.Replace("\n", "\n" + new string(' ', paddingLength));

        return ret;
    }

    /// <summary>
    /// Turns multi-line SQL into one statement, reading line by line until a line ends with ";" or
    /// matches a looked-up string.
    /// </summary>
    private string CompressSql(string rawSql, bool removeComments, bool removeNewLines, bool compressSpace)
    {
        var sb = new StringBuilder(rawSql.Length);
        var sr = new StringReader(rawSql);

        for (var row = sr.ReadLine(); row != null; row = sr.ReadLine())
        {
            string s;

            if (compressSpace)
                s = this.oneLinerRegex.Replace(row, " ");
            else
                s = row.Trim();

            // A line equal to a looked-up string, ignoring case, ends the read; that line and all
            // after it are dropped.
            if (string.Compare(s, StringResolver.LookupString(59521), StringComparison.OrdinalIgnoreCase) == 0)
                break;

            // Lines beginning with "--" are left out of the result.
            if (s.StartsWith("--"))
            {
                var sTmp = s.Replace(" ", "");
                if (sTmp.IndexOf("\n", StringComparison.OrdinalIgnoreCase) < 0)
                    continue;

                if (sb.Length > 0)
                    break;

                if (!removeComments)
                    sb.AppendLine(row);

                continue;
            }

            // Blank lines add nothing, not even a separator.
            if (string.IsNullOrEmpty(s))
                continue;

            // With compressSpace the collapsed text is kept; otherwise the original, untrimmed row
            // is kept.
            sb.Append(compressSpace ? s : row);

            // Every kept line is followed by a separator, so with removeNewLines the result ends
            // with a trailing space.
            sb.Append(removeNewLines ? " " : "\n");

            // Reading stops after the first line that ends in ";", and the ";" stays in the
            // result.
            if (s.EndsWith(";"))
                break;
        }
        return sb.ToString();
    }
}
