/*
 * Extension methods on IDocumentationProvider that turn an HL7Path into display text. One group
 * builds path strings: BuildPathString uses the field's profile data type to drop component and
 * subcomponent indexes that a primitive type cannot have. It returns null when the path cannot be
 * resolved, and the public overloads then fall back to HL7Path.ToString. TryDescribeValue explains
 * a single value through a code table or date/time parsing. The GetPathDescription overloads join
 * the field, component and subcomponent descriptions, with optional data type names.
 */
using System;
using System.Linq;
using System.Text;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using NLog;

namespace ZensaLor
{
	public static class ProfileExtensions
	{
		private static readonly Logger log = LogManager.GetLogger("HL7");

		public static string GetPathString(this IDocumentationProvider documentProvider, HL7Subcomponent node)
		{
			HL7Path path = node.Path;
			HL7Message msg = node.GetSegment().Message;
			// The segment counts as repeating only when its message has more than one segment of
			// that name; with no message it does not.
			bool segmentRepeats = msg != null && msg.Segments.GetCount(path.Segment) > 1;
			bool fieldRepeats = path.Repeat > 1 || node.Component.Repeat.Field.Repeats.Count > 1;
			string value = BuildPathString(documentProvider, path, segmentRepeats, fieldRepeats);
			if (value != null) 
				return value;

			// Fallback when the profile could not resolve the path: a lone subcomponent is zeroed,
			// and then a lone component too, before ToString.
			if (path.Subcomponent == 1)
			{
				if (node.Component.Subcomponents.Count == 1)
				{
					path.Subcomponent = 0;
					if (node.Component.Repeat.Components.Count == 1)
						path.Component = 0;
				}
			}
			return path.ToString(segmentRepeats, fieldRepeats);
		}

		public static bool TryDescribeValue(this IDocumentationProvider documentProvider, HL7Path p, string value, out string description)
		{
			description = null;
			switch (p.Field)
			{
				// Field 0 addresses the segment itself, so its description is returned.
				case 0:
					Segment segment = documentProvider.GetSegment(p.Segment);
					if (segment == null)
						return false;
					description = segment.Description;
					return true;
			}
			var dataTypeMember = documentProvider.GetDataTypeMember(p.Segment, p.Field, p.Component, p.Subcomponent);
			if (dataTypeMember == null)
				return false;
			if (!string.IsNullOrEmpty(dataTypeMember.CodeTableName))
			{
				var codeTable = documentProvider.GetCodeTable(dataTypeMember.CodeTableName);
				if (codeTable != null && codeTable.CodeValues != null && codeTable.CodeValues.Count > 0)
				{
					// The code is matched ignoring case. An unknown code still returns true, with
					// an empty description.
					var codeValue = codeTable.CodeValues.FirstOrDefault(e => string.Compare(e.Code, value, StringComparison.OrdinalIgnoreCase) == 0);
					description = (codeValue != null) ? codeValue.Description : string.Empty;
					return true;
				}
				// A named code table that is missing or has no codes gives false.
				return false;
			}
			string name = dataTypeMember.DataType.Name;
			if (!(name == "DT" || name == "TS" || name == "DTM" || dataTypeMember.ToString() == "DT.TS.DTM"))
			{
				if (name == "TM")
				{
					if (HL7Time.TryParse(value, out HL7Time time))
						description = time.ToString();
					else
						description = "[invalid]";
					return true;
				}
			}
			else
			{
				// The description stays "[invalid]" unless parsing succeeds. A value of 8
				// characters or fewer is shown as a date only; a longer one is shown with its
				// time.
				description = "[invalid]";
				if (HL7DateTime.TryParse(value, out HL7DateTime time2))
					description = (value.Length > 8) ? time2.ToString() : time2.ToDateString();
				return true;
			}
			// Data types other than the date/time and TM types give false, with description still
			// null.
			return false;
		}

		public static ZensaLor.Profile.IDataTypeMember GetDataTypeMember(this ZensaLor.Profile.IDocumentationProvider documentProvider, HL7Path path)
		{
			return documentProvider.GetDataTypeMember(path.Segment, path.Field, path.Component, path.Subcomponent);
		}

		public static string GetPathString(this IDocumentationProvider documentProvider, HL7Path path, bool fullyQualifySegmentRepeats, bool fullyQualifyFieldRepeats)
		{
			return BuildPathString(documentProvider, path, fullyQualifySegmentRepeats, fullyQualifyFieldRepeats) ?? path.ToString(fullyQualifySegmentRepeats, fullyQualifyFieldRepeats);
		}

		private static string BuildPathString(IDocumentationProvider documentProvider, HL7Path path, bool fullyQualifySegmentRepeats, bool fullyQualifyFieldRepeats)
		{
			// Counts how far resolution got before an exception, so the log line shows the failing
			// stage.
			int step = 0;
			try
			{
				// Only paths with Subcomponent 1, a Repeat of at least 1, or a Field of at least 1
				// are resolved; anything else returns null.
				if (path.Subcomponent != 1 && path.Repeat < 1 && path.Field < 1) 
					return null;
				Field field = documentProvider.GetField(path.Segment, path.Field);
				if (field == null || field.DataType == null) 
					return null;
				step++;
				if (field.DataType.IsPrimitive)
				{
					if (path.Component > 1 || path.Subcomponent > 1) 
						return null;
					// A primitive field takes no component or subcomponent indexes, so both are
					// zeroed. Any index above 1 gives null.
					path.Component = 0;
					path.Subcomponent = 0;
					return path.ToString(fullyQualifySegmentRepeats, fullyQualifyFieldRepeats);
				}
				step++;
				// A component beyond the type's members gives null. For example, component 7 of a
				// type with 5 members.
				if (field.DataType.DataMembers.Count < path.Component && path.Component > 0) 
					return null;
				step++;
				var dataTypeMemberByIndex = field.DataType.GetTypeMemberByIndex(path.Component);
				if (dataTypeMemberByIndex != null && dataTypeMemberByIndex.DataType.IsPrimitive)
				{
					if (path.Subcomponent > 1) 
						return null;
					// A primitive component cannot hold subcomponents, so its index is dropped; an
					// index above 1 gives null.
					path.Subcomponent = 0;
				}
				step++;
				return path.ToString(fullyQualifySegmentRepeats, fullyQualifyFieldRepeats);
			}
			catch (Exception ex)
			{
				var version = documentProvider != null ? documentProvider.Version : "unknown";
				log.Error("Failed to determine path string value: {0} (ver={1},step={2}); Error: {3}", path, version, step, ex.Message);
			}
			return null;
		}

		public static string GetPathDescription(this IDocumentationProvider documentProvider, HL7Path path)
		{
			return documentProvider.GetPathDescription(path, true, "No definition available.");
		}

		public static string GetPathDescription(this IDocumentationProvider documentProvider, HL7Path path, bool includeDataTypes, string defaultDesc)
		{
			return documentProvider.GetPathDescription(out var fieldInfo, path, includeDataTypes, defaultDesc);
		}

		public static string GetPathDescription(this IDocumentationProvider documentProvider,
			out ZensaLor.Profile.Field fieldInfo, HL7Path path, bool includeDataTypes, string defaultDesc)
		{
			fieldInfo = null;
			if (!path.IsSegmentPath)
			{
				fieldInfo = documentProvider.GetField(path.Segment, path.Field);
				// A null result from the private helper, meaning the subcomponent was not found,
				// falls back to defaultDesc.
				return fieldInfo != null
					? GetPathDescription(fieldInfo, includeDataTypes, path.Component, path.Subcomponent) ?? defaultDesc
					: defaultDesc;
			}
			var segment = documentProvider.GetSegment(path.Segment);
			return segment != null ? segment.Description : defaultDesc;
		}

		/// <summary>
		/// Builds text such as "Desc [T] CompDesc [U] SubDesc [V]". The bracketed type names appear
		/// only when includeDataTypes is set and the name is not empty.
		/// </summary>
		private static string GetPathDescription(IDataTypeMember field, bool includeDataTypes, int component, int subcomponent)
		{
			var dataType = field.DataType;
			var fieldDescription = new StringBuilder(field.Description);
			if (includeDataTypes)
			{
				if (!string.IsNullOrEmpty(dataType.Name))
					fieldDescription.Append(" [" + dataType.Name + "]");
			}
			// A primitive field addressed at component and subcomponent 1 or less gets only its
			// own description.
			if (dataType.IsPrimitive && component <= 1 && subcomponent <= 1) 
				return fieldDescription.ToString();

			var dataTypeMemberByIndex = dataType.GetTypeMemberByIndex(component);
			if (dataTypeMemberByIndex == null) 
				return fieldDescription.ToString();
			fieldDescription.Append(" " + dataTypeMemberByIndex.Description);
			if (includeDataTypes && !string.IsNullOrEmpty(dataTypeMemberByIndex.DataType.Name))
				fieldDescription.Append(" [" + dataTypeMemberByIndex.DataType.Name + "]");

			if (dataTypeMemberByIndex.DataType.IsPrimitive && subcomponent <= 1) 
				return fieldDescription.ToString();

			var subcomponentTypeMemberByIndex = dataTypeMemberByIndex.DataType.GetTypeMemberByIndex(subcomponent);
			// Unlike a missing component, a missing subcomponent returns null rather than the
			// partial text.
			if (subcomponentTypeMemberByIndex == null) return null;
			fieldDescription.Append(" " + subcomponentTypeMemberByIndex.Description);
			if (includeDataTypes)
			{
				if (!string.IsNullOrEmpty(subcomponentTypeMemberByIndex.DataType.Name))
					fieldDescription.Append(" [" + subcomponentTypeMemberByIndex.DataType.Name + "]");
			}
			return fieldDescription.ToString();
		}
	}
}
