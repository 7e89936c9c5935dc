/*
 * Keeps a private expression list and its own HL7PathResolver. Nothing in this class adds to the
 * list, and ExecuteTransforms loops over it with an empty body, so the message is not changed.
 */
namespace ZensaLor.Core
{
  using System.Collections.Generic;
  using Hl7;

  public class HL7ExpressionEvaluator
  {
    private readonly List<IHL7Expression> expressions = new List<IHL7Expression>();
    private readonly IPathResolver pathResolver = new HL7PathResolver();

    public void ExecuteTransforms(HL7Message message)
    {
      foreach (var expression in this.expressions)
      {
      }
    }
  }
}
