/*
 * Holds one timeline entry: a timestamp with a message index, a count and an hourly message rate.
 */
using System;

namespace ZensaLor.Views.Timeline
{
    public class Record
    {
        private DateTime dateTime;

        public Record(DateTime dateTime)
        {
            this.DateTime = dateTime;
        }

        public DateTime DateTime
        {
            get
            {
                return this.dateTime;
            }
            set
            {
                this.dateTime = value;
            }
        }

        /// <summary>
        /// Only code in this assembly can set it; other callers can only read it.
        /// </summary>
        public int MessageIndex { get; internal set; }
        public int Count { get; set; }
        public int MessagesPerHour { get; set; }
    }
}
