/*
 * Models a composite HL7 node made of 23 typed child components, each read through a property
 * whose suffix 01 to 23 gives its position. Every property builds its child on first read, links
 * it back to this node through Parent, records its one-based position in Index, and then returns
 * that same cached child on every later read. The two parameterized constructors pass a field
 * number and a segment to the HL7Node base. The parameterless constructor builds the node without
 * them, so it can be placed elsewhere later.
 */
namespace ZensaLor.Core.Hl7
{
    public class XCN : HL7Node
    {
        /// <summary>
        /// All 23 backing fields start null, and no child exists until its property is read.
        /// </summary>
        public XCN()
        {
        }

        /// <summary>
        /// Forwards field and segment unchanged to the base constructor.
        /// </summary>
        public XCN(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Same as the constructor above with the arguments in the other order; both reach
        /// base(field, segment), so either order yields the same node.
        /// </summary>
        public XCN(HL7Segment segment, int field)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Each backing field stays null until its property is first read, and its numeric suffix
        /// equals the Index that child is given.
        /// </summary>
        private ST _iDNumber_01;
        private FN _familyName_02;
        private ST _givenName_03;
        private ST _secondAndFurtherGivenNamesOrInitialsThereof_04;
        private ST _suffix_05;
        private ST _prefix_06;
        private IS _degree_07;
        private IS _sourceTable_08;
        private HD _assigningAuthority_09;
        private ID _nameTypeCode_10;
        private ST _identifierCheckDigit_11;
        private ID _checkDigitScheme_12;
        private ID _identifierTypeCode_13;
        private HD _assigningFacility_14;
        private ID _nameRepresentationCode_15;
        private CWE _nameContext_16;
        private DR _nameValidityRange_17;
        private ID _nameAssemblyOrder_18;
        private DTM _effectiveDate_19;
        private DTM _expirationDate_20;
        private ST _professionalSuffix_21;
        private CWE _assigningJurisdiction_22;
        private CWE _assigningAgencyOrDepartment_23;

        public ST IDNumber_01
        {
            // The assignment inside ?? both caches the new child and yields it, so the first read
            // and every later read return one instance. Index 1 is a position counted from one,
            // not zero.
            get { return _iDNumber_01 ?? (_iDNumber_01 = new ST { Parent = this, Index = 1 }); }
        }
        public FN FamilyName_02
        {
            // Example: the first read of FamilyName_02 creates an FN with Index 2, and a second
            // read returns that same FN, so anything stored on it is seen by later reads.
            get { return _familyName_02 ?? (_familyName_02 = new FN { Parent = this, Index = 2 }); }
        }
        public ST GivenName_03
        {
            get { return _givenName_03 ?? (_givenName_03 = new ST { Parent = this, Index = 3 }); }
        }
        public ST SecondAndFurtherGivenNamesOrInitialsThereof_04
        {
            get { return _secondAndFurtherGivenNamesOrInitialsThereof_04 ?? (_secondAndFurtherGivenNamesOrInitialsThereof_04 = new ST { Parent = this, Index = 4 }); }
        }
        public ST Suffix_05
        {
            get { return _suffix_05 ?? (_suffix_05 = new ST { Parent = this, Index = 5 }); }
        }
        public ST Prefix_06
        {
            get { return _prefix_06 ?? (_prefix_06 = new ST { Parent = this, Index = 6 }); }
        }
        public IS Degree_07
        {
            get { return _degree_07 ?? (_degree_07 = new IS { Parent = this, Index = 7 }); }
        }
        public IS SourceTable_08
        {
            get { return _sourceTable_08 ?? (_sourceTable_08 = new IS { Parent = this, Index = 8 }); }
        }
        public HD AssigningAuthority_09
        {
            // Each Index literal must match its property suffix; renumbering one would place that
            // component at a different position under this node.
            get { return _assigningAuthority_09 ?? (_assigningAuthority_09 = new HD { Parent = this, Index = 9 }); }
        }
        public ID NameTypeCode_10
        {
            get { return _nameTypeCode_10 ?? (_nameTypeCode_10 = new ID { Parent = this, Index = 10 }); }
        }
        public ST IdentifierCheckDigit_11
        {
            get { return _identifierCheckDigit_11 ?? (_identifierCheckDigit_11 = new ST { Parent = this, Index = 11 }); }
        }
        public ID CheckDigitScheme_12
        {
            get { return _checkDigitScheme_12 ?? (_checkDigitScheme_12 = new ID { Parent = this, Index = 12 }); }
        }
        public ID IdentifierTypeCode_13
        {
            get { return _identifierTypeCode_13 ?? (_identifierTypeCode_13 = new ID { Parent = this, Index = 13 }); }
        }
        public HD AssigningFacility_14
        {
            get { return _assigningFacility_14 ?? (_assigningFacility_14 = new HD { Parent = this, Index = 14 }); }
        }
        public ID NameRepresentationCode_15
        {
            get { return _nameRepresentationCode_15 ?? (_nameRepresentationCode_15 = new ID { Parent = this, Index = 15 }); }
        }
        public CWE NameContext_16
        {
            get { return _nameContext_16 ?? (_nameContext_16 = new CWE { Parent = this, Index = 16 }); }
        }
        public DR NameValidityRange_17
        {
            // The type here differs from its neighbours, but creation and caching follow the same
            // pattern as every other component.
            get { return _nameValidityRange_17 ?? (_nameValidityRange_17 = new DR { Parent = this, Index = 17 }); }
        }
        public ID NameAssemblyOrder_18
        {
            get { return _nameAssemblyOrder_18 ?? (_nameAssemblyOrder_18 = new ID { Parent = this, Index = 18 }); }
        }
        public DTM EffectiveDate_19
        {
            get { return _effectiveDate_19 ?? (_effectiveDate_19 = new DTM { Parent = this, Index = 19 }); }
        }
        public DTM ExpirationDate_20
        {
            get { return _expirationDate_20 ?? (_expirationDate_20 = new DTM { Parent = this, Index = 20 }); }
        }
        public ST ProfessionalSuffix_21
        {
            get { return _professionalSuffix_21 ?? (_professionalSuffix_21 = new ST { Parent = this, Index = 21 }); }
        }
        public CWE AssigningJurisdiction_22
        {
            get { return _assigningJurisdiction_22 ?? (_assigningJurisdiction_22 = new CWE { Parent = this, Index = 22 }); }
        }
        public CWE AssigningAgencyOrDepartment_23
        {
            // This is the last component: Index 23 is the highest position this node creates, and
            // no property exists beyond it.
            get { return _assigningAgencyOrDepartment_23 ?? (_assigningAgencyOrDepartment_23 = new CWE { Parent = this, Index = 23 }); }
        }
    }
}
