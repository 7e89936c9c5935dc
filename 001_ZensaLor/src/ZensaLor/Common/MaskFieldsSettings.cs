/*
 * Stores data-masking configuration as multi-line text lists of HL7 paths for a Serializable
 * settings object. The FieldsToNotMask and MaskCharacter getters substitute defaults when the
 * stored value is null, empty or '\0', so an instance missing those values still yields usable
 * settings. FieldsToMask and FreeTextFieldsToMask return whatever is stored, including null.
 */
using System;

namespace ZensaLor.Common
{
	[Serializable]
	public class MaskFieldsSettings
	{
		/// <summary>
		/// Default list, one line per segment, with entries separated by commas and line breaks.
		/// </summary>
		private string _fieldsToMask = @"OBR-12.1,OBR-13,OBR-16.2-16.9,OBR-14,OBR-18,OBR-20,OBR-21,OBR-32.2-32.9,OBR-34*,OBR-44.2-44.9,OBR-45.2-45.9
PV1-10,PV1-11,PV1-14,PV1-19.1,PV1-20.3,PV1-20.4,PV1-20.5,PV1-36,PV1-41,PV1-42,PV1-50,PV1-52.4,PV1-53
PV2-9,PV2-12,PV2-20,PV2-21,PV2-25,PV2-47,PV2-48,PV2-49
ORC-21,ORC-22*
GT1-1,GT1-3,GT1-5,GT1-12,GT1-13,GT1-15,GT1-16,GT1-17,GT1-18,GT1-21,GT1-27
IN1-40,IN1-41,IN1-49,IN1-51,IN2-28
MSH-13
OBX-16,OBX-19
NTE-3";

		private string _fieldsToNotMask = _defaultFieldsToNotMask;

		private string _freeTextFieldsToMask =
@"PID-5.2,PID-5.3,PID-5.2,PID-5.3,PID-6.2,PID-6.3,PID-7,PID-9,PID-13,PID-14
NK1-2,NK1-4,NK1-5,NK1-6,NK1-6,NK1-7,NK1-27,NK1-28
IN1-16,IN1-18,IN1-20,IN1-43,IN1-45,IN1-60,IN2-4
NTE-3
OBR-32.2,OBR-32.3,OBR-32.2,OBR-32.3,OBR-44.2,OBR-44.3,OBR-45.2,OBR-45.3";

		private char _maskCharacter = DefaultMaskCharacter;

		public const char DefaultMaskCharacter = '_';

		/// <summary>
		/// Serves both as the initial value and as the getter fallback, so clearing the field
		/// restores this list.
		/// </summary>
		private const string _defaultFieldsToNotMask = "MSH, EVN\r\nPID-1, PID-2, PID-3, PID-8, PID-11.4, PID-11.5, PID-11.6\r\nNK1-1, NK1-3, NK2-50\r\nIN1-1, IN1-2, IN1-3, IN1-4, IN1-5, IN1-6, IN1-7, IN1-19.4, IN1-19.6, IN1-19.8\r\nIN2-1, IN2-2, IN2-3, IN1-19.4, IN1-19.6, IN1-19.8";

		public string FieldsToMask { get => _fieldsToMask; set => _fieldsToMask = value; }
		public string FieldsToNotMask { get => string.IsNullOrEmpty(_fieldsToNotMask) ? _defaultFieldsToNotMask : _fieldsToNotMask; set => _fieldsToNotMask = value; }
		public string FreeTextFieldsToMask { get => _freeTextFieldsToMask; set => _freeTextFieldsToMask = value; }
		/// <summary>
		/// '\0' is the default char value, so an unset character reads as '_'.
		/// </summary>
		public char MaskCharacter { get => _maskCharacter == '\0' ? DefaultMaskCharacter : _maskCharacter; set => _maskCharacter = value; }
	}
}
