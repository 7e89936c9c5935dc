/*
 * Provides messages as an enumerable sequence through GetEnumerator.
 */
using System.Collections.Generic;

namespace ZensaLor.Core
{
    public interface IMessageReader
    {
        IEnumerable<IMessage> GetEnumerator();
    }
}
