using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Adress an HL7 Message indivdual segment, field, component, repeat or sub component.
    /// </summary>
    public interface IHL7Object
    {
        /// <summary>
        /// HL7 message path.
        /// </summary>
        HL7Path Path { get; }

        /// <summary>
        /// The index of the segment on the hl7 message.
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Get value on indexable item (segment, field, component, repeat or sub component).
        /// </summary>
        string GetValue();

        /// <summary>
        /// Set value on indexable item (segment, field, component, repeat or sub component).
        /// </summary>
        void SetValue(string value);

        /// <summary>
        /// Get the parent item.
        /// For subcomponents returns the component.
        /// For repeats returns field.
        /// For segments returns the message.
        /// For the message returns null.
        /// </summary>
        IHL7Object Parent { get; }
    }

    public interface IPathResolver
    {
        SeekResult TryGet(HL7Path path, out string val);
    }
}
