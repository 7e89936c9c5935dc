/*
 * Named, keyed expression with a path, evaluated against an HL7PathResolver to produce a string.
 */
using System;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    public interface IHL7Expression
    {
        HL7Path Path { get; set; }
        Guid Key { get; set; }
        String Name { get; set; }
        String Description { get; set; }
        String Expression { get; set; }
        String Evaluate(HL7PathResolver resolver);                
    }
}
