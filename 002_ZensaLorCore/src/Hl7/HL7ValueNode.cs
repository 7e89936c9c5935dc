/*
 * Exposes one subcomponent of an HL7 field as a string value. PrepareSubNode finds the
 * subcomponent from the segment's field at path.Field plus the path's repeat, component and
 * subcomponent, then caches it in _sub. A read does not create a missing field and returns an
 * empty string when there is none. A write creates the field and marks the segment dirty only when
 * the value changes.
 */
namespace ZensaLor.Core.Hl7
{
    public class HL7ValueNode : HL7Node
    {
        /// <summary>
        /// Stays null until PrepareSubNode finds or creates the target subcomponent.
        /// </summary>
        HL7Subcomponent _sub;

        public HL7ValueNode()
        {
        }

        protected HL7ValueNode(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get
            {
                // Passing false keeps a read from adding an empty field to the segment.
                PrepareSubNode(false);

                return this._sub != null ? this._sub.Value : string.Empty;
            }
            set
            {
                PrepareSubNode();

                // Comparing first means assigning an unchanged value leaves IsDirty untouched.
                if (this._sub.Value != value)
                {
                    this._sub.Value = value;
                    if (this.Segment != null)
                    {
                        Segment.IsDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void Set(string value)
        {
            Value = value;
        }

        public void Set(string value, EncodingCharacterType charactersToEscape)
        {
            PrepareSubNode();

            this._sub.Set(value, charactersToEscape);
        }

        /// <summary>
        /// Converts this node to its string representation.
        /// </summary>
        /// <returns>An HL7 string.</returns>
        public override string ToString()
        {
            return Value;
        }

        private void PrepareSubNode(bool create = true)
        {
            if (_sub != null)
            {
                return;
            }

            // Cache this field instance
            HL7Field field = Segment.GetOrCreate(path.Field, create);
            if (field == null)
            {
                return;
            }

            // A component or subcomponent of 0 or less maps to 1, so a field-level node reads and
            // writes subcomponent 1,1.
            _sub = field.GetOrCreate(path.Repeat, path.Component > 0 ? path.Component : 1, path.Subcomponent > 0 ? path.Subcomponent : 1, true);
        }
    }
}
