/*
 * Pairs a code with readable text and offers a shared fallback instance.
 */
namespace ZensaLor.Core
{
    public class ProcedureCode
    {
        /// <summary>
        /// One instance is shared by every reader, with an empty Code and a Description that labels
        /// it as system-generated.
        /// </summary>
        public static readonly ProcedureCode Default = new ProcedureCode
                                                           {
                                                               Code = "",
                                                               Description = "(System-generated code)"
                                                           };
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
