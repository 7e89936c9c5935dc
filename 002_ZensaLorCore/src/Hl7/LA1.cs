namespace ZensaLor.Core.Hl7
{
    public class LA1 : HL7Node
    {
        private IS _pointOfCare_01;
        private IS _room_02;
        private IS _bed_03;
        private HD _facility_04;
        private IS _locationStatus_05;
        private IS _patientLocationType_06;
        private IS _building_07;
        private IS _floor_08;
        private AD _address_09;

        /// <summary>
        /// LA1.1: Point of Care
        /// </summary>
        public IS PointOfCare_01 => _pointOfCare_01 ?? (_pointOfCare_01 = new IS { Parent = this, Id = 1 });

        /// <summary>
        /// LA1.2: Room
        /// </summary>
        public IS Room_02 => _room_02 ?? (_room_02 = new IS { Parent = this, Id = 2 });

        /// <summary>
        /// LA1.3: Bed
        /// </summary>
        public IS Bed_03 => _bed_03 ?? (_bed_03 = new IS { Parent = this, Id = 3 });

        /// <summary>
        /// LA1.4: Facility
        /// </summary>
        public HD Facility_04 => _facility_04 ?? (_facility_04 = new HD { Parent = this, Id = 4 });

        /// <summary>
        /// LA1.5: Location Status
        /// </summary>
        public IS LocationStatus_05 => _locationStatus_05 ?? (_locationStatus_05 = new IS { Parent = this, Id = 5 });

        /// <summary>
        /// LA1.6: Patient Location Type
        /// </summary>
        public IS PatientLocationType_06 => _patientLocationType_06 ?? (_patientLocationType_06 = new IS { Parent = this, Id = 6 });

        /// <summary>
        /// LA1.7: Building
        /// </summary>
        public IS Building_07 => _building_07 ?? (_building_07 = new IS { Parent = this, Id = 7 });

        /// <summary>
        /// LA1.8: Floor
        /// </summary>
        public IS Floor_08 => _floor_08 ?? (_floor_08 = new IS { Parent = this, Id = 8 });

        /// <summary>
        /// LA1.9: Address
        /// </summary>
        public AD Address_09 => _address_09 ?? (_address_09 = new AD { Parent = this, Id = 9 });
    }
}
