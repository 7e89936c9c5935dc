namespace ZensaLor.Core.Hl7
{
    public class JCC : HL7Node
    {
        private IS _jobCode_01;
        private IS _jobClass_02;
        private TX _jobDescriptionText_03;

        /// <summary>
        /// JC.1: Job Code
        /// </summary>
        public IS JobCode_01 => _jobCode_01 ?? (_jobCode_01 = new IS { Parent = this, Id = 1 });

        /// <summary>
        /// JC.2: Job Class
        /// </summary>
        public IS JobClass_02 => _jobClass_02 ?? (_jobClass_02 = new IS { Parent = this, Id = 2 });

        /// <summary>
        /// JC.3: Job Description Text
        /// </summary>
        public TX JobDescriptionText_03 => _jobDescriptionText_03 ?? (_jobDescriptionText_03 = new TX { Parent = this, Id = 3 });
    }
}
