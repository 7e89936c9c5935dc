namespace ZensaLor.Core.Hl7
{
    public class OCD : HL7Node
    {
        private CNE _occurrenceCode_01;
        private DT _occurrenceDate_02;

        /// <summary>
        /// OCD.1: Occurrence Code
        /// </summary>
        public CNE OccurrenceCode_01 => _occurrenceCode_01 ?? (_occurrenceCode_01 = new CNE { Parent = this, Id = 1 });

        /// <summary>
        /// OCD.2: Occurrence Date
        /// </summary>
        public DT OccurrenceDate_02 => _occurrenceDate_02 ?? (_occurrenceDate_02 = new DT { Parent = this, Id = 2 });
    }
}
