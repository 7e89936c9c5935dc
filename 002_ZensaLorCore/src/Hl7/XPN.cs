/*
 * Models a composite HL7 node of 14 typed components, read through properties that create each
 * child lazily with Parent set to this node and Index set to its one-based position. Unlike XCN
 * and XON, it declares no constructor, so only the implicit parameterless one exists and no field
 * or segment can be passed when it is built.
 */
namespace ZensaLor.Core.Hl7
{
    public class XPN : HL7Node
    {
        /// <summary>
        /// The components follow XCN's positions 2 to 7, then 10, then 15 to 21, renumbered from 1.
        /// Matching properties on the two types therefore carry different Index values: the family
        /// name is 2 in XCN and 1 here.
        /// </summary>
        private FN _familyName_01;
        private ST _givenName_02;
        private ST _secondAndFurtherGivenNamesOrInitialsThereof_03;
        private ST _suffix_04;
        private ST _prefix_05;
        private IS _degree_06;
        private ID _nameTypeCode_07;
        private ID _nameRepresentationCode_08;
        private CWE _nameContext_09;
        private DR _nameValidityRange_10;
        private ID _nameAssemblyOrder_11;
        private DTM _effectiveDate_12;
        private DTM _expirationDate_13;
        private ST _professionalSuffix_14;

        public FN FamilyName_01
        {
            // Example: the first read creates an FN with Index 1, and a second read returns that
            // same FN rather than a fresh one.
            get { return _familyName_01 ?? (_familyName_01 = new FN { Parent = this, Index = 1 }); }
        }
        public ST GivenName_02
        {
            get { return _givenName_02 ?? (_givenName_02 = new ST { Parent = this, Index = 2 }); }
        }
        public ST SecondAndFurtherGivenNamesOrInitialsThereof_03
        {
            get { return _secondAndFurtherGivenNamesOrInitialsThereof_03 ?? (_secondAndFurtherGivenNamesOrInitialsThereof_03 = new ST { Parent = this, Index = 3 }); }
        }
        public ST Suffix_04
        {
            get { return _suffix_04 ?? (_suffix_04 = new ST { Parent = this, Index = 4 }); }
        }
        public ST Prefix_05
        {
            get { return _prefix_05 ?? (_prefix_05 = new ST { Parent = this, Index = 5 }); }
        }
        public IS Degree_06
        {
            get { return _degree_06 ?? (_degree_06 = new IS { Parent = this, Index = 6 }); }
        }
        public ID NameTypeCode_07
        {
            get { return _nameTypeCode_07 ?? (_nameTypeCode_07 = new ID { Parent = this, Index = 7 }); }
        }
        public ID NameRepresentationCode_08
        {
            get { return _nameRepresentationCode_08 ?? (_nameRepresentationCode_08 = new ID { Parent = this, Index = 8 }); }
        }
        public CWE NameContext_09
        {
            // Index 9 here corresponds to position 16 in XCN.
            get { return _nameContext_09 ?? (_nameContext_09 = new CWE { Parent = this, Index = 9 }); }
        }
        public DR NameValidityRange_10
        {
            get { return _nameValidityRange_10 ?? (_nameValidityRange_10 = new DR { Parent = this, Index = 10 }); }
        }
        public ID NameAssemblyOrder_11
        {
            get { return _nameAssemblyOrder_11 ?? (_nameAssemblyOrder_11 = new ID { Parent = this, Index = 11 }); }
        }
        public DTM EffectiveDate_12
        {
            get { return _effectiveDate_12 ?? (_effectiveDate_12 = new DTM { Parent = this, Index = 12 }); }
        }
        public DTM ExpirationDate_13
        {
            get { return _expirationDate_13 ?? (_expirationDate_13 = new DTM { Parent = this, Index = 13 }); }
        }
        public ST ProfessionalSuffix_14
        {
            // Index 14 is the last position this node creates, and no property exists beyond it.
            get { return _professionalSuffix_14 ?? (_professionalSuffix_14 = new ST { Parent = this, Index = 14 }); }
        }
    }
}
