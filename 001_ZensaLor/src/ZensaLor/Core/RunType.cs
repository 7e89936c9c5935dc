/*
 * Names five run modes, numbered from zero in declared order.
 */
namespace ZensaLor.Core
{
    public enum RunType
    {
        CompileOnly,
        RunOnce,
        Run,
        Next,
        Previous,
    }
}
