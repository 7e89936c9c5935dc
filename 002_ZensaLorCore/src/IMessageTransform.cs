/*
 * Named transform that receives message text on load and returns text.
 */
namespace ZensaLor.Core
{
    public interface IMessageTransform
    {
        string Name { get; }
        string OnMessageLoad(string message);
    }
}
