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
        fieldsExhausted = path.Repeat <= 0;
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
