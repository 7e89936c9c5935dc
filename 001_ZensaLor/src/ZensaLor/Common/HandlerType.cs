/*
 * Lists handler kinds; Synchronous shares Publisher's underlying value, so they compare equal.
 */
namespace ZensaLor.Common
{
    public enum HandlerType
    {
        UserInterface,
        UserInterfaceAsync,
        Background,
        Publisher,
        Synchronous = Publisher
    }
}
