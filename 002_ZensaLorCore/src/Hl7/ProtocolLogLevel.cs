/*
 * Aliases share values: UnwrappedMessage is Debug (1) and RawNetworkData is Full (2).
 */
namespace ZensaLor.Core.Hl7
{
    public enum ProtocolLogLevel
    {
        None,
        Debug,
        Full,
        UnwrappedMessage = Debug,
        RawNetworkData = Full
    }
}
