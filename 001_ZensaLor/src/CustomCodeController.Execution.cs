using System;
using ZensaLor.Core;

internal sealed partial class CustomCodeController
{
	private void OnProgressUpdate(object sender, StatusEventArgs e)
	{
		Context.ReportStatus(e);
	}

	/// <summary>
	/// Runs a compiled function on the background thread: OnStart, then Run for every message of the tab (Run),
	/// RunOnce for the current one (RunOnce), or Run for the one message Next and Previous chose; then OnFinish.
	/// OnStart, OnError and OnFinish run on the UI thread. The first error stops the run and is logged on the function.
	/// </summary>
	private void ExecuteFunction(string name, BaseCustomFunction function)
	{
		function.Control = this.editor;
		MessageCollection messages = function.MessageCollection;
		// Run covers every message; any other run type covers only the index set on the function.
		int first = function.RunTypeRequested == RunType.Run ? 0 : function.MessageIndex;
		int last = function.RunTypeRequested == RunType.Run ? messages.Count - 1 : function.MessageIndex;
		Context.ReportStatus(this.statusEventArgs.Set(name, 0));
		function.RunInMainThread(true, function.Start);
		// With an empty tab or an index of -1, the loop never runs, but OnStart and OnFinish still
		// do. Cancel is checked before each message.
		for (int index = Math.Max(0, first); index <= last && index < messages.Count && !function.Cancel; index++)
		{
			function.MessageIndex = index;
			function.SetMessageData(messages[index]);
			try
			{
				if (function.RunTypeRequested == RunType.RunOnce)
				{
					function.RunOnce();
				}
				else
				{
					function.Run();
				}
			}
			catch (Exception exception)
			{
				function.LastError = exception;
				function.Log(Severity.Error, string.Format("{0} (message {1})", exception.GetExceptionChain(false), index + 1));
				function.RunInMainThread(true, () => function.OnError(exception));
				break;
			}
			// Counts from the first message: a run from 0 to 9 reports 5 of 10 after index 4.
			function.UpdateStatus(name, index - first + 1, last - first + 1);
		}
		function.RunInMainThread(true, function.Finish);
		Context.ReportStatus(this.statusEventArgs.Set(null, 100));
	}
}
