/*
 * Represents a node with eleven child components at positions 1 to 11, built the same lazy way as
 * the other types in this namespace. A getter creates its child on first read, sets this CNN as
 * Parent and its slot as Position, and returns the cached child afterwards. Slots mix three child
 * types, ST, IS and ID, and positions 9 to 11 form a group whose property names share the
 * AssigningAuthority prefix. CNN declares no constructors, so only the implicit parameterless one
 * is available.
 */
namespace ZensaLor.Core.Hl7
{
    public class CNN : HL7Node
    {
        /// <summary>
        /// Each field is null until its getter runs, so a CNN that is never read from has no child
        /// objects.
        /// </summary>
        private ST _iDNumber_01;
        private ST _familyName_02;
        private ST _givenName_03;
        private ST _secondAndFurtherGivenNamesOrInitialsThereof_04;
        private ST _suffix_05;
        private ST _prefix_06;
        private IS _degreeEGMD_07;
        private IS _sourceTable_08;
        private IS _assigningAuthority_NamespaceID_09;
        private ST _assigningAuthority_UniversalID_10;
        private ID _assigningAuthority_UniversalIDType_11;

        public ST IDNumber_01
        {
            get {
                if (_iDNumber_01 == null)
                {
                    _iDNumber_01 = new ST { Parent = this, Position = 1 };
                }
                return _iDNumber_01;
            }
        }

        public ST FamilyName_02
        {
            get {
                if (_familyName_02 == null)
                {
                    _familyName_02 = new ST { Parent = this, Position = 2 };
                }
                return _familyName_02;
            }
        }

        public ST GivenName_03
        {
            get {
                if (_givenName_03 == null)
                {
                    _givenName_03 = new ST { Parent = this, Position = 3 };
                }
                return _givenName_03;
            }
        }

        public ST SecondAndFurtherGivenNamesOrInitialsThereof_04
        {
            get {
                if (_secondAndFurtherGivenNamesOrInitialsThereof_04 == null)
                {
                    _secondAndFurtherGivenNamesOrInitialsThereof_04 = new ST { Parent = this, Position = 4 };
                }
                return _secondAndFurtherGivenNamesOrInitialsThereof_04;
            }
        }

        public ST Suffix_05
        {
            get {
                if (_suffix_05 == null)
                {
                    _suffix_05 = new ST { Parent = this, Position = 5 };
                }
                return _suffix_05;
            }
        }

        public ST Prefix_06
        {
            get {
                if (_prefix_06 == null)
                {
                    _prefix_06 = new ST { Parent = this, Position = 6 };
                }
                return _prefix_06;
            }
        }

        public IS DegreeEGMD_07
        {
            get {
                if (_degreeEGMD_07 == null)
                {
                    // Slots 7, 8 and 9 hold the only IS children in this file; this getter creates
                    // slot 7 with Position 7.
                    _degreeEGMD_07 = new IS { Parent = this, Position = 7 };
                }
                return _degreeEGMD_07;
            }
        }

        public IS SourceTable_08
        {
            get {
                if (_sourceTable_08 == null)
                {
                    _sourceTable_08 = new IS { Parent = this, Position = 8 };
                }
                return _sourceTable_08;
            }
        }

        public IS AssigningAuthority_NamespaceID_09
        {
            get {
                if (_assigningAuthority_NamespaceID_09 == null)
                {
                    _assigningAuthority_NamespaceID_09 = new IS { Parent = this, Position = 9 };
                }
                return _assigningAuthority_NamespaceID_09;
            }
        }

        public ST AssigningAuthority_UniversalID_10
        {
            get {
                if (_assigningAuthority_UniversalID_10 == null)
                {
                    // Slot 10 is an ST, although it sits in the AssigningAuthority group between
                    // two slots of other types.
                    _assigningAuthority_UniversalID_10 = new ST { Parent = this, Position = 10 };
                }
                return _assigningAuthority_UniversalID_10;
            }
        }

        public ID AssigningAuthority_UniversalIDType_11
        {
            get {
                if (_assigningAuthority_UniversalIDType_11 == null)
                {
                    // Position 11 is the highest slot. Reading only this property on a fresh CNN
                    // creates just this one child and leaves slots 1 to 10 null.
                    _assigningAuthority_UniversalIDType_11 = new ID { Parent = this, Position = 11 };
                }
                return _assigningAuthority_UniversalIDType_11;
            }
        }

    }
}
