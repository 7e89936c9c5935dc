using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Performs masking of HL7 messages.
	/// </summary>
	public class HL7MessageMasker
	{
		/// <summary>
		/// Configure falls back to this when given '\0'.
		/// </summary>
		public const char DefaultMaskCharacter = '_';

		/// <summary>
		/// Each lookup is keyed by segment name and ignores case.
		/// </summary>
		private readonly Dictionary<string, HashSet<HL7Path>> _fieldsToMask = new Dictionary<string, HashSet<HL7Path>>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, HashSet<HL7Path>> _fieldsToNotMask = new Dictionary<string, HashSet<HL7Path>>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, HashSet<HL7Path>> _freeTextFieldsToMask = new Dictionary<string, HashSet<HL7Path>>(StringComparer.OrdinalIgnoreCase);

		private char _maskCharacter = DefaultMaskCharacter;

		private string _fieldsToMaskErrors;
		private string _fieldsToNotMaskErrors;
		private string _freeTextFieldsToMaskErrors;

		/// <summary>
		/// Entries in a list can be split by any mix of these characters or by new lines.
		/// </summary>
		private static readonly char[] _separators = { ' ', ',', ';', '#', '/', '\r', '\n' };

		/// <summary>
		/// Gets the characters that separate the entries of a field list.
		/// </summary>
		public static char[] Separators => _separators;

		/// <summary>
		/// <para>Configures the message masker with the specified field lists.</para>
		/// <para>Any errors are available through the error properties. If you wish to store these errors they should be
		/// retrieved before you call this method again.</para>
		/// </summary>
		/// <param name="fieldsToMask">A list of fields (specified in the format SEGMENT.Field) in which all characters should
		/// be masked.</param>
		/// <param name="fieldsToNotMask">A list of fields (specified in the format SEGMENT.Field) which should not be masked.</param>
		/// <param name="freeTextFieldsToMask">A list of free text fields (specified in the format SEGMENT.Field) in which
		/// only textual characters should be masked.</param>
		/// <param name="maskCharacter">The character to use when masking characters.</param>
		/// <remarks>
		///		For more information on the semantics of these lists please see the user documentation.
		/// </remarks>
		/// <exception cref="ArgumentNullException">fieldsToMask is null.</exception>
		/// <exception cref="ArgumentNullException">fieldsToNotMask is null.</exception>
		/// <exception cref="ArgumentNullException">freeTextFieldsToMask is null.</exception>
		public void Configure(string fieldsToMask, string fieldsToNotMask, string freeTextFieldsToMask,
		                      char maskCharacter = DefaultMaskCharacter)
		{
			// clear out our existing dictionaries
			_fieldsToMask.Clear();
			_fieldsToNotMask.Clear();
			_freeTextFieldsToMask.Clear();

			// '\0' cannot serve as a mask, so it maps to the default.
			_maskCharacter = maskCharacter == '\0' ? DefaultMaskCharacter : maskCharacter;

			// parse the lists
			_fieldsToMaskErrors = ParseList(_fieldsToMask, fieldsToMask);
			// Each list's errors replace the previous call's; null means the list parsed cleanly.
			_fieldsToNotMaskErrors = ParseList(_fieldsToNotMask, fieldsToNotMask);
			_freeTextFieldsToMaskErrors = ParseList(_freeTextFieldsToMask, freeTextFieldsToMask);

			// Runs after parsing so that any explicit entry for this segment takes precedence over
			// the default exclusion.
			ValidateDuplicates("UNREADABLE_SEGMENT");

			// MSH is internal and can not be masked.
			ValidateDuplicates("MSH");
		}

		private void ValidateDuplicates(String key)
		{
			// Unless the segment is listed explicitly, the whole segment is excluded from masking
			if (!_fieldsToMask.ContainsKey(key) && !_fieldsToNotMask.ContainsKey(key))
			{
				// A bare segment path excludes the whole segment; MaskSegment returns at once for
				// it.
				_fieldsToNotMask[key] = new HashSet<HL7Path> { new HL7Path(key) };
			}
		}

		/// <summary>
		/// Parses a space or comma delimited string into a dictionary containing HL7 path objects.
		/// </summary>
		/// <param name="dictionary">The dictionary to populate.</param>
		/// <param name="list">The comma of space de-limited list.</param>
		private string ParseList(Dictionary<string, HashSet<HL7Path>> dictionary, string list)
		{
			StringBuilder outputErrors = null;

			using (var sr = new StringReader(list))
			{
				string line;

				while ((line = sr.ReadLine()) != null)
				{
					// Each line is cut at the first ordinal match of either marker before it is
					// tokenized.
					line = StripFrom("UNREADABLE_MARKER_1", line);
					line = StripFrom("UNREADABLE_MARKER_2", line);

					if (string.IsNullOrWhiteSpace(line))
					{
						continue;
					}

					string[] splits = line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);

					for (int i = 0; i < splits.Length; i++)
					{
						string token = splits[i];

						HL7Path path;

						// Tokens that fail to parse or are relative paths are rejected and
						// reported.
						if (HL7Path.TryParse(token, out path) && !path.IsRelativePath)
						{
							HashSet<HL7Path> paths;

							if (!dictionary.TryGetValue(path.Segment, out paths))
							{
								paths = new HashSet<HL7Path>();
								dictionary.Add(path.Segment, paths);
							}

							paths.Add(path);
						}
						else
						{
							// token is invalid
							if (outputErrors == null)
							{
								// Errors read as "Invalid paths : A,B", in input order.
								outputErrors = new StringBuilder("Invalid paths : ");
								outputErrors.Append(token);
							}
							else
							{
								outputErrors.Append(',');
								outputErrors.Append(token);
							}
						}
					}
				}
			}

			if (outputErrors != null)
			{
				return outputErrors.ToString();
			}

			return null;
		}

		private string StripFrom(string marker, string line)
		{
			int index = line.IndexOf(marker, StringComparison.Ordinal);

			if (index >= 0)
			{
				line = ExtensionMethods.Truncate(line, index, false);
			}

			return line;
		}

		/// <summary>
		/// Gets the masking character used by this masker.
		/// </summary>
		public char MaskCharacter => _maskCharacter;

		/// <summary>
		/// Gets whether the message masker has encountered any errors while processing the list of
		/// fields to mask.
		/// </summary>
		/// <seealso cref="FieldsToMaskErrors"/>
		/// <seealso cref="FieldsToNotMaskErrors"/>
		/// <seealso cref="FreeTextFieldsToMaskErrors"/>
		public bool HasErrors => _fieldsToMaskErrors != null || _fieldsToNotMaskErrors != null ||
		                         _freeTextFieldsToMaskErrors != null;

		/// <summary>
		/// Gets a string containing error messages related to the fields to mask list passed in
		/// the previous call to <see cref="Configure"/>.
		/// </summary>
		public string FieldsToMaskErrors => _fieldsToMaskErrors;

		/// <summary>
		/// Gets a string containing error messages related to the fields to not mask list passed in
		/// the previous call to <see cref="Configure"/>. 
		/// </summary>
		public string FieldsToNotMaskErrors => _fieldsToNotMaskErrors;

		/// <summary>
		/// Gets a string containing error messages related to the free text fields to mask list passed
		/// in the previous call to <see cref="Configure"/>.
		/// </summary>
		public string FreeTextFieldsToMaskErrors => _freeTextFieldsToMaskErrors;

		/// <summary>
		/// Masks an HL7 message and returns the masked message as a new (cloned) message.
		/// </summary>
		/// <param name="message">The message to mask.</param>
		/// <returns>The masked clone of the message.</returns>
		public HL7Message MaskMessage(HL7Message message)
		{
			// clone the message so we don't destroy the original - clone the encoding characters
			HL7Message cloned = message.Clone(message.EncodingCharacters);

			// Only values longer than three characters are collected; the free-text pass masks
			// every collected value.
			var textFields = new HashSet<string>();

			var maskValue = new Action<HL7Subcomponent, HashSet<string>>((subcomponent, fields) =>
			{
				string value = subcomponent.Value;

				if (string.IsNullOrEmpty(value))
				{
					return;
				}

				// Values of up to three characters lose all their characters, punctuation
				// included; "A-1" becomes "___".
				if (value.Length <= 3)
				{
					// short values are masked entirely
					subcomponent.Value = new string(_maskCharacter, value.Length);
					return;
				}

				// remember the value so it can be masked inside free text fields later
				textFields.Add(value);

				var masked = new StringBuilder(value.Length);

				// Only letters and digits are replaced; "12/03/1999" becomes "__/__/____".
				foreach (char c in value)
				{
					masked.Append(char.IsLetterOrDigit(c) ? _maskCharacter : c);
				}

				subcomponent.Value = masked.ToString();
			});

			var maskTextFieldValues = new Action<HL7Subcomponent, HashSet<string>>(MaskTextFieldValues);

			var mshHashPath = new HashSet<HL7Path>();

			// iterate through each segment - yes it's quite expensive but necessary/
			foreach (HL7Segment segment in cloned.Segments)
			{
				// first and foremost, let's account for the given segment name, regardless of what has been masked so far
				bool ignore = false;

				HashSet<HL7Path> paths;

				// A segment can be in both lists and then gets both passes.
				if (_fieldsToMask.TryGetValue(segment.SegmentName, out paths))
				{
					// we should replace any char with the mask char
					MaskSegment(segment, paths, textFields, maskValue, MaskMode.MaskEverything);
					ignore = true;
				}

				if (_fieldsToNotMask.TryGetValue(segment.SegmentName, out paths))
				{
					// this should get masked with letter-number
					MaskSegment(segment, paths, textFields, maskValue, MaskMode.MaskExceptIgnoredFields);
					ignore = true;
				}

				if (ignore)
				{
					continue;
				}

				// Segments listed only as free text are left for the second pass.
				if (_freeTextFieldsToMask.ContainsKey(segment.SegmentName))
				{
					continue;
				}

				// this should get masked with letter-number
				MaskSegment(segment, mshHashPath, textFields, maskValue, MaskMode.MaskExceptIgnoredFields);
			}

			// now we need to mask free-text fields, hiding every value that was masked in the first pass
			foreach (HL7Segment segment in cloned.Segments)
			{
				HashSet<HL7Path> paths;

				if (_freeTextFieldsToMask.TryGetValue(segment.SegmentName, out paths))
				{
					// this will mask the text fields
					MaskSegment(segment, paths, textFields, maskTextFieldValues, MaskMode.MaskEverything);
				}
			}

			// return the masked clone
			return cloned;
		}

		/// <summary>
		/// In MaskEverything mode only subcomponents under a listed path are masked; in
		/// MaskExceptIgnoredFields mode only those outside.
		/// </summary>
		private void MaskSegment(HL7Segment segment, HashSet<HL7Path> paths, HashSet<string> textFields, Action<HL7Subcomponent, HashSet<string>> maskValue, MaskMode textMaskMode)
		{
			string segmentName = segment.SegmentName;

			var path = new HL7Path(segmentName);

			bool allSegmentExcluded = paths.Contains(path);

			// if the whole segment is excluded and only non-excluded fields are masked, there is nothing to do
			if (allSegmentExcluded && textMaskMode == MaskMode.MaskExceptIgnoredFields)
			{
				return;
			}

			foreach (HL7Field field in segment.Fields)
			{
				// Field 0 is never masked.
				if (field.Index == 0)
				{
					continue;
				}

				path.Field = field.Index;
				// Every repeat is looked up with repeat 1, so a path applies to all repeats of its
				// field.
				path.Repeat = 1;

				foreach (HL7Repeat repeat in field.Repeats)
				{
					bool repeatExcluded = allSegmentExcluded;

					// Component and subcomponent 0 stand for the whole field in the lookup.
					path.Component = 0;
					path.Subcomponent = 0;

					if (!repeatExcluded)
					{
						if (paths.Contains(path))
						{
							repeatExcluded = true;
						}
					}

					foreach (HL7Component component in repeat.Components)
					{
						path.Subcomponent = 0;

						if (!repeatExcluded)
						{
							path.Component = component.Index;

							if (paths.Contains(path))
							{
								repeatExcluded = true;
							}
						}

						foreach (HL7Subcomponent subcomponent in component.Subcomponents)
						{
							if (!repeatExcluded)
							{
								path.Subcomponent = subcomponent.Index;

								if (paths.Contains(path))
								{
									repeatExcluded = true;
								}
							}

							if ((repeatExcluded && textMaskMode == MaskMode.MaskEverything) || (!repeatExcluded && textMaskMode == MaskMode.MaskExceptIgnoredFields))
							{
								maskValue(subcomponent, textFields);
							}

							// A subcomponent-level match covers only that subcomponent; wider
							// matches leave this index at 0 and are kept.
							if (path.Subcomponent != 0)
							{
								repeatExcluded = false;
							}
						}

						// Likewise, a component-level match ends with its component, but a field-
						// or segment-level match lasts to the end of the repeat.
						if (path.Component != 0)
						{
							repeatExcluded = false;
						}
					}
				}
			}
		}

		private static bool IsWordCharacter(char c)
		{
			// Underscore counts as a word character, so a hit next to '_', the default mask
			// character, is skipped.
			return char.IsLetterOrDigit(c) || c == '_';
		}

		private void MaskTextFieldValues(HL7Subcomponent value, HashSet<string> textFields)
		{
			string original = value.Value;

			if (string.IsNullOrEmpty(original))
			{
				return;
			}

			var sb = new StringBuilder(original);

			// Each collected value is masked in turn, so earlier replacements change the text
			// later values are matched against.
			foreach (string textField in textFields)
			{
				MaskString(sb, textField);
			}

			value.Value = sb.ToString();
		}

		private void MaskString(StringBuilder sb, String value)
		{
			int start = 0;

			while ((start = sb.IndexOf(value, start, true)) != -1)
			{
				int end = start + value.Length;

				// We have a hit - we need to make sure it's isolated. (i.e. not a sub-part of another string)
				// First check the start
				if (start != 0 && IsWordCharacter(sb[start - 1]))
				{
					start = end;
					continue;
				}

				// then check the end
				if (end != sb.Length && IsWordCharacter(sb[end]))
				{
					start = end;
					continue;
				}

				for (int i = start; i < end; i++)
				{
					char c = sb[i];

					sb[i] = char.IsLetterOrDigit(c) ? _maskCharacter : c;
				}

				// Searching resumes after the hit, so overlapping matches are not masked.
				start = end;
			}
		}

		private enum MaskMode
		{
			MaskEverything,
			MaskExceptIgnoredFields
		}
	}
}
