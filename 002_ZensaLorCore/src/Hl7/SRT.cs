/*
 * Holds one sort key as two lazily created children, a field to sort by and a sequencing code.
 * Each getter creates its child with Parent = this and Index 1 or 2, then reuses it.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class SRT : HL7Node
    {
        #region fields
        private ST _sortByField_01;
        private ID _sequencing_02;
        #endregion fields

        #region properties
        /// <summary>
        /// The property name Sort_ByField_01 differs in form from its backing field
        /// _sortByField_01.
        /// </summary>
        public ST Sort_ByField_01
        {
            get
            {
                return this._sortByField_01 ?? (this._sortByField_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public ID Sequencing_02
        {
            get
            {
                return this._sequencing_02 ?? (this._sequencing_02 = new ID { Parent = this, Index = 2 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
