/*
 * Holds a specimen source as seven lazily created children: source name or code, additives,
 * collection method, body site, site modifier, collection method modifier and specimen role. Each
 * property checks its backing field. On the first read it creates the child with Parent = this and
 * an Index from 1 to 7, and it returns the cached node on every later read. There are no setters,
 * so a child, once made, stays bound to this parent.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class SPS : HL7Node
    {
        #region fields
        /// <summary>
        /// Six of the seven fields are CWE. The TX field at position 3 is the only component of a
        /// different type.
        /// </summary>
        private CWE _specimenSourceNameOrCode_01;
        private CWE _additives_02;
        private TX _specimenCollectionMethod_03;
        private CWE _bodySite_04;
        private CWE _siteModifier_05;
        private CWE _collectionMethodModifierCode_06;
        private CWE _specimenRole_07;
        #endregion fields

        #region properties
        public CWE SpecimenSourceNameOrCode_01
        {
            get
            {
                return this._specimenSourceNameOrCode_01 ?? (this._specimenSourceNameOrCode_01 = new CWE { Parent = this, Index = 1 });
            }
        }
        public CWE Additives_02
        {
            get
            {
                return this._additives_02 ?? (this._additives_02 = new CWE { Parent = this, Index = 2 });
            }
        }
        public TX SpecimenCollectionMethod_03
        {
            get
            {
                return this._specimenCollectionMethod_03 ?? (this._specimenCollectionMethod_03 = new TX { Parent = this, Index = 3 });
            }
        }
        public CWE BodySite_04
        {
            get
            {
                // BodySite_04 and SiteModifier_05 are separate CWE nodes at Index 4 and 5, so a
                // modifier is never stored inside the body site node itself.
                return this._bodySite_04 ?? (this._bodySite_04 = new CWE { Parent = this, Index = 4 });
            }
        }
        public CWE SiteModifier_05
        {
            get
            {
                return this._siteModifier_05 ?? (this._siteModifier_05 = new CWE { Parent = this, Index = 5 });
            }
        }
        public CWE CollectionMethodModifierCode_06
        {
            get
            {
                return this._collectionMethodModifierCode_06 ?? (this._collectionMethodModifierCode_06 = new CWE { Parent = this, Index = 6 });
            }
        }
        public CWE SpecimenRole_07
        {
            get
            {
                // The highest Index in this class is 7. Adding a component means choosing the next
                // unused number, or two children would report the same position.
                return this._specimenRole_07 ?? (this._specimenRole_07 = new CWE { Parent = this, Index = 7 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
