/*
 * Opens the given or default page and silently ignores any launch failure.
 */
using System;
using System.Diagnostics;

namespace ZensaLor
{
	public class HelpSystem
	{
		public static void OpenWebsite(string url = null)
		{
			try
			{
				Process.Start(url ?? @"https://docs.example/ZENSALOR-PD/");
			}
			catch (Exception)
			{
			}
		}
	}
}
