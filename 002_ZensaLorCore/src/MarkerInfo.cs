/*
 * Tests one query operator against an HL7 message and collects text ranges to highlight.
 * SetCurrentMessage must come first: it stores the text and mark-all flag and clears earlier
 * markers. SetMarkers then parses the message, seeks each value at a path and stops at the first
 * one the operator accepts. Contains marks every substring or regex hit itself when mark-all is
 * on. Markers accumulate across SetMarkers calls until the next SetCurrentMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
  public struct MarkerInfo
  {
    /// <summary>
    /// StartOffset indexes the message text and Length counts characters; zero marks an empty
    /// value.
    /// </summary>
    public readonly int StartOffset;
    public readonly int Length;

    public MarkerInfo(int start, int length)
    {
      this.StartOffset = start;
      this.Length = length;
    }
  }

  class MessageHighlighter2
  {
    private readonly HL7Parser parser = new HL7Parser();
    private readonly List<MarkerInfo> results = new List<MarkerInfo>();
    private string currentMessage;
    private bool markAll;

    public void SetCurrentMessage(string text, bool markAll)
    {
      currentMessage = text;

      results.Clear();

      this.markAll = markAll;
    }

    /// <summary>
    /// Yields from the live list, so adding markers while an enumeration is running makes it throw.
    /// </summary>
    public IEnumerable<MarkerInfo> Markers
    {
      get
      {
        foreach (var marker in results)
        {
          yield return marker;
        }
      }
    }

    public bool SetMarkers(HL7Path hl7Path, QueryOperation op, string val, Regex regex, bool ignoreCase)
    {
      // A path with no segment and field 0 is rejected.
      if (hl7Path.IsEmpty())
      {
        throw new ArgumentException("hl7Path");
      }

      // The whole-message path "*" is tested against the full text from offset 0 instead of
      // seeking values.
      if (hl7Path == HL7Path.MessagePath)
      {
        // full message match case
        switch (op)
        {
          case QueryOperation.EQUAL:
          case QueryOperation.LIKE:
          case QueryOperation.MATCH:
            return Contains(currentMessage, 0, val, regex, ignoreCase);

          case QueryOperation.NOT_EQUAL:
          case QueryOperation.NOT_LIKE:
          case QueryOperation.NOT_MATCH:
            return !Contains(currentMessage, 0, val, regex, ignoreCase);
          // For the whole message, NULL and NOT_PRESENT are false and NOT_NULL is true.
          case QueryOperation.NULL:
            return false;
          case QueryOperation.NOT_PRESENT:
            return false;
          case QueryOperation.NOT_NULL:
            return true;
          // True when any parsed item has a null Value or parsing throws.
          case QueryOperation.PARSE_ERROR:
            try
            {
              parser.Message = currentMessage;
              return parser.Any(x => x.Value == null);
            }
            catch
            {
              return true;
            }
        }
        // Any other operator on the whole message returns false.
        return false;
      }

      // set the message
      parser.Message = currentMessage;

      bool foundMatch = false;
      bool shouldMark = false;

      // The loop breaks at the first match, so the result is true when any seek result passes.
      foreach (var seekInfo in parser.SeekValues(hl7Path))
      {
        switch (op)
        {
          case QueryOperation.NULL:
            shouldMark = markAll;
            // A segment path is null only when the segment is missing; a field path is null when
            // its segment exists but the value is empty.
            foundMatch = seekInfo.Path.IsSegmentPath
                           ? seekInfo.SeekResult == SeekResult.SegmentNotFound
                           : seekInfo.SeekResult != SeekResult.SegmentNotFound && string.IsNullOrEmpty(seekInfo.Value);
            break;

          case QueryOperation.NOT_NULL:
            shouldMark = markAll;
            foundMatch = seekInfo.Path.IsSegmentPath ? seekInfo.SeekResult == SeekResult.Found : !string.IsNullOrEmpty(seekInfo.Value);
            break;

          case QueryOperation.NOT_PRESENT:
            shouldMark = markAll;
            foundMatch = seekInfo.SeekResult == SeekResult.SegmentNotFound;
            break;

          case QueryOperation.EQUAL:
            // For equality, we assume that all of the value is matched, not just a substring, UNLESS there's a regex present. With regex present, we should do a find, not an equals
            if (regex == null)
            {
              shouldMark = markAll;
              // string.Compare puts null below any string, so a null value equals only a null val.
              foundMatch = string.Compare(seekInfo.Value, val, ignoreCase) == 0;
            }
            else
            {
              // With a regex, Contains adds its own markers when mark-all is on, so shouldMark
              // stays false.
              foundMatch = Contains(seekInfo.Value, seekInfo.StartOffset, val, regex, ignoreCase);
            }
            break;

          case QueryOperation.NOT_EQUAL:
            if (regex == null)
            {
              shouldMark = markAll;
              foundMatch = string.Compare(seekInfo.Value, val, ignoreCase) != 0;
            }
            else
            {
              foundMatch = !Contains(seekInfo.Value, seekInfo.StartOffset, val, regex, ignoreCase);
            }
            break;

          case QueryOperation.LIKE:
          case QueryOperation.MATCH:
            foundMatch = Contains(seekInfo.Value, seekInfo.StartOffset, val, regex, ignoreCase);
            break;

          case QueryOperation.NOT_LIKE:
          case QueryOperation.NOT_MATCH:
            foundMatch = !Contains(seekInfo.Value, seekInfo.StartOffset, val, regex, ignoreCase);
            break;

          // These operators leave shouldMark false, so they report a match but add no marker.
          case QueryOperation.BEGIN_WITH:
            foundMatch = seekInfo.Value != null && seekInfo.Value.StartsWith(val, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            break;

          case QueryOperation.END_WITH:
            foundMatch = seekInfo.Value != null && seekInfo.Value.EndsWith(val, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            break;

          // Comparison is by text, not number: against val "10", the value "9" counts as greater
          // because '9' sorts after '1'.
          case QueryOperation.GREATER_OR_EQUAL:
            foundMatch = string.Compare(seekInfo.Value, val, ignoreCase) >= 0;
            break;

          case QueryOperation.LESS_OR_EQUAL:
            foundMatch = string.Compare(seekInfo.Value, val, ignoreCase) <= 0;
            break;

          case QueryOperation.LESS_THAN:
            foundMatch = string.Compare(seekInfo.Value, val, ignoreCase) < 0;
            break;

          case QueryOperation.GREATER_THAN:
            foundMatch = string.Compare(seekInfo.Value, val, ignoreCase) > 0;
            break;

          // Only lengths count: val "abc" matches any three-character value, and a null value
          // matches only an empty val.
          case QueryOperation.LENGTH_EQUAL:
            foundMatch = seekInfo.Value == null ? val.Length == 0 : seekInfo.Value.Length == val.Length;
            break;

          case QueryOperation.LENGTH_GREATER_THAN:
            foundMatch = seekInfo.Value != null && seekInfo.Value.Length > val.Length;
            break;

          case QueryOperation.LENGTH_LESS_THAN:
            // A null value always counts as shorter, even when val is empty.
            foundMatch = seekInfo.Value == null || seekInfo.Value.Length < val.Length;
            break;

          default:
            throw new Exception(string.Format("Unknown operator: '{0}'!", op));
        }

        // The marker spans the whole value from its offset, with length 0 for a null value.
        if (foundMatch)
        {
          if (shouldMark)
          {
            this.results.Add(new MarkerInfo(seekInfo.StartOffset, seekInfo.Value != null ? seekInfo.Value.Length : 0));
          }
          break;
        }
      }

      return foundMatch;
    }

    /// <summary>
    /// Offsets are shifted by startOffset so markers index the message, not the value.
    /// </summary>
    private bool Contains(string candidate, int startOffset, string query, Regex regex, bool ignoreCase)
    {
      if (!string.IsNullOrEmpty(candidate) && !string.IsNullOrEmpty(query))
      {
        bool foundMatch = false;
        if (regex == null)
        {
          if (markAll)
          {
            int firstMatch = -1;
            // The search restarts one past each hit, so overlapping hits are marked too: "aa" in
            // "aaa" marks offsets 0 and 1.
            while ((firstMatch = candidate.IndexOf(query, firstMatch + 1, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) >= 0)
            {
              foundMatch = true;
              this.results.Add(new MarkerInfo(firstMatch + startOffset, query.Length));
            }

            return foundMatch;
          }

          return candidate.IndexOf(query, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) >= 0;
        }

        if (markAll)
        {
          // With a regex, query only has to be non-empty to reach here; matching uses the regex
          // alone, and ignoreCase is not applied.
          foreach (Match m in regex.Matches(candidate))
          {
            foundMatch = true;
            this.results.Add(new MarkerInfo(m.Index + startOffset, m.Length));
          }

          return foundMatch;
        }

        return regex.IsMatch(candidate);
      }

      // an empty value matches only an empty query
      if (string.IsNullOrEmpty(candidate) && string.IsNullOrEmpty(query))
      {
        // An empty value matched by an empty query is marked with a zero-length marker.
        if (markAll)
        {
          this.results.Add(new MarkerInfo(startOffset, 0));
        }

        return true;
      }

      // Exactly one of value and query is empty, so nothing matches.
      return false;
    }
  }
}
