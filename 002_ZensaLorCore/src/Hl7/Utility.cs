/*
 * Rewrites an HL7 message, dropping empty trailing components, repeats and subcomponents before a
 * separator or segment end, after reading the separator characters from the MSH header. The body
 * is scanned backwards into a buffer filled from its end, so the kept text sits at the buffer's
 * tail and is cut out at the end.
 */
using System;

namespace ZensaLor.Core.Hl7
{
	public class Utility
	{
		// Removes trailing field separators
		public static string Normalize(string msg, bool removeTrailingFields)
		{
			int start = msg.IndexOf("MSH");
			if (start < 0 || msg.Length < 8)
			{
				throw new Exception("Not an HL7 message: no MSH segment.");
			}
			char[] buffer = new char[msg.Length];
			EncodingCharacters encodingCharacters = new EncodingCharacters(false);
			// headerEnd steps through the encoding characters after MSH and stops on the field
			// separator that closes them; meeting the field separator early ends the list there.
			int headerEnd = start + 3;
			encodingCharacters.Field = msg[headerEnd];
			char current = msg[++headerEnd];
			if (current != encodingCharacters.Field)
			{
				encodingCharacters.Component = current;
				current = msg[++headerEnd];
				if (current != encodingCharacters.Field)
				{
					encodingCharacters.Repeat = current;
					current = msg[++headerEnd];
					if (current != encodingCharacters.Field)
					{
						encodingCharacters.Escape = current;
						current = msg[++headerEnd];
						if (current != encodingCharacters.Field)
						{
							encodingCharacters.Subcomponent = current;
							if (msg[++headerEnd] != encodingCharacters.Field)
							{
								throw new Exception();
							}
						}
					}
				}
			}
			int offset = msg.Length;
			// Each kept character goes to buffer[--offset]; the inner loops lower i to skip the
			// run of lesser separators just before the current one, so A^^|B becomes A|B.
			for (int i = offset - 1; i > headerEnd; i--)
			{
				current = msg[i];
				if (current == encodingCharacters.Field)
				{
					while (i > headerEnd)
					{
						char previous = msg[i - 1];
						if (previous != encodingCharacters.Component && previous != encodingCharacters.Repeat && previous != encodingCharacters.Subcomponent)
						{
							break;
						}
						i--;
					}
				}
				else if (current == encodingCharacters.Component)
				{
					while (i > headerEnd)
					{
						if (msg[i - 1] != encodingCharacters.Subcomponent)
						{
							break;
						}
						i--;
					}
				}
				else if (current == '\n')
				{
					// Line feeds are dropped, never copied.
					continue;
				}
				else if (current == '\r')
				{
					while (i > headerEnd)
					{
						char previous = msg[i - 1];
						// Before a segment end, trailing separators and control characters are
						// cut, so B||\r becomes B\r; with removeTrailingFields false, a field
						// separator ends the run instead.
						if ((previous != encodingCharacters.Field && previous != encodingCharacters.Repeat && previous != encodingCharacters.Component && previous != encodingCharacters.Subcomponent && !char.IsControl(previous)) || (!removeTrailingFields && previous == encodingCharacters.Field))
						{
							break;
						}
						i--;
					}
				}
				else if (current == encodingCharacters.Repeat)
				{
					while (i > headerEnd)
					{
						char previous = msg[i - 1];
						if (previous != encodingCharacters.Component && previous != encodingCharacters.Subcomponent)
						{
							break;
						}
						i--;
					}
				}
				buffer[--offset] = current;
			}
			// The header is copied unchanged and any text before MSH is discarded.
			for (int j = headerEnd; j >= start; j--)
			{
				buffer[--offset] = msg[j];
			}
			int length = msg.Length - offset;
			// A final carriage return is left out of the result.
			if (msg[msg.Length - 1] == '\r')
			{
				length--;
			}
			return new string(buffer, offset, length);
		}
	}
}
