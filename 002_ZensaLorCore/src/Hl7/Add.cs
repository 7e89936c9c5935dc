/*
 * Defines the ADD segment: its single ST element, index 1, is created on first access and then
 * reused.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class ADD : BaseSegment
    {
        /// <summary>
        /// Addendum Continuation Pointer
        /// </summary>
        private ST _addendumContinuationPointer_01;

        /// <summary>
        /// Passes the segment identifier to the base constructor.
        /// </summary>
        public ADD()
            : base("ADD")
        {
        }

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST AddendumContinuationPointer_01 => this._addendumContinuationPointer_01 ?? (this._addendumContinuationPointer_01 = new ST { Index = 1, Segment = this.Segment });
    }
}
