using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

/// <summary>
/// Keeps one running program per user: the first start writes its process id; a later start finds it running and
/// hands its command line over as a JSON file in a mailbox folder, which the first start watches.
/// </summary>
internal static class SingleInstance
{
    private static FileSystemWatcher _watcher;

    private static string Folder => Path.Combine(AppHost.Instance.CurrentUserAppDataFolderPath, "Instance");

    private static string PidFile => Path.Combine(Folder, "instance.pid");

    /// <summary>
    /// Hands <paramref name="args"/> to a program already running; false when none runs (this start is the first).
    /// </summary>
    public static bool TryHandOver(IEnumerable<string> args)
    {
        Directory.CreateDirectory(Folder);
        int pid;
        if (File.Exists(PidFile) && int.TryParse(File.ReadAllText(PidFile), out pid) && pid != Process.GetCurrentProcess().Id && IsRunning(pid))
        {
            string file = Path.Combine(Folder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(file + ".tmp", JsonConvert.SerializeObject(args.ToList()), Encoding.UTF8);
            File.Move(file + ".tmp", file + ".json");
            return true;
        }

        File.WriteAllText(PidFile, Process.GetCurrentProcess().Id.ToString());
        return false;
    }

    /// <summary>Calls <paramref name="received"/> with each command line a later start hands over.</summary>
    public static void Listen(Action<List<string>> received)
    {
        Directory.CreateDirectory(Folder);
        _watcher?.Dispose();
        _watcher = new FileSystemWatcher(Folder, "*.json") { EnableRaisingEvents = true };
        _watcher.Renamed += (sender, e) => Receive(e.FullPath, received);
        _watcher.Created += (sender, e) => Receive(e.FullPath, received);
    }

    private static void Receive(string file, Action<List<string>> received)
    {
        string text;
        try
        {
            text = File.ReadAllText(file, Encoding.UTF8);
            File.Delete(file);
        }
        catch (IOException)
        {
            return;
        }

        received(JsonConvert.DeserializeObject<List<string>>(text));
    }

    private static bool IsRunning(int pid)
    {
        try
        {
            return !Process.GetProcessById(pid).HasExited;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }
}
