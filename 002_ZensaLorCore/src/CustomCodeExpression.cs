/*
 * Evaluate returns null for any resolver and never reads it.
 */
namespace ZensaLor.Core
{
  using Hl7;

  public class CustomCodeExpression : HL7ExpressionBase
  {
    public override string Evaluate(HL7PathResolver resolver)
    {
      return null;
    }
  }
}
