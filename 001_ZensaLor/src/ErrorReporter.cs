using System;
using System.Threading;
using System.Windows.Forms;
using NLog;
using ZensaLor.Core;

/// <summary>
/// Tells the user of an error in a dialog and writes it to the log; also the handler of the exceptions nothing catches.
/// </summary>
internal sealed class ErrorReporter
{
    private static readonly Logger Logger = LogManager.GetLogger("ErrorReporter");

    public void ShowError(IWin32Window owner, string message, Exception exception)
    {
        Logger.Error("{0} {1}", message, exception?.GetExceptionChain(true));
        MessageDialog.Show(owner, exception == null ? message : message + Environment.NewLine + Environment.NewLine + exception.Message,
            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>An exception on the UI thread that nothing caught.</summary>
    public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        new ErrorReporter().ShowError(null, "An unexpected error occurred.", e.Exception);
    }

    /// <summary>An exception on another thread that nothing caught: the program ends after it is logged.</summary>
    public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Logger.Fatal("Unhandled exception: {0}", (e.ExceptionObject as Exception)?.GetExceptionChain(true) ?? e.ExceptionObject);
    }
}
