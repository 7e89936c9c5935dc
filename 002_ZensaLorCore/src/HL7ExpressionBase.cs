/*
 * Base for HL7 expressions: path, key, name, description and expression text are plain settable
 * fields, and subclasses supply Evaluate.
 */
namespace ZensaLor.Core
{
  using System;
  using ZensaLor.Core.Hl7;

  public abstract class HL7ExpressionBase : IHL7Expression
  {
    private HL7Path hL7Path;
    private Guid key;
    private string name;
    private string description;
    private string expression;

    /// <summary>
    /// The resolver's repeat counters and Next state decide which repeat a path without explicit
    /// repeats reads.
    /// </summary>
    public abstract string Evaluate(HL7PathResolver message);


    public HL7Path Path
    {
      get { return hL7Path; }
      set { hL7Path = value; }
    }

    public Guid Key
    {
      get { return key; }
      set { key = value; }
    }

    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    public string Expression
    {
      get { return expression; }
      set { expression = value; }
    }
  }
}
