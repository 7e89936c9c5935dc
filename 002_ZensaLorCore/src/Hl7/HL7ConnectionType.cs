using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Flags representing the escape characters to look for.
    /// </summary>
    [Flags]
    public enum EncodingCharacterType
    {
        None = 0,
        Escape = 1,
        Truncation = 2,
        SubComponent = 4,
        Component = 8,
        Repeat = 16,
        Field = 32,
        AllButFieldAndRepeat = Escape | Truncation | SubComponent | Component,
        AllButField = AllButFieldAndRepeat | Repeat,
        All = AllButField | Field
    }

    /// <summary>
    /// The batch mode for the inbound / outbound messages
    /// </summary>
    public enum BatchMode
    {
        Legacy,
        Do_Not_Split_Messages_In_Batch,
        Split_Messages_In_Batch,
        Auto
    }

    /// <summary>
    /// The expected client cardinality
    /// </summary>
    public enum ClientCardinalityMode
    {
        ///
        /// Do not restrict the number of connections - break connect for subsequent connections
        /// 
        Multiple,

        ///
        /// Restrict Client connections to 1 (one) when already connected
        /// 
        Single,
        /// <summary>
        /// Don't listen for any new connections when one client is already connected.
        /// </summary>
        SingleDontListen,
        /// <summary>
        /// Close the existing connection when a new conneciton is accepted.  Normally
        /// used with a one-connection mode to ensure the client closes any existing
        /// connection hanging around.
        /// </summary>
        SingleCloseExisting,
    }
}
