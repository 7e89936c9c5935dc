/*
 * Parses the command line with a Mono.Options OptionSet whose callbacks fill the private fields
 * behind the read-only properties. Each callback for -X, -t, -f, -k, --licensee, --licensekey and
 * --mllpport also appends its option to a rebuilt command line, with key values passed through
 * SecureString. That text becomes SanitizedCommandLine. Problems with --key are recorded in Error
 * instead of being thrown. GetHelpText lists only the options not marked hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Options;

namespace ZensaLor
{
	/// <summary>
	/// Simple class to hold all the application commandline options.
	/// </summary>
	public class ZensaLorOptions
	{
		readonly OptionSet p;
		string sanitizedCommandLine;
		string err;
		readonly List<string> files = new List<string>();
		bool launchExisting;
		bool traceMode;
		bool displayHelp;
		int? mllpPort;
		string licensee;
		string licenseKey;
		bool resetApp;

		public ZensaLorOptions(IEnumerable<string> args)
		{
			// Starts with a space, so each appended fragment is "option value " with a trailing
			// space.
			var sb = new StringBuilder(" ");
			p = new OptionSet()
				.Add("h|help", "Displays this help text.", h =>
				{
					displayHelp = h != null;
				})
				.Add("X|launchexisting", "Launch configured preferences when a second instance would be opened instead.", v =>
				{
					launchExisting = v != null;
					sb.Append("-X ");
				})
				.Add("t|tracemode", "Trace mode will open the debug window on application launch.", t =>
				{
					traceMode = t != null;
					sb.Append("-t ");
				}, true)
				.Add("f=|files=", "File(s) to load, key1=value1;key2=value2", f =>
				{
					// Empty entries are dropped: "a;;b" adds two files.
					files.AddRange(f.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
					sb.AppendFormat("-f {0} ", f);
				})
				.Add("k=|key=", "License key.", k =>
				{
					// The value splits at the first '|' into licensee and key. With no '|', or one
					// at position 0, values set by earlier options are left as they were.
					var idx = k.IndexOf('|');
					if (idx > 0)
					{
						Licensee = k.Substring(0, idx);
						LicenseKey = k.Substring(idx + 1);
					}
					if (string.IsNullOrWhiteSpace(Licensee) || string.IsNullOrWhiteSpace(LicenseKey))
						err = string.Format("The --key argument was incorrectly formatted. Should be --key=name|thekey.");
					else if (LicenseKey.Length < 88 || LicenseKey[87] != '=')
						err = string.Format("The --key argument is incorrect, or the version of ZensaLor being launched is outdated: \"{0}\"", LicenseKey);
					sb.AppendFormat("-k={0} ", SecureString(LicenseKey));
				})
				.Add("licensee=", "Licensee name.", l =>
				{
					Licensee = l;
					sb.AppendFormat(@"--licensee={0} ", Licensee);
				})
				.Add("licensekey=", "License key.", k =>
				{
					LicenseKey = k;
					sb.AppendFormat(@"--licensekey={0} ", SecureString(LicenseKey));
				})
				.Add("mllpport=", "", mp =>
				{
					// Declares a local p that hides the OptionSet field. An unparseable port
					// leaves MllpPort null but is still echoed into the rebuilt line.
					int p;
					if (int.TryParse(mp, out p))
						mllpPort = p;
					sb.AppendFormat(@"--mllpport={0} ", mp);
				})
				.Add("reset", "", r => resetApp = true, true);

			// Parse returns the arguments it did not recognize, and they are not kept.
			p.Parse(args);

			SanitizedCommandLine = sb.ToString();
		}

		#region Properties

		public string SanitizedCommandLine
		{
			get { return sanitizedCommandLine; }
			private set { sanitizedCommandLine = value; }
		}

		public string Error
		{
			get { return err; }
			private set { err = value; }
		}

		public List<string> FilesToLoad
		{
			get { return files; }
		}

		public bool LaunchExisting
		{
			get { return launchExisting; }
			private set { launchExisting = value; }
		}

		public bool TraceMode
		{
			get { return traceMode; }
			private set { traceMode = value; }
		}

		public bool DisplayHelp
		{
			get { return displayHelp; }
			private set { displayHelp = value; }
		}

		public int? MllpPort
		{
			get { return mllpPort; }
			private set { mllpPort = value; }
		}

		public string Licensee
		{
			get { return licensee; }
			private set { licensee = value; }
		}

		public string LicenseKey
		{
			get { return licenseKey; }
			private set { licenseKey = value; }
		}

		public bool ResetApplication
		{
			get { return resetApp; }
			private set { resetApp = value; }
		}

		#endregion

		#region Methods

		public string GetHelpText()
		{
			var sb = new StringBuilder(2000);

			// The lambda's p is each option, not the field.
			var visibleOptions = p.Where(p => !p.Hidden);

			sb.AppendLine("Command line options are detailed below.");
			sb.AppendLine("All commands are case-insensitive. You can use either - or /.");
			sb.AppendLine("Commands may be used together in a single instance.");

			foreach (var opt in visibleOptions)
			{
				sb.AppendLine();
				sb.Append('-');
				// Trim removes '=' only at the ends: "f=|files=" prints as "f=|files".
				sb.Append(opt.Prototype.Trim('='));
				sb.Append(" - ");
				sb.Append(opt.Description);
			}

			sb.AppendLine();
			sb.AppendLine("Examples:");
			sb.AppendLine(@"""ZensaLor.exe --licensee=""Example Clinic"" --licensekey=""aReallyLongAndIcky^KeyIT|95UL=""");
			sb.AppendLine(@"""ZensaLor.exe -tf=""c:\path\to\first.hl7""");
			sb.AppendLine(@"ZensaLor.exe -f=c:\Path\To\First.hl7;c:\path\to\Second.hl7");

			return sb.ToString();
		}

		/// <summary>
		/// Returns the specified string with the middle of a full-length key masked.
		/// </summary>
		private string SecureString(string s)
		{
			// Shorter strings come back unchanged. For an 88-character key, removing 60 characters
			// at index 20 leaves 28, and indexes 10–19 are then dotted. The output is the first 10
			// characters, ten dots, and the last 8.
			var sb = new StringBuilder(s);
			if (sb.Length >= 88)
			{
				sb.Remove(20, 60);
				for (var idx = 10; idx < 20; ++idx)
					sb[idx] = '.';
			}
			return sb.ToString();
		}

		#endregion
	}
}
