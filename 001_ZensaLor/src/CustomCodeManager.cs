/*
 * Loads, saves and deletes custom function definitions, kept as one XML file each in a folder, and
 * reads a bundle of them from a stream. DynamicClasses is the in-memory list that bindings see.
 * Load() replaces it from the folder and Load(Stream) appends to it. Remove takes a function out
 * of both the list and the folder, while Save only writes the file and leaves the list unchanged.
 * ReadFunction is the one reader both loads share.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ZensaLor.Core;

/// <summary>
/// Keeps the user's custom functions: one XML file per function in a folder, each written as a
/// &lt;CustomFunction Id Name Language&gt; with its Description, SourceCode and References; the default
/// functions come as a &lt;CustomFunctions&gt; document of the same elements.
/// </summary>
internal sealed class CustomCodeManager
{
	private readonly string folderPath;

	public CustomCodeManager(string folderPath)
	{
		this.folderPath = folderPath;
	}

	public BindingList<DynamicClass> DynamicClasses { get; } = new BindingList<DynamicClass>();

	public int Count => DynamicClasses.Count;

	/// <summary>Reads every function file of the folder.</summary>
	public void Load()
	{
		// Cleared first so that a reload replaces the list; a missing folder leaves it empty.
		DynamicClasses.Clear();
		if (!Directory.Exists(folderPath))
		{
			return;
		}

		// Files are read oldest-created first.
		foreach (string file in Directory.GetFiles(folderPath, "*.xml").OrderBy(file => File.GetCreationTimeUtc(file)))
		{
			DynamicClasses.Add(ReadFunction(XElement.Load(file)));
		}
	}

	/// <summary>Adds the functions of a &lt;CustomFunctions&gt; document.</summary>
	public void Load(Stream stream)
	{
		// Only direct CustomFunction children of the root are read, and nothing is cleared, so
		// loading the same bundle twice gives duplicates.
		foreach (XElement element in XDocument.Load(stream).Root.Elements("CustomFunction"))
		{
			DynamicClasses.Add(ReadFunction(element));
		}
	}

	public void Save(DynamicClass dynamicClass)
	{
		Directory.CreateDirectory(folderPath);
		// Null Name, Description and SourceCode are written as empty. The source goes in CDATA so
		// its < and & characters stay as typed.
		new XElement("CustomFunction",
			new XAttribute("Id", dynamicClass.Identifier),
			new XAttribute("Name", dynamicClass.Name ?? string.Empty),
			new XAttribute("Language", dynamicClass.Language),
			new XElement("Description", dynamicClass.Description ?? string.Empty),
			new XElement("SourceCode", new XCData(dynamicClass.SourceCode ?? string.Empty)),
			dynamicClass.References.Select(reference => new XElement("Reference", reference.FilePath)),
			dynamicClass.GacReferences.Select(reference => new XElement("GacReference", reference.FilePath)))
			.Save(FilePath(dynamicClass));
	}

	public void Remove(DynamicClass dynamicClass)
	{
		DynamicClasses.Remove(dynamicClass);
		// The file to delete is found from Identifier alone.
		File.Delete(FilePath(dynamicClass));
	}

	private string FilePath(DynamicClass dynamicClass)
	{
		return Path.Combine(folderPath, dynamicClass.Identifier + ".xml");
	}

	private static DynamicClass ReadFunction(XElement element)
	{
		// A missing Language attribute means CSharp. A name that isn't a Language member makes
		// Enum.Parse throw, which ends Load with the list holding only the files read before it.
		var language = (Language)Enum.Parse(typeof(Language), (string)element.Attribute("Language") ?? "CSharp");
		// A file without an Id gets a fresh Guid each time it is read. Name and Description may
		// stay null; SourceCode never does.
		var dynamicClass = new DynamicClass(typeof(BaseCustomFunction), language, RuntimeCompilerVersion.Default)
		{
			Identifier = element.Attribute("Id") != null ? (Guid)element.Attribute("Id") : Guid.NewGuid(),
			Name = (string)element.Attribute("Name"),
			Description = (string)element.Element("Description"),
			SourceCode = (string)element.Element("SourceCode") ?? string.Empty
		};
		// References whose file no longer exists on disk are dropped without notice.
		dynamicClass.AddReferences(element.Elements("Reference").Where(reference => File.Exists(reference.Value)).Select(reference => new AssemblyFile(reference.Value)));
		dynamicClass.AddGacReferences(element.Elements("GacReference").Where(reference => File.Exists(reference.Value)).Select(reference => new AssemblyFile(reference.Value)));
		return dynamicClass;
	}
}
