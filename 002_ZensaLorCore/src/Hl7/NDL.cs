namespace ZensaLor.Core.Hl7
{
    public class NDL : HL7Node
    {
        private CNN _name_01;
        private DTM _startDateTime_02;
        private DTM _endDateTime_03;
        private IS _pointOfCare_04;
        private IS _room_05;
        private IS _bed_06;
        private HD _facility_07;
        private IS _locationStatus_08;
        private IS _patientLocationType_09;
        private IS _building_10;
        private IS _floor_11;

        /// <summary>
        /// NDL.1: Name
        /// </summary>
        public CNN Name_01 => _name_01 ?? (_name_01 = new CNN { Parent = this, Id = 1 });

        /// <summary>
        /// NDL.2: Start Date/Time
        /// </summary>
        public DTM StartDateTime_02 => _startDateTime_02 ?? (_startDateTime_02 = new DTM { Parent = this, Id = 2 });

        /// <summary>
        /// NDL.3: End Date/Time
        /// </summary>
        public DTM EndDateTime_03 => _endDateTime_03 ?? (_endDateTime_03 = new DTM { Parent = this, Id = 3 });

        /// <summary>
        /// NDL.4: Point of Care
        /// </summary>
        public IS PointOfCare_04 => _pointOfCare_04 ?? (_pointOfCare_04 = new IS { Parent = this, Id = 4 });

        /// <summary>
        /// NDL.5: Room
        /// </summary>
        public IS Room_05 => _room_05 ?? (_room_05 = new IS { Parent = this, Id = 5 });

        /// <summary>
        /// NDL.6: Bed
        /// </summary>
        public IS Bed_06 => _bed_06 ?? (_bed_06 = new IS { Parent = this, Id = 6 });

        /// <summary>
        /// NDL.7: Facility
        /// </summary>
        public HD Facility_07 => _facility_07 ?? (_facility_07 = new HD { Parent = this, Id = 7 });

        /// <summary>
        /// NDL.8: Location Status
        /// </summary>
        public IS LocationStatus_08 => _locationStatus_08 ?? (_locationStatus_08 = new IS { Parent = this, Id = 8 });

        /// <summary>
        /// NDL.9: Patient Location Type
        /// </summary>
        public IS PatientLocationType_09 => _patientLocationType_09 ?? (_patientLocationType_09 = new IS { Parent = this, Id = 9 });

        /// <summary>
        /// NDL.10: Building
        /// </summary>
        public IS Building_10 => _building_10 ?? (_building_10 = new IS { Parent = this, Id = 10 });

        /// <summary>
        /// NDL.11: Floor
        /// </summary>
        public IS Floor_11 => _floor_11 ?? (_floor_11 = new IS { Parent = this, Id = 11 });

        public XCN ToXcn()
        {
            return Convert<XCN>(this);
        }
    }
}
