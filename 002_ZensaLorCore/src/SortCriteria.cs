/*
 * Describes one key for ordering HL7 messages, which is either a field path or a message property,
 * plus a direction. Each static preset builds a new list on every read, so changes to a returned
 * list never reach later reads. Preset entries leave SortType at HL7Path, its default zero value,
 * and Descending false.
 */
using System.Collections.Generic;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    public class SortCriteria
    {
        public SortCriteria.MessageSortType SortType { get; set; }
        public HL7Path Path { get; set; }
        public bool Descending { get; set; }

        /// <summary>
        /// Three keys in list order: MSH-7, then MSH-13, then MSH-10.
        /// </summary>
        public static IList<SortCriteria> Default
        {
            get
            {
                return new List<SortCriteria>
                {
                    new SortCriteria
                    {
                        Path = new HL7Path("MSH", 1, 7, 1, 1, 1)
                    },
                    new SortCriteria
                    {
                        Path = new HL7Path("MSH", 1, 13, 1, 1, 1)
                    },
                    new SortCriteria
                    {
                        Path = new HL7Path("MSH", 1, 10, 1, 1, 1)
                    }
                };
            }
        }

        public static IList<SortCriteria> ControlIdMsh10
        {
            get
            {
                return new List<SortCriteria>
                {
                    new SortCriteria
                    {
                        Path = new HL7Path("MSH", 1, 10, 1, 1, 1)
                    }
                };
            }
        }

        public static IList<SortCriteria> SequenceNumberMsh13
        {
            get
            {
                return new List<SortCriteria>
                {
                    new SortCriteria
                    {
                        Path = new HL7Path("MSH", 1, 13, 1, 1, 1)
                    }
                };
            }
        }

        /// <summary>
        /// A non-empty Path takes precedence over SortType, so a preset prints its path then ASC,
        /// while an empty path with MessageSize and Descending set gives "MessageSize DESC".
        /// </summary>
        public override string ToString()
        {
            if (!this.Path.IsEmpty())
                return string.Format("{0} {1}", (object)this.Path, Descending ? (object)"DESC" : (object)"ASC");
            return string.Format("{0} {1}", (object)this.SortType, Descending ? (object)"DESC" : (object)"ASC");
        }

        /// <summary>
        /// Ascending aliases MessageOffset, so both equal 2 and ToString may print either name for
        /// that value; Descending follows MessageOffset and is 3.
        /// </summary>
        public enum MessageSortType
        {
            HL7Path,
            MessageSize,
            MessageOffset,
            /// <summary>The messages in the reverse of their order in their files.</summary>
            Descending,
            /// <summary>The messages in their order in their files (the app's sort editor's name).</summary>
            Ascending = MessageOffset,
        }
    }
}
