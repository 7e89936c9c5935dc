using System;

namespace ZensaLor.Core.Hl7
{
    public class XTN : HL7Node
    {
        public XTN()
        {
        }

        public XTN(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public XTN(HL7Segment segment, int field)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Telephone Number
        /// </summary>
        private ST _telephoneNumber_01;

        /// <summary>
        /// Telecommunication Use Code
        /// </summary>
        private ID _telecommunicationUseCode_02;

        /// <summary>
        /// Telecommunication Equipment Type
        /// </summary>
        private ID _telecommunicationEquipmentType_03;

        /// <summary>
        /// Communication Address
        /// </summary>
        private ST _communicationAddress_04;

        /// <summary>
        /// Country Code
        /// </summary>
        private NM _countryCode_05;

        /// <summary>
        /// Area/City Code
        /// </summary>
        private NM _areaCityCode_06;

        /// <summary>
        /// Local Number
        /// </summary>
        private NM _localNumber_07;

        /// <summary>
        /// Extension
        /// </summary>
        private NM _extension_08;

        /// <summary>
        /// Any Text
        /// </summary>
        private ST _anyText_09;

        /// <summary>
        /// Extension Prefix
        /// </summary>
        private ST _extensionPrefix_10;

        /// <summary>
        /// Speed Dial Code
        /// </summary>
        private ST _speedDialCode_11;

        /// <summary>
        /// Unformatted Telephone Number
        /// </summary>
        private ST _unformattedTelephoneNumber_12;

        /// <summary>
        /// Effective Start Date
        /// </summary>
        private DTM _effectiveStartDate_13;

        /// <summary>
        /// Expiration Date
        /// </summary>
        private DTM _expirationDate_14;

        /// <summary>
        /// Expiration Reason
        /// </summary>
        private CWE _expirationReason_15;

        /// <summary>
        /// Protection Code
        /// </summary>
        private CWE _protectionCode_16;

        /// <summary>
        /// Shared Telecommunication Identifier
        /// </summary>
        private EI _sharedTelecommunicationIdentifier_17;

        /// <summary>
        /// Preference Order
        /// </summary>
        private NM _preferenceOrder_18;

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST TelephoneNumber_01 => this._telephoneNumber_01 ?? (this._telephoneNumber_01 = new ST { Parent = this, Index = 1 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID TelecommunicationUseCode_02 => this._telecommunicationUseCode_02 ?? (this._telecommunicationUseCode_02 = new ID { Parent = this, Index = 2 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID TelecommunicationEquipmentType_03 => this._telecommunicationEquipmentType_03 ?? (this._telecommunicationEquipmentType_03 = new ID { Parent = this, Index = 3 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST CommunicationAddress_04 => this._communicationAddress_04 ?? (this._communicationAddress_04 = new ST { Parent = this, Index = 4 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public NM CountryCode_05 => this._countryCode_05 ?? (this._countryCode_05 = new NM { Parent = this, Index = 5 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public NM AreaCityCode_06 => this._areaCityCode_06 ?? (this._areaCityCode_06 = new NM { Parent = this, Index = 6 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public NM LocalNumber_07 => this._localNumber_07 ?? (this._localNumber_07 = new NM { Parent = this, Index = 7 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public NM Extension_08 => this._extension_08 ?? (this._extension_08 = new NM { Parent = this, Index = 8 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST AnyText_09 => this._anyText_09 ?? (this._anyText_09 = new ST { Parent = this, Index = 9 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST ExtensionPrefix_10 => this._extensionPrefix_10 ?? (this._extensionPrefix_10 = new ST { Parent = this, Index = 10 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST SpeedDialCode_11 => this._speedDialCode_11 ?? (this._speedDialCode_11 = new ST { Parent = this, Index = 11 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST UnformattedTelephoneNumber_12 => this._unformattedTelephoneNumber_12 ?? (this._unformattedTelephoneNumber_12 = new ST { Parent = this, Index = 12 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public DTM EffectiveStartDate_13 => this._effectiveStartDate_13 ?? (this._effectiveStartDate_13 = new DTM { Parent = this, Index = 13 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public DTM ExpirationDate_14 => this._expirationDate_14 ?? (this._expirationDate_14 = new DTM { Parent = this, Index = 14 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE ExpirationReason_15 => this._expirationReason_15 ?? (this._expirationReason_15 = new CWE { Parent = this, Index = 15 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE ProtectionCode_16 => this._protectionCode_16 ?? (this._protectionCode_16 = new CWE { Parent = this, Index = 16 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public EI SharedTelecommunicationIdentifier_17 => this._sharedTelecommunicationIdentifier_17 ?? (this._sharedTelecommunicationIdentifier_17 = new EI { Parent = this, Index = 17 });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public NM PreferenceOrder_18 => this._preferenceOrder_18 ?? (this._preferenceOrder_18 = new NM { Parent = this, Index = 18 });
    }
}
