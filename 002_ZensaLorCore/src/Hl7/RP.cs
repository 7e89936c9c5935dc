/*
 * Represents a reference pointer as four lazily created children: pointer text, application ID,
 * type of data and subtype. A child exists only after its property is read. It is then stored with
 * Parent = this and an Index from 1 to 4.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RP : HL7Node
    {
        #region fields
        private ST _pointer_01;
        private HD _applicationID_02;
        private ID _typeOfData_03;
        private ID _subtype_04;
        #endregion fields

        #region properties
        public ST Pointer_01
        {
            get
            {
                return this._pointer_01 ?? (this._pointer_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public HD ApplicationID_02
        {
            get
            {
                // The HD child is itself a node, so reading ApplicationID_02 gives the caller an
                // object whose own components can be filled in place.
                return this._applicationID_02 ?? (this._applicationID_02 = new HD { Parent = this, Index = 2 });
            }
        }
        public ID TypeOfData_03
        {
            get
            {
                return this._typeOfData_03 ?? (this._typeOfData_03 = new ID { Parent = this, Index = 3 });
            }
        }
        /// <summary>
        /// Subtype_04 and TypeOfData_03 are both ID nodes; only their Index, 4 and 3, distinguishes
        /// them within the parent.
        /// </summary>
        public ID Subtype_04
        {
            get
            {
                return this._subtype_04 ?? (this._subtype_04 = new ID { Parent = this, Index = 4 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
