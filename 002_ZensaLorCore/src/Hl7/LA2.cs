namespace ZensaLor.Core.Hl7
{
    public class LA2 : HL7Node
    {
        private IS _pointOfCare_01;
        private IS _room_02;
        private IS _bed_03;
        private HD _facility_04;
        private IS _locationStatus_05;
        private IS _patientLocationType_06;
        private IS _building_07;
        private IS _floor_08;
        private ST _streetAddress_09;
        private ST _otherDesignation_10;
        private ST _city_11;
        private ST _stateOrProvince_12;
        private ST _zipOrPostalCode_13;
        private ID _country_14;
        private ID _addressType_15;
        private ST _otherGeographicDesignation_16;

        /// <summary>
        /// LA2.1: Point of Care
        /// </summary>
        public IS PointOfCare_01 => _pointOfCare_01 ?? (_pointOfCare_01 = new IS { Parent = this, Id = 1 });

        /// <summary>
        /// LA2.2: Room
        /// </summary>
        public IS Room_02 => _room_02 ?? (_room_02 = new IS { Parent = this, Id = 2 });

        /// <summary>
        /// LA2.3: Bed
        /// </summary>
        public IS Bed_03 => _bed_03 ?? (_bed_03 = new IS { Parent = this, Id = 3 });

        /// <summary>
        /// LA2.4: Facility
        /// </summary>
        public HD Facility_04 => _facility_04 ?? (_facility_04 = new HD { Parent = this, Id = 4 });

        /// <summary>
        /// LA2.5: Location Status
        /// </summary>
        public IS LocationStatus_05 => _locationStatus_05 ?? (_locationStatus_05 = new IS { Parent = this, Id = 5 });

        /// <summary>
        /// LA2.6: Patient Location Type
        /// </summary>
        public IS PatientLocationType_06 => _patientLocationType_06 ?? (_patientLocationType_06 = new IS { Parent = this, Id = 6 });

        /// <summary>
        /// LA2.7: Building
        /// </summary>
        public IS Building_07 => _building_07 ?? (_building_07 = new IS { Parent = this, Id = 7 });

        /// <summary>
        /// LA2.8: Floor
        /// </summary>
        public IS Floor_08 => _floor_08 ?? (_floor_08 = new IS { Parent = this, Id = 8 });

        /// <summary>
        /// LA2.9: Street Address
        /// </summary>
        public ST StreetAddress_09 => _streetAddress_09 ?? (_streetAddress_09 = new ST { Parent = this, Id = 9 });

        /// <summary>
        /// LA2.10: Other Designation
        /// </summary>
        public ST OtherDesignation_10 => _otherDesignation_10 ?? (_otherDesignation_10 = new ST { Parent = this, Id = 10 });

        /// <summary>
        /// LA2.11: City
        /// </summary>
        public ST City_11 => _city_11 ?? (_city_11 = new ST { Parent = this, Id = 11 });

        /// <summary>
        /// LA2.12: State or Province
        /// </summary>
        public ST StateOrProvince_12 => _stateOrProvince_12 ?? (_stateOrProvince_12 = new ST { Parent = this, Id = 12 });

        /// <summary>
        /// LA2.13: Zip or Postal Code
        /// </summary>
        public ST ZipOrPostalCode_13 => _zipOrPostalCode_13 ?? (_zipOrPostalCode_13 = new ST { Parent = this, Id = 13 });

        /// <summary>
        /// LA2.14: Country
        /// </summary>
        public ID Country_14 => _country_14 ?? (_country_14 = new ID { Parent = this, Id = 14 });

        /// <summary>
        /// LA2.15: Address Type
        /// </summary>
        public ID AddressType_15 => _addressType_15 ?? (_addressType_15 = new ID { Parent = this, Id = 15 });

        /// <summary>
        /// LA2.16: Other Geographic Designation
        /// </summary>
        public ST OtherGeographicDesignation_16 => _otherGeographicDesignation_16 ?? (_otherGeographicDesignation_16 = new ST { Parent = this, Id = 16 });
    }
}
