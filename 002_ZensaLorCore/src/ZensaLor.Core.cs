using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using NLog;
using ThreadingTask = System.Threading.Tasks.Task;
namespace ZensaLor.Core
{
	// >> File: ZensaLor.Core/Helpers/AssemblyResolver.cs

	public class ZensaLorResolveEventArgs : ResolveEventArgs
	{
		#region Private Instance Fields

		private bool fReflectOnly;
		private Assembly fAssembly;

		#endregion

		#region Constructors and Destructors

		public ZensaLorResolveEventArgs(ResolveEventArgs args, bool reflectOnly) : base(args.Name, args.RequestingAssembly)
		{
			ReflectOnly = reflectOnly;
		}

		#endregion

		#region Public Instance Properties

		public bool ReflectOnly
		{
			get
			{
				return this.fReflectOnly;
			}

			private set
			{
				this.fReflectOnly = value;
			}
		}

		public Assembly Assembly
		{
			get
			{
				return this.fAssembly;
			}

			private set
			{
				this.fAssembly = value;
			}
		}

		#endregion

		#region Public Instance Methods

		public void LoadAssembly(string path)
		{
			// ReflectOnly matches the event that raised these args, so the loaded assembly fits
			// the context the runtime asked for.
			Assembly = ReflectOnly ? Assembly.ReflectionOnlyLoadFrom(path) : Assembly.LoadFile(path);
		}

		public void LoadAssembly(byte[] rawBytes)
		{
			Assembly = ReflectOnly ? Assembly.ReflectionOnlyLoad(rawBytes) : Assembly.Load(rawBytes);
		}

		#endregion
	}

	public class AssemblyResolver
	{
		#region Constants and Fields
		
		private static readonly Logger logger;

		public static readonly AssemblyResolver Instance;

		private static string rootDirectory;

		private static string pluginDirectory;

		private static string dataDirectory;

		private static string tempDirectory;

		private static string logDirectory;

		private static string applicationName;

		private static Guid executionGroupKey;
		
		private static readonly string executableDirectory;

		private static int emergencyLogCalls;

		private const string CriticalErrorLogFile = "ZensaLorCriticalError.txt";

		private static readonly object emergencyLogLock;

		private static readonly bool IsZensaLorCentral;

		#endregion
		
		#region Constructors and Destructors
		
		// Must explicitly define a static constructor to tell C# compiler
		// not to mark type as beforefieldinit
		static AssemblyResolver()
		{
			// Creating the instance first hooks the AppDomain resolve events. Resolution is
			// therefore active as soon as the type is first touched, even if a later step throws.
			Instance = new AssemblyResolver();
			emergencyLogLock = new object();
			try
			{
				IsZensaLorCentral = AppDomain.CurrentDomain.FriendlyName.StartsWith("ZensaLorCentral");

				string processName = Process.GetCurrentProcess().ProcessName;

				ApplicationName = processName.EndsWith(".exe") ? Path.GetFileNameWithoutExtension(processName) : processName;

				executableDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;

				logger = LogManager.GetLogger("AssemblyResolver");
				
				RootDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZensaLor");
				
				PluginDirectory = Path.Combine(RootDirectory, "Plugin Cache");
				Directory.CreateDirectory(PluginDirectory);

				ReflectionDataDirectory = Path.Combine(RootDirectory, "Reflection Data");
				Directory.CreateDirectory(ReflectionDataDirectory);

				LogDirectory = Path.Combine(RootDirectory, "Logs");

				TempDirectory = Path.Combine(RootDirectory, "Reflection Temp");
				Directory.CreateDirectory(TempDirectory);

				// Cleanup any temp assemblies that couldn't be deleted
				ThreadingTask.Factory.StartNew(Cleanup).IgnoreExceptions();
			}
			catch (Exception ex)
			{
				// Any step above may have failed before assignment. Logger or the directory
				// properties can then be null, so this path must not depend on them.
				EmergencyLogMessage("Error initializing AssemblyResolver => {0}", ex);
			}
		}

		public static void Initialize()
		{
			logger.Debug("Initializing Core AssemblyResolver - PluginDirectory {0}", PluginDirectory);
		}

		/// <summary>
		/// Set the path to use for the plugin directory.
		/// </summary>
		/// <param name="path"></param>
		public static void SetPluginDirectory(string path)
		{
			PluginDirectory = path;
		}
		#endregion

		#region Constructors and Destructors

		protected AssemblyResolver()
		{
			AppDomain.CurrentDomain.AssemblyResolve += HandleAssemblyResolve;
			AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += OnReflectionOnlyAssemblyResolve;
		}

		#endregion
		
		#region Public Instance Methods

		private readonly List<string> probeDirectories = new List<string>();

		public void AddProbeDirectory(string path, bool create)
		{
			var fullPath = Path.GetFullPath(path);
			if (create)
			{
				Directory.CreateDirectory(fullPath);
			}
			// Directories are compared by full path, ignoring case, so adding one twice keeps the
			// first entry. Insertion order is the search order.
			if (probeDirectories.All(x => string.Compare(x, fullPath, StringComparison.OrdinalIgnoreCase) != 0))
			{
				probeDirectories.Add(fullPath);
			}
		}

		public void RemoveProbeDirectory(string path)
		{
			var fullPath = Path.GetFullPath(path);
			if (probeDirectories.Any(x => string.Compare(x, fullPath, StringComparison.OrdinalIgnoreCase) == 0))
			{
				probeDirectories.RemoveAll(x => string.Compare(x, fullPath, StringComparison.OrdinalIgnoreCase) == 0);
			}
		}

		/// <summary>
		/// Create an application domain that initializes the resolver on startup.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static AppDomain CreateAppDomain(string name)
		{
			var ads = new AppDomainSetup
			          {
				          ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
				          AppDomainInitializer = args => Initialize()
			          };

			return AppDomain.CreateDomain(name, AppDomain.CurrentDomain.Evidence, ads);
		}

		#endregion

		#region Public Delegates

		public delegate string AssemblyLocationDelegate(ResolveEventArgs requestArgs);

		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Manually resolve an assembly.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public Assembly Resolve(AssemblyName name)
		{
			return ResolveAssembly(this, new ResolveEventArgs(name.FullName, Assembly.GetExecutingAssembly()), false);
		}

		#endregion

		private Assembly OnReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
		{
			return ResolveOnEvent(sender, args, true) ?? ResolveAssembly(sender, args, true);
		}

		private Assembly HandleAssemblyResolve(object sender, ResolveEventArgs args)
		{
			return ResolveOnEvent(sender, args, false) ?? ResolveAssembly(sender, args, false);
		}

		private Assembly ResolveOnEvent(object sender, ResolveEventArgs args, bool reflectionOnly)
		{
			if (OnAssemblyResolveEvent != null)
			{
				ZensaLorResolveEventArgs ourArgs = new ZensaLorResolveEventArgs(args, reflectionOnly);

				// Every handler receives the same args object. The first handler to set Assembly
				// wins, and the remaining handlers are not invoked.
				foreach (Delegate handler in OnAssemblyResolveEvent.GetInvocationList())
				{
					handler.DynamicInvoke(sender, ourArgs);

					if (ourArgs.Assembly != null)
						return ourArgs.Assembly;
				}
			}

			return null;
		}

		private Assembly ResolveAssembly(AssemblyName assemblyName, bool reflectionOnly)
		{
			var filePath = GetCachedFileName(assemblyName);

			Assembly resolvedAssembly = null;

			// Reflection-only requests bypass the cache in both directions, so a reflection-only
			// load is never returned for an execution request.
			if (!reflectionOnly)
			{
				// First scan the current application domain. This is the most common scenario.
				if (AssemblyCache.Count == 0)
				{
					foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
					{
						// Keys are name plus version, compared case-insensitively. Two loaded
						// assemblies with the same key leave the last one enumerated.
						AssemblyCache.AddOrUpdate(GetCachedFileName(assembly.GetName()), assembly, (x, y) => assembly);
					}
				}
				if (AssemblyCache.TryGetValue(filePath, out resolvedAssembly))
				{
					return resolvedAssembly;
				}
			}

			logger.Debug("OnAssemblyResolve, name: {0}", assemblyName);

			try
			{
				var path = GetAssemblyPath(assemblyName);

				if (!string.IsNullOrEmpty(path))
				{
					resolvedAssembly = reflectionOnly ? Assembly.ReflectionOnlyLoadFrom(path) : Assembly.LoadFile(path);
				}
			}
			catch (Exception ex)
			{
				logger.Error("Unable to resolve assembly {0} => {1}", assemblyName, ex.GetExceptionChain(false));
			}

			// Do not cache reflection-load assemblies
			if (!reflectionOnly && resolvedAssembly != null)
			{
				AssemblyCache.TryAdd(filePath, resolvedAssembly);
			}

			return resolvedAssembly;
		}

		private Assembly ResolveAssembly(object sender, ResolveEventArgs args, bool reflectionOnly)
		{
			AssemblyName assemblyName = new AssemblyName(args.Name);

			// Filter satellite assemblies
			if (assemblyName.Name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase)
				|| assemblyName.Name.EndsWith(".mui", StringComparison.OrdinalIgnoreCase))
				return null;

			var assembly = ResolveAssembly(assemblyName, reflectionOnly);

			if (assembly == null)
				logger.Debug("OnAssemblyResolve, assembly not found, requester: {0}, name: {1}", args.RequestingAssembly, args.Name);

			return assembly;
		}

		/// <summary>
		/// Ask any attached handlers where to locate the given
		/// file, and if all else fails, search in a local directory
		/// </summary>
		/// <returns></returns>
		public string GetAssemblyPath(AssemblyName assemblyName)
		{
			// Search order is: probe directories, then the executable directory, then (outside
			// ZensaLorCentral) the plugin cache, the location handlers, and finally the plugin
			// directory by plain name. The first hit wins. The method returns string.Empty when
			// nothing is found or an error occurs, and null only in ZensaLorCentral. Callers test
			// IsNullOrEmpty.
			try
			{
				var filePath = GetCachedFileName(assemblyName);

				foreach (string probeDirectory in probeDirectories)
				{
					string requestedAssemblyPath0 = Path.Combine(probeDirectory, assemblyName.Name + ".dll");
					// A plain "Name.dll" is accepted only when its full name, including version
					// and public key token, matches exactly.
					if (File.Exists(requestedAssemblyPath0) && AssemblyName.GetAssemblyName(requestedAssemblyPath0).FullName == assemblyName.FullName)
					{
						return requestedAssemblyPath0;
					}

					string requestedAssemblyPath = Path.Combine(probeDirectory, filePath);
					if (File.Exists(requestedAssemblyPath))
					{
						return requestedAssemblyPath;
					}
				}

				var executableDirAssemblyPath = Path.Combine(executableDirectory, assemblyName.Name + ".dll");
				if (File.Exists(executableDirAssemblyPath))
				{
					var nameCached = AssemblyName.GetAssemblyName(executableDirAssemblyPath);
					if (nameCached != null)
					{
						// Microsoft.* assemblies in the executable directory are accepted whatever
						// their version or key.
						if (nameCached.Name.StartsWith("Microsoft.", StringComparison.OrdinalIgnoreCase))
						{
							return executableDirAssemblyPath;
						}
						else if (nameCached.FullName == assemblyName.FullName)
						{
							return executableDirAssemblyPath;
						}
					}
				}


				var requestedAssemblyPath1 = Path.Combine(executableDirectory, filePath);
				if (File.Exists(requestedAssemblyPath1))
				{
					return requestedAssemblyPath1;
				}

				if (IsZensaLorCentral)
				{
					return null;
				}

				var temp = Path.Combine(PluginDirectory, filePath);
				if (File.Exists(temp))
				{
					return temp;
				}

				if (AssemblyLocationEvent != null)
				{
					ResolveEventArgs args = new ResolveEventArgs(assemblyName.FullName);

					// Handlers are asked in subscription order. The first non-empty path returned
					// is used without checking that the file exists.
					foreach (Delegate handler in AssemblyLocationEvent.GetInvocationList())
					{
						var path = handler.DynamicInvoke(args) as string;
						if (!string.IsNullOrEmpty(path))
							return path;
					}
				}
				var requestedAssemblyPath2 = Path.Combine(PluginDirectory, assemblyName.Name) + ".dll";
				if (File.Exists(requestedAssemblyPath2))
				{
					return requestedAssemblyPath2;
				}

				logger.Debug("Assembly not found in any attached dynamic assembly directory: {0}", assemblyName.Name);
				return string.Empty;
			}
			catch (Exception ex)
			{
				logger.Error("Default Assembly Resolver Assembly Load Error: {0}, {1}", assemblyName.Name, ex.GetExceptionChain(false));
				return string.Empty;
			}
		}

		/// <summary>
		/// Copy to our plugin directory.
		/// </summary>
		/// <param name="assemblyFile"></param>
		/// <param name="destination">If not null, the file will be copied to this folder instead
		/// of the plugin directory</param>
		/// <returns></returns>
		public string CacheAssembly(AssemblyFile assemblyFile, string destination = null)
		{
			if(destination == null)
			{
				destination = PluginDirectory;
			}

			AssemblyName assemblyName = new AssemblyName(assemblyFile.AssemblyNameString);
			var filePath = GetCachedFileName(assemblyName);

			var destinationFile = Path.Combine(destination, filePath);

			// Use a fairly unique name to minimize the chances of a collision.
			// We want this process to be atomic. In the odd event our application becomes multi-process, use a win32
			// kernel mutex to synchronize file system access.
			using (var fileMutex = new Mutex(false, assemblyName.Name))
			{
				// Wait no more than 30 seconds. Consider raising at some point
				// if necessary.
				bool waited = fileMutex.WaitOne(30000, false);

				try
				{
					// If a file is already cached, check if it collides with the one currently being
					// sent to us. If so, move the cached file aside as a temporary backup before
					// caching the new one.
					if (File.Exists(destinationFile))
					{
						AssemblyFile cachedFile = new AssemblyFile(destinationFile);

						if (assemblyFile.CollidesWith(cachedFile))
						{
							logger.Info("Assembly from server collides with cached assembly, saving old {0} (Version {1}, Build Date {2}), and caching new {3} (Version {4}, Build Date {5})",
										Path.GetFileName(destinationFile), cachedFile.FileVersion, cachedFile.BuildDateTime,
										assemblyFile.FileVersion, assemblyFile.BuildDateTime);

							// The backup name is the cached file name plus ".backup", eight random
							// characters and ".tmp", for example "X.dll.backupab12cd34.tmp".
							// Cleanup deletes these on the next start once they are no longer
							// locked.
							var tempFile = destinationFile + ".backup" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".tmp";

							try
							{
								File.Move(destinationFile, tempFile);

								// Recursion is our friend. :)
								Instance.CacheAssembly(assemblyFile);
							}
							catch (Exception ex)
							{
								logger.Error("{0} is currently in use and cannot be renamed for backup, terminating assembly cache operation => {1}", assemblyFile.Name, ex);
							}
						}
					}

					File.Copy(assemblyFile.FilePath, destinationFile, true);
				}
				finally
				{
					if (waited)
					{
						fileMutex.ReleaseMutex();
					}
				}
				return destinationFile;
			}
		}
		#region Private Static Methods

		private static void Cleanup()
		{
			var files = Directory.GetFiles(PluginDirectory, "*.tmp");

			foreach (var file in files)
			{
				try
				{
					File.Delete(file);
				}
				catch
				{
					// file in use
				}
			}
		}

		/// <summary>
		///  Given the assembly name, returns the path to where it should reside on disk.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetCachedFilePath(AssemblyName name)
		{
			return Path.Combine(PluginDirectory, GetCachedFileName(name));
		}

		/// <summary>
		/// The file name always includes a version, with the default used when none is given.
		/// Different versions therefore never share a file or cache key.
		/// </summary>
		public static string GetCachedFileName(AssemblyName assemblyName)
		{
			if (assemblyName.Version == null)
			{
				return string.Format(Constants.APP_ASSEMBLY_FILE_FORMAT, assemblyName.Name, Constants.DEFAULT_ASSEMBLY_VERSION);
			}
			else
			{
				return string.Format(Constants.APP_ASSEMBLY_FILE_FORMAT, assemblyName.Name, assemblyName.Version);
			}
		}
		#endregion

		#region Emergency Logging

		private static readonly ConcurrentDictionary<string, Assembly> AssemblyCache = new ConcurrentDictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);
		private static AssemblyLocationDelegate AssemblyLocationEvent;
		private static EventHandler<ZensaLorResolveEventArgs> OnAssemblyResolveEvent;

		public static string RootDirectory
		{
			get
			{
				return rootDirectory;
			}

			private set
			{
				rootDirectory = value;
			}
		}

		public static string PluginDirectory
		{
			get
			{
				return pluginDirectory;
			}

			private set
			{
				pluginDirectory = value;
			}
		}

		public static string ReflectionDataDirectory
		{
			get
			{
				return dataDirectory;
			}

			private set
			{
				dataDirectory = value;
			}
		}

		public static string TempDirectory
		{
			get
			{
				return tempDirectory;
			}

			private set
			{
				tempDirectory = value;
			}
		}

		public static string LogDirectory
		{
			get
			{
				return logDirectory;
			}

			private set
			{
				logDirectory = value;
			}
		}

		public static string ApplicationName
		{
			get
			{
				return applicationName;
			}

			private set
			{
				applicationName = value;
			}
		}

		public static Guid ExecutionGroupKey
		{
			get
			{
				return executionGroupKey;
			}

			set
			{
				executionGroupKey = value;
			}
		}

		public static event AssemblyLocationDelegate OnAssemblyLocationNotFound
		{
			add
			{
				AssemblyLocationDelegate newHandler;

				AssemblyLocationDelegate snapshot;

				do
				{
					// This is a lock-free update. If another thread replaced the delegate between
					// this read and the swap, CompareExchange fails and the loop retries on the
					// new value.
					snapshot = AssemblyLocationEvent;
					newHandler = (AssemblyLocationDelegate)Delegate.Combine(snapshot, value);
					// Only set the newHandler if snapshot is the same (i.e. no thread switch occurred)
				} while (Interlocked.CompareExchange(ref AssemblyLocationEvent, newHandler, snapshot) != snapshot);
			}
			remove
			{
				AssemblyLocationDelegate newHandler;

				AssemblyLocationDelegate snapshot;

				do
				{
					snapshot = AssemblyLocationEvent;
					newHandler = (AssemblyLocationDelegate)Delegate.Remove(snapshot, value);
					// Only set the newHandler if snapshot is the same (i.e. no thread switch occurred)
				} while (Interlocked.CompareExchange(ref AssemblyLocationEvent, newHandler, snapshot) != snapshot);
			}
		}

		public static event EventHandler<ZensaLorResolveEventArgs> OnAssemblyResolve
		{
			add
			{
				EventHandler<ZensaLorResolveEventArgs> newHandler;

				EventHandler<ZensaLorResolveEventArgs> snapshot;

				do
				{
					snapshot = OnAssemblyResolveEvent;
					newHandler = (EventHandler<ZensaLorResolveEventArgs>)Delegate.Combine(snapshot, value);
					// Only set the newHandler if snapshot is the same (i.e. no thread switch occurred)
				} while (Interlocked.CompareExchange(ref OnAssemblyResolveEvent, newHandler, snapshot) != snapshot);
			}
			remove
			{
				EventHandler<ZensaLorResolveEventArgs> newHandler;

				EventHandler<ZensaLorResolveEventArgs> snapshot;

				do
				{
					snapshot = OnAssemblyResolveEvent;
					newHandler = (EventHandler<ZensaLorResolveEventArgs>)Delegate.Remove(snapshot, value);
					// Only set the newHandler if snapshot is the same (i.e. no thread switch occurred)
				} while (Interlocked.CompareExchange(ref OnAssemblyResolveEvent, newHandler, snapshot) != snapshot);
			}
		}

		/// <summary>
		/// For use when the logger is not initialized or unavailable.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="args"></param>
		public static void EmergencyLogMessage(string message, params object[] args)
		{
			try
			{
				// At most 99 messages are written per process. After that, calls only increment
				// the counter.
				var calls = Interlocked.Increment(ref emergencyLogCalls);
				if (calls < 100)
				{
					var logFolder = LogDirectory ?? Path.GetTempPath();
					var logFile = Path.Combine(logFolder, CriticalErrorLogFile);

					lock (emergencyLogLock)
					{
						// The lock serializes writers within this process only.
						// FileShare.ReadWrite lets other processes append to the same file at the
						// same time.
						using (FileStream fs = new FileStream(logFile, FileMode.OpenOrCreate, FileAccess.Write,
							FileShare.ReadWrite | FileShare.Delete))
						{
							using (StreamWriter writer = new StreamWriter(fs))
							{
								// If the log file is over 10 MB, reset it
								if (fs.Length > 0xA00000)
								{
									fs.SetLength(0);
								}
								else
								{
									fs.Seek(0, SeekOrigin.End);
								}
								writer.Write("[{0}] ", DateTime.Now);
								// Ignore message format exceptions here
								try
								{
									writer.WriteLine(message, args);
								}
								catch
								{
									writer.Write(message);
									writer.Write(args.Stringify());
								}
								writer.WriteLine();
							}
						}
					}

					// This format call is unguarded. A malformed format string ends up in the
					// outer catch, which writes only to the console.
					EventLog.WriteEntry(Constants.APP_NAME, string.Format(message, args),
						EventLogEntryType.Error);

					System.Console.WriteLine(message, args);
				}
			}
			catch (Exception inner)
			{
				System.Console.WriteLine("Unable to write critical message to log file => {0}", inner);
			}
		}

		#endregion
	}
	// << File: ZensaLor.Core/Helpers/AssemblyResolver.cs
	
	// >> File: ZensaLor.Core/Helpers/Base64Encoding.cs

	#region Using Directives
	#endregion

	public class Base64DecodeException : Exception
	{
		#region Private Instance Fields

		private int fErrorOffset;

		#endregion

		#region Constructors and Destructors

		public Base64DecodeException(string message, int offset) : base(message)
		{
			ErrorOffset = offset;
		}

		#endregion

		#region Public Instance Properties

		public int ErrorOffset
		{
			get
			{
				return this.fErrorOffset;
			}

			private set
			{
				this.fErrorOffset = value;
			}
		}

		#endregion
	}

	public static class Base64Encoder
	{
		#region Public Static Methods

		public static void Encode(string inFileName, string outFileName)
		{
			// Open the sourcefile for read access, and a file to write the base64 to
			using (FileStream inFile = File.OpenRead(inFileName))
			{
				using (FileStream outFile = File.Create(outFileName))
				{
                    System.IO.Stream convert = outFile;

					Encode(inFile, convert);
				}
			}
		}

		public static void Encode(Stream inFile, Stream outFile)
		{
			// Create the Base64 CryptoStream we'll wrap the output with
			ICryptoTransform toBase64Transform = new ToBase64Transform();
			using (CryptoStream base64Stream = new CryptoStream(outFile, toBase64Transform, CryptoStreamMode.Write))
			{
				// Write all of the data from the input file through the Base64 stream
				// and out to the output file
				// Allocate a 4096 byte (should be >= 1000) buffer to read in the file
				byte[] buffer = new byte[4 * 1024];

				int numRead;

				// Read the file, encode, and write out
				while ((numRead = inFile.Read(buffer, 0, buffer.Length)) > 0)
				{
					base64Stream.Write(buffer, 0, numRead);
				}

				// Flush the results of the last block operation
				base64Stream.FlushFinalBlock();
			}
		}

		public static void Decode(string inFileName, string outFileName)
		{
			// Open the sourcefile for read access, and a file to write the decoded data to
			using (FileStream inFile = File.OpenRead(inFileName))
			{
				using (FileStream outFile = File.Create(outFileName))
				{
					// Copy from one to the other
					Decode(inFile, outFile);
				}
			}
		}

		[DebuggerHidden]
		public static void Decode(Stream inFile, Stream outFile, int maxSize = Int32.MaxValue)
		{
			// Create the Base64 CryptoStream we'll wrap the output with
			FromBase64Transform fromBase64Transform = new FromBase64Transform();
			using (CryptoStream base64Stream = new CryptoStream(inFile, fromBase64Transform, CryptoStreamMode.Read))
			{
				byte[] buffer = new byte[4 * 1024];

				// Read the input stream, decode, and write out
				int bytesRead;

				int cumulative = 0;

				while ((bytesRead = base64Stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					outFile.Write(buffer, 0, bytesRead);

					cumulative += bytesRead;

					// The limit is checked after each write, so the output can exceed maxSize by
					// up to one buffer. For example, with maxSize 5000, two reads give 8192 bytes
					// before the loop stops.
					if (cumulative > maxSize)
						break;
				}

				// Must call Flush on the input stream (rather than Write)
				// This finishes processing on any bytes in the CryptoStream and then calls FlushFinalBlock
				base64Stream.Flush();
			}
		}

		public static string GetBase64Error(string val)
		{
			// Make sure there is an input string
			if (val.Length < 4)
			{
				return String.Format("Invalid base64 string length: {0}", val.Length);
			}
			else
			{
				// Make sure the length is a multiple of four
				int rem = (val.Length % 4);
				if (rem != 0)
				{
					return String.Format("Invalid base64 string length: {0} characters", val.Length);
				}
				else
				{
					// Figure out how many characters to look through when checking for invalid characters
					// After we hit the first '=', they all need to be '='
					int checkOffset = val.Length - 1;
					// Up to three trailing '=' are excluded from the character scan. For example,
					// with "abcdef==" (length 8), checkOffset ends at 5, so only the first six
					// characters are checked.
					if (val[checkOffset] == '=')
					{
						checkOffset--;
						if (val[checkOffset] == '=')
						{
							checkOffset--;
						}
						if (val[checkOffset] == '=')
						{
							checkOffset--;
						}
					}

					// Make sure we have valid base64 values and only hit '=' as the last possible values
					int charOffset = 0;
					foreach (char nextChar in val)
					{
						// IsBase64Char rejects '=', so an '=' before the trailing padding is
						// reported as invalid at its offset.
						if (charOffset > checkOffset)
						{
							// Only padding remains
							break;
						}

						if (IsBase64Char(nextChar))
						{
							// This is a valid base64 char
							charOffset++;
						}
						else
						{
							return String.Format("Invalid base64 character found and 0x{0:X}\nCharacter Offset: {1}", nextChar, charOffset);
						}
					}

					// No error
					return null;
				}
			}
		}

		public static bool IsBase64Char(char c)
		{
			return ((c >= '0') && (c <= '9')) || 
				((c >= 'A') && (c <= 'Z')) || 
				((c >= 'a') && (c <= 'z')) ||
				(c == '+') ||
				(c == '/');
		}

		public static void MemoryEncode(string inFileName, string outFileName)
		{
			// Read the entire file and Base64 encode it in memory

			// Read the entire file
			byte[] inData = File.ReadAllBytes(inFileName);

			// Convert it using the built-in Base64 encoder
			string base64Text = Convert.ToBase64String(inData);

			// Write out the data
			File.WriteAllText(outFileName, base64Text);
		}
		#endregion
	}
	// << File: ZensaLor.Core/Helpers/Base64Encoding.cs
}
