/*
 * Holds a street address as three string children: street or mailing address, street name and
 * dwelling number. Each getter creates its child once, on first read, with Parent = this and Index
 * 1 to 3. Later reads return that same cached child.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class SAD : HL7Node
    {
        #region fields
        private ST _streetOrMailingAddress_01;
        private ST _streetName_02;
        private ST _dwellingNumber_03;
        #endregion fields

        #region properties
        public ST StreetOrMailingAddress_01
        {
            get
            {
                return this._streetOrMailingAddress_01 ?? (this._streetOrMailingAddress_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public ST StreetName_02
        {
            get
            {
                return this._streetName_02 ?? (this._streetName_02 = new ST { Parent = this, Index = 2 });
            }
        }
        public ST DwellingNumber_03
        {
            get
            {
                // All three components are ST nodes, so only the Index, here 3, tells them apart
                // from the parent's side.
                return this._dwellingNumber_03 ?? (this._dwellingNumber_03 = new ST { Parent = this, Index = 3 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
