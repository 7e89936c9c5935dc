namespace ZensaLor.Core
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Expressions;
  using Hl7;

  public class HL7PathResolverException : Exception
  {
    public HL7PathResolverException(string message) : base(message)
    {
    }
  }

  /// <summary>
  /// This class is in charge of resolving HL7 paths, with the extended 'next branch' behavior that is required
  /// for dealing with potentially unknown data in HL7 messages. 
  /// 
  /// When SegmentRepeat is set, the resolver will increment the segment repeat value by one for each pass/call of
  /// Next(), and continue incrementing until the value can be found.
  /// 
  /// When FieldRepeat is set, the resolver will increment the field repeat by one for each pass/call of Next(), 
  /// and continue incrementing until the value can be found.   
  /// </summary>
  public class HL7PathResolver : IPathResolver
  {
    public event ResolvePathDelegate ResolvingPath;

    private readonly HashSet<HL7Path> segmentsNotFoundCache = new HashSet<HL7Path>();
    bool fieldsExhausted;
    bool segmentsExhausted;
    int segmentRepeat;
    int fieldRepeat;
    private IPathResolver resolver;

    /// <summary>
    /// Indexer property to make the equality assertions in the Unit Tests a bit easier to read.  
    /// </summary>
    public string this[HL7Path path]
    {
      get
      {
        string result;
        TryGet(path, out result);
        return result;
      }
    }

    public int SegmentRepeat
    {
      get
      {
        return segmentRepeat;
      }

      set
      {
        segmentRepeat = value;
      }
    }

    public int FieldRepeat
    {
      get
      {
        return fieldRepeat;
      }

      set
      {
        this.fieldRepeat = value;
      }
    }

    public HL7PathResolver()
    {
      FieldRepeat = 1;
      SegmentRepeat = 1;
    }

    public void Reset()
    {
      this.fieldsExhausted = false;
      this.segmentsExhausted = false;
      this.FieldRepeat = 1;
      this.SegmentRepeat = 1;
      this.segmentsNotFoundCache.Clear();
    }

    public bool Next()
    {
      if (fieldsExhausted)
      {
        this.FieldRepeat = this.FieldRepeat + 1;
      }
      else if (segmentsExhausted)
      {
        this.SegmentRepeat = this.SegmentRepeat + 1;
        this.FieldRepeat = 1;
      }
      else
      {
        Reset();
        return false;
      }

      return true;
    }

    /// <summary>
    /// This method returns true if the expression is true on ANY of the segments/repeats!
    /// </summary>
    public bool EvaluateBooleanExpression(IExpressionEvaluator evaluator)
    {
      bool matched;

      Reset();

      do
      {
        matched = (bool)evaluator.Evaluate(this);
      }
      while (!matched && Next());

      return matched;
    }

    public SeekResult TryGet(HL7Path path, out string val)
    {
      if (Resolver == null)
      {
        throw new InvalidOperationException("The resolver property is not set!");
      }

      // before we get started, look up those path directly, and return
      // if the conditions apply. this is especially important when the caller 
      // passes a specific value for either the segment or the path repeat,
      // as these are the two variables the next-branch operation modifies.
      if (path.SegmentRepeat > 0 && path.Repeat > 0)
      {
        if (this.ResolvingPath != null) this.ResolvingPath(this, path);

        var result = Resolver.TryGet(path, out val);
        val = val ?? string.Empty;
        return result;
      }

      if (segmentsNotFoundCache.Contains(path))
      {
        val = string.Empty;
        return SeekResult.SegmentNotFound;
      }

      var evalSegmentRepeat = path.SegmentRepeat;

      if (path.SegmentRepeat <= 0)
      {
        if (this.SegmentRepeat <= 0)
        {
          throw new InvalidOperationException("When no segment repeat is specified in the HL7 path, Next branch behavior is utilized. In this resolver instance, SegmentRepeat must be set to something other than zero!");
        }

        evalSegmentRepeat = this.SegmentRepeat;
      }

      var evalRepeat = path.Repeat;

      if (path.Repeat <= 0)
      {
        if (path.Repeat < 0 || path.Component > 0)
        {
          if (this.FieldRepeat <= 0)
          {
            throw new InvalidOperationException("When no repeat is specified in the HL7 path, Next branch behavior is utilized. In this resolver instance, FieldRepeat must be set to something other than zero!");
          }

          evalRepeat = this.FieldRepeat;
        }
      }

      var actualPath = new HL7Path(path.Segment, evalSegmentRepeat, path.Field, evalRepeat, path.Component, path.Subcomponent);

      if (this.ResolvingPath != null) this.ResolvingPath(this, actualPath);

      var seekResult = Resolver.TryGet(actualPath, out val);
      val = val ?? string.Empty;

      fieldsExhausted = false;
      segmentsExhausted = false;

      if (seekResult == SeekResult.SegmentNotFound || (seekResult == SeekResult.NotFound && path.SegmentRepeat > 0))
      {
        segmentsNotFoundCache.Add(path);
      }
      else if (seekResult == SeekResult.Found)
      {
        fieldsExhausted = path.Repeat <= 0 && evalRepeat > 0;
        segmentsExhausted = path.SegmentRepeat <= 0;
      }
      else if (seekResult == SeekResult.NotFound)
      {
        segmentsExhausted = path.SegmentRepeat <= 0;
      }

      return seekResult;
    }

    public IPathResolver Resolver
    {
      get { return resolver; }
      set { resolver = value; }
    }
  }
}

namespace ZensaLor.Core.Hl7
{
  using System;
  using System.ComponentModel;
  using System.Globalization;
  using System.Text;

  /// <summary>
  /// The address of a segment, field, repeat, component or subcomponent in an HL7 message, written as
  /// <c>PID[2]-5[3].1.2</c>: segment, segment repeat, field, field repeat, component and subcomponent.
  /// A repeat left out is 1; a part left out (or 0) addresses the whole of the level above it.
  /// </summary>
  [Serializable]
  [TypeConverter(typeof(HL7PathConverter))]
  public struct HL7Path : IEquatable<HL7Path>, IComparable<HL7Path>, IComparable
  {
    /// <summary>The pseudo segment that stands for the header of a message, whichever it is (MSH, BHS, FHS).</summary>
    public const string HeaderSegment = "HDR";

    private const string MessageSegment = "*";

    public static readonly HL7Path Empty = default(HL7Path);
    public static readonly HL7Path MessagePath = new HL7Path(MessageSegment, 0);
    public static readonly HL7Path MessageHeaderPath = new HL7Path("MSH", 1);
    public static readonly HL7Path FieldSeparatorPath = new HL7Path("MSH", 1, 1, 1, 1, 1);
    public static readonly HL7Path EncodingCharacterPath = new HL7Path("MSH", 1, 2, 1, 1, 1);
    public static readonly HL7Path MessageDateTimePath = new HL7Path("MSH", 1, 7, 1, 1, 1);
    public static readonly HL7Path TriggerEventPath = new HL7Path("MSH", 1, 9, 1, 2, 1);

    private string segment;
    private int segmentRepeat;
    private int field;
    private int repeat;
    private int component;
    private int subcomponent;

    public HL7Path(string segment, int segmentRepeat, int field = 0, int repeat = 0, int component = 0, int subcomponent = 0)
    {
      this.segment = segment;
      this.segmentRepeat = segmentRepeat;
      this.field = field;
      this.repeat = repeat;
      this.component = component;
      this.subcomponent = subcomponent;
    }

    /// <summary>Parses a path such as <c>PID-5[2].1.2</c>; other text is taken as the name of a segment.</summary>
    public HL7Path(string path)
    {
      if (!TryParse(path, out this))
      {
        this = new HL7Path(path, 1);
      }
    }

    public string Segment { get { return segment; } set { segment = value; } }

    public int SegmentRepeat { get { return segmentRepeat; } set { segmentRepeat = value; } }

    public int Field { get { return field; } set { field = value; } }

    public int Repeat { get { return repeat; } set { repeat = value; } }

    public int Component { get { return component; } set { component = value; } }

    public int Subcomponent { get { return subcomponent; } set { subcomponent = value; } }

    /// <summary>The path of the segment alone.</summary>
    public HL7Path SegmentPath => new HL7Path(segment, segmentRepeat);

    public bool IsSegmentPath => field == 0 && !string.IsNullOrEmpty(segment) && segment != MessageSegment;

    public bool IsFieldPath => field > 0 && component == 0 && subcomponent == 0;

    /// <summary>True when the path addresses one value: a subcomponent of one repeat.</summary>
    public bool IsValuePath => field > 0 && repeat > 0 && component > 0 && subcomponent > 0;

    /// <summary>True when the path names no segment (e.g. <c>5.1</c>): it is relative to a segment given elsewhere.</summary>
    public bool IsRelativePath => string.IsNullOrEmpty(segment) && field > 0;

    public bool IsEmpty()
    {
      return string.IsNullOrEmpty(segment) && field == 0;
    }

    public static bool TryParse(string text, out HL7Path path)
    {
      path = Empty;
      if (string.IsNullOrWhiteSpace(text))
      {
        return false;
      }

      string s = text.Trim();
      if (s == MessageSegment)
      {
        path = MessagePath;
        return true;
      }

      int i = 0;
      while (i < s.Length && char.IsLetterOrDigit(s[i]) && (i == 0 ? char.IsLetter(s[i]) : true))
      {
        i++;
      }

      if (i > 0 && (i < 2 || i > 4))
      {
        return false;
      }

      var result = new HL7Path(i == 0 ? null : s.Substring(0, i).ToUpperInvariant(), i == 0 ? 0 : 1);
      if (i > 0 && !ReadIndex(s, ref i, ref result.segmentRepeat))
      {
        return false;
      }

      if (i < s.Length)
      {
        if (i > 0 || s[0] == '-' || s[0] == '.')
        {
          if (s[i] != '-' && s[i] != '.' && s[i] != ':')
          {
            return false;
          }

          i++;
        }

        result.repeat = 1;
        if (!ReadNumber(s, ref i, out result.field) || !ReadIndex(s, ref i, ref result.repeat))
        {
          return false;
        }

        if (!ReadPart(s, ref i, out result.component) || !ReadPart(s, ref i, out result.subcomponent) || i < s.Length)
        {
          return false;
        }
      }

      path = result;
      return true;
    }

    private static bool ReadNumber(string s, ref int i, out int value)
    {
      int start = i;
      while (i < s.Length && char.IsDigit(s[i]))
      {
        i++;
      }

      value = 0;
      return i > start && int.TryParse(s.Substring(start, i - start), NumberStyles.None, CultureInfo.InvariantCulture, out value);
    }

    private static bool ReadPart(string s, ref int i, out int value)
    {
      value = 0;
      if (i >= s.Length)
      {
        return true;
      }

      if (s[i] != '.')
      {
        return false;
      }

      i++;
      return ReadNumber(s, ref i, out value);
    }

    private static bool ReadIndex(string s, ref int i, ref int value)
    {
      if (i >= s.Length || s[i] != '[')
      {
        return true;
      }

      i++;
      return ReadNumber(s, ref i, out value) && i < s.Length && s[i++] == ']';
    }

    /// <summary>The path as text; a repeat is shown when it is not 1.</summary>
    public override string ToString()
    {
      return Format(segmentRepeat != 1, repeat != 1);
    }

    /// <summary>The path as text, with or without the segment repeat and the field repeat.</summary>
    public string ToString(bool includeSegmentRepeat, bool includeRepeat)
    {
      return Format(includeSegmentRepeat, includeRepeat);
    }

    private string Format(bool includeSegmentRepeat, bool includeRepeat)
    {
      if (segment == MessageSegment)
      {
        return MessageSegment;
      }

      var sb = new StringBuilder(segment);
      if (includeSegmentRepeat && !string.IsNullOrEmpty(segment))
      {
        sb.Append('[').Append(segmentRepeat).Append(']');
      }

      if (field > 0)
      {
        sb.Append(sb.Length > 0 ? "-" : string.Empty).Append(field);
        if (includeRepeat)
        {
          sb.Append('[').Append(repeat).Append(']');
        }

        if (component > 0)
        {
          sb.Append('.').Append(component);
          if (subcomponent > 0)
          {
            sb.Append('.').Append(subcomponent);
          }
        }
      }

      return sb.ToString();
    }

    public bool Equals(HL7Path other)
    {
      return string.Equals(segment, other.segment, StringComparison.OrdinalIgnoreCase) && segmentRepeat == other.segmentRepeat
        && field == other.field && repeat == other.repeat && component == other.component && subcomponent == other.subcomponent;
    }

    public override bool Equals(object obj)
    {
      return obj is HL7Path && Equals((HL7Path)obj);
    }

    public override int GetHashCode()
    {
      int hash = segment == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(segment);
      return ((((hash * 31 + segmentRepeat) * 31 + field) * 31 + repeat) * 31 + component) * 31 + subcomponent;
    }

    /// <summary>Orders paths by segment name, then by each position in turn.</summary>
    public int CompareTo(HL7Path other)
    {
      int result = string.Compare(segment, other.segment, StringComparison.OrdinalIgnoreCase);
      if (result == 0) result = segmentRepeat.CompareTo(other.segmentRepeat);
      if (result == 0) result = field.CompareTo(other.field);
      if (result == 0) result = repeat.CompareTo(other.repeat);
      if (result == 0) result = component.CompareTo(other.component);
      return result != 0 ? result : subcomponent.CompareTo(other.subcomponent);
    }

    int IComparable.CompareTo(object obj)
    {
      return CompareTo((HL7Path)obj);
    }

    public static bool operator ==(HL7Path left, HL7Path right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(HL7Path left, HL7Path right)
    {
      return !left.Equals(right);
    }
  }

  /// <summary>
  /// Reads a path from its text (as resources and designers hold it) and writes it back.
  /// </summary>
  public class HL7PathConverter : TypeConverter
  {
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      return value is string text ? new HL7Path(text) : base.ConvertFrom(context, culture, value);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      return destinationType == typeof(string) && value is HL7Path ? value.ToString() : base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
