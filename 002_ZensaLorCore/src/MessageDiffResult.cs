/*
 * Holds the outcome of comparing two messages under one key: both sides as MessageInfo, a list of
 * change events, and an exception slot that only code in the same assembly can set. The two
 * messages are fixed at construction.
 */
using ZensaLor.Core.Hl7;
using System;
using System.Collections.Generic;

namespace ZensaLor.Core
{
    public class MessageDiffResult
    {
        private readonly string key;
        private MessageInfo m_message1;
        private MessageInfo m_message2;

        private Exception m_error;

        private readonly List<ChangeEvent> m_eventsList;

        public MessageDiffResult(string key, MessageInfo message1, MessageInfo message2)
        {
            this.key = key;
            Message1 = message1;
            Message2 = message2;
            m_eventsList = new List<ChangeEvent>();
        }

        public string Key
        {
            get { return key; }
        }

        public MessageInfo Message1
        {
            get { return m_message1; }
            private set { m_message1 = value; }
        }


        public MessageInfo Message2
        {
            get { return m_message2; }
            private set { m_message2 = value; }
        }

        public Exception Error
        {
            get { return m_error; }
            internal set { m_error = value; }
        }

        /// <summary>
        /// Returns the list itself rather than a copy, so callers add to and read the same
        /// instance; it is created in the constructor and is never null.
        /// </summary>
        public List<ChangeEvent> Differences
        {
            get { return m_eventsList; }
        }
    }
}
