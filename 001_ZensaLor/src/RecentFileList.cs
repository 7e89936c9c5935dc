using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// The files opened last, the newest first, without repeats; at most <see cref="FilesToMaintain"/>.
/// </summary>
public sealed class RecentFileList
{
    public int FilesToMaintain { get; set; } = 10;

    /// <summary>Gets or sets the files (kept in the settings).</summary>
    public List<string> Files { get; set; } = new List<string>();

    public string LastOpenedFile => Files.FirstOrDefault();

    /// <summary>Puts a file first.</summary>
    public void Add(string path)
    {
        RemovePath(path);
        Files.Insert(0, path);
        if (Files.Count > FilesToMaintain)
        {
            Files.RemoveRange(FilesToMaintain, Files.Count - FilesToMaintain);
        }
    }

    public void RemovePath(string path)
    {
        Files.RemoveAll(file => string.Equals(file, path, StringComparison.OrdinalIgnoreCase));
    }

    public IEnumerable<string> GetFiles()
    {
        return Files.ToList();
    }

    /// <summary>
    /// Shortens a path to at most <paramref name="maxLength"/> characters by putting "..." in place of folders
    /// in its middle; the file name stays whole.
    /// </summary>
    public static string ConvertMaxLength(string path, int maxLength)
    {
        if (path == null || path.Length <= maxLength)
        {
            return path;
        }

        string fileName = Path.GetFileName(path);
        string folder = path.Substring(0, path.Length - fileName.Length);
        int keep = maxLength - fileName.Length - 4;
        if (keep <= 0)
        {
            return fileName.Length <= maxLength ? fileName : "..." + fileName.Substring(fileName.Length - maxLength + 3);
        }

        return folder.Substring(0, keep) + "..." + Path.DirectorySeparatorChar + fileName;
    }

    #region Other names callers use

    public IEnumerable<string> GetFileList() => GetFiles();

    public void AddDocument(string path) => Add(path);

    public void RemoveDocument(string path) => RemovePath(path);

    public static string GetTrimmedFileName(string path, int maxLength) => ConvertMaxLength(path, maxLength);

    #endregion
}
