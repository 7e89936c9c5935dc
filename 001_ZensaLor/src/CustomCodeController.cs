/*
 * Loads, creates, saves, removes and runs user-written dynamic classes, with storage handled by a
 * CustomCodeManager rooted in a folder under the current user's app-data path. When nothing is
 * stored yet, loading seeds the manager from embedded default code and writes those classes back.
 * A run snapshots the messages of open ActiveContext views on the calling thread, then compiles,
 * instantiates and executes the class on a background task. The result goes back to the editor
 * through a callback. The last instantiated function is kept so it can be cancelled.
 */
using ZensaLor.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using NLog;

internal sealed partial class CustomCodeController : ConfigurableBase
{
	private static readonly Logger logger = NLog.LogManager.GetLogger(StringResolver.LookupString(62142));

	private readonly CustomFunctionEditor editor;

	private readonly CustomCodeManager customCodeManager;

	private readonly string customCodePath;

	/// <summary>
	/// Set on the background task after a successful compile and read by CancelRunningFunction; it
	/// is not cleared afterwards, so it may point at a finished function.
	/// </summary>
	private BaseCustomFunction currentFunction;

	private readonly StatusEventArgs statusEventArgs = new StatusEventArgs();

	public BindingList<DynamicClass> DynamicClasses
	{
		get
		{
			return this.customCodeManager.DynamicClasses;
		}
	}

	public CustomCodeController(CustomFunctionEditor editor) : base(editor)
	{
		this.customCodePath = Path.Combine(Context.Settings.CurrentUserAppDataFolderPath, StringResolver.LookupString(62178));
		this.customCodeManager = new CustomCodeManager(this.customCodePath);
		this.editor = editor;
		Context.Events.Subscribe<EventArgs>(AppEventKeys.Closing, new EventHandler<EventArgs>(this.OnClosing), ZensaLor.Common.HandlerType.UserInterfaceAsync, this);
	}

	public void LoadCustomCode()
	{
		try
		{
			this.customCodeManager.Load();
			// An empty store means first use, so each seeded class is saved and later loads read
			// it from disk instead.
			if (this.customCodeManager.Count == 0)
			{
				this.customCodeManager.Load(new MemoryStream(ZensaLor.Properties.Resources.DynamicCode));
				foreach (DynamicClass dynamicClass in this.customCodeManager.DynamicClasses)
				{
					this.customCodeManager.Save(dynamicClass);
				}
			}
		}
		catch (Exception ex)
		{
			// Load or seeding failures are logged and swallowed, leaving whatever classes were
			// loaded so far.
			CustomCodeController.logger.Log(LogLevel.Error, StringResolver.LookupString(62196), ex.GetExceptionChain(false));
		}
	}

	private void OnClosing(object sender, EventArgs args)
	{
		this.editor.ShowView();
	}

	/// <summary>
	/// The class is only added to the bound list, not persisted; SaveDynamicClass must be called to
	/// keep it. Each call gets a fresh Guid, so repeating a name creates distinct classes.
	/// </summary>
	public DynamicClass CreateDynamicClass(Type baseType, string name, string sourceCode = null)
	{
		DynamicClass dynamicClass = new DynamicClass(baseType, Language.CSharp, RuntimeCompilerVersion.Default)
		{
			Identifier = Guid.NewGuid(),
			Name = name,
			SourceCode = (sourceCode ?? ZensaLor.Properties.Resources.DefaultBaseCustomFunction)
		};
		this.customCodeManager.DynamicClasses.Add(dynamicClass);
		return dynamicClass;
	}

	public void RemoveDynamicClass(DynamicClass dynamicClass)
	{
		this.customCodeManager.Remove(dynamicClass);
	}

	public void RunDynamicClass(DynamicClass dynamicClass, RunType runType, MessageCollection messages, int startIndex, Action<DynamicClass, BaseCustomFunction, RunType> callback)
	{
		List<MessageCollectionInfo> messageInfos = null;
		// RunType.Unknown means compile and instantiate only, so no message snapshot is needed.
		if (runType != RunType.Unknown)
		{
			messageInfos = Context.DockArea.Contents
				.Where(content => content is ActiveContext)
				.Cast<ActiveContext>()
				.Select(context => new MessageCollectionInfo(context.Messages)
				{
					MessageIndex = context.CurrentMessageIndex
				})
				.ToList();
		}
		Task.Run(() =>
		{
			// Locking on the class instance stops two runs of the same class from compiling or
			// executing at once.
			lock (dynamicClass)
			{
				BaseCustomFunction function = null;
				// Compile or instantiation errors are swallowed, leaving function null.
				try
				{
					if (dynamicClass.Compile(false, false))
					{
						function = (BaseCustomFunction)dynamicClass.CreateInstance(StringResolver.LookupString(62090), false);
						this.currentFunction = function;
					}
				}
				catch (Exception)
				{
				}
				if (function != null && runType != RunType.Unknown)
				{
					function.OnProgressUpdate += new ProgressDelegate(this.OnProgressUpdate);
					// A null messages argument is replaced by an empty collection.
					function.Set(runType, messageInfos, messages ?? new MessageCollection(null, StringResolver.LookupString(62109), 0), startIndex);
					this.ExecuteFunction(dynamicClass.Name, function);
				}
				// The callback runs in every case, including failure, where function is null.
				ControlExtensions.InvokeDelegate(this.editor, callback, new object[] { dynamicClass, function, runType });
			}
		});
	}

	public void CancelRunningFunction()
	{
		// A local copy keeps the null check and the write on the same reference if the background
		// task swaps the field; cancelling only sets a flag the function has to check.
		BaseCustomFunction baseCustomFunction = this.currentFunction;
		if (baseCustomFunction != null)
		{
			baseCustomFunction.Cancel = true;
		}
	}

	public void SaveDynamicClass(DynamicClass dynamicClass)
	{
		this.customCodeManager.Save(dynamicClass);
	}
}
