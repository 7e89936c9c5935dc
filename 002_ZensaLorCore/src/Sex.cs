/*
 * Any is zero, so an unset Sex value means Any.
 */
namespace ZensaLor.Core
{
    public enum Sex
    {
        Any,
        Male,
        Female
    }
}
