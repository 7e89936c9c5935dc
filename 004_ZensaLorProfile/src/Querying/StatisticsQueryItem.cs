/*
 * Builds the label for a query path. The path text shows segment and field repeat numbers only
 * above 1. The description comes from the documentation provider and joins the field's and the
 * component's descriptions when they differ.
 */
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile.Querying
{
    /// <summary>
    /// The path a statistics query counts the values of, with its definition.
    /// </summary>
    public class StatisticsQueryItem
    {
        public StatisticsQueryItem(HL7Path path, IDocumentationProvider documentationProvider)
        {
            Path = path;
            PathString = path.ToString(path.SegmentRepeat > 1, path.Repeat > 1);
            var field = documentationProvider?.GetField(path.Segment, path.Field);
            var member = path.Component > 0 ? documentationProvider?.GetDataTypeMember(path.Segment, path.Field, path.Component, path.Subcomponent) : null;
            Description = member != null && member != field ? field?.Description + " - " + member.Description : field?.Description ?? string.Empty;
        }

        public HL7Path Path { get; }

        public string PathString { get; }

        public string Description { get; }
    }
}
