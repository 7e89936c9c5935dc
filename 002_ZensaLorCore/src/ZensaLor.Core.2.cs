using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core {
    public class Asserts {
        private BaseCustomFunction function;

        internal Asserts(BaseCustomFunction b) {
            function = b;
        }

        /// <summary>
        /// Determines whether the specified string <paramref name="text" /> equals the specified node value
        /// </summary>
        public void Equal(HL7Node node, string text) {
            string a = node.ToString();
            // This comparison is ordinal and case-sensitive.
            if (a != text) {
                function.Log(Severity.Error, node, string.Format("Value of node {0} ('{1}') does not equal expected value: '{2}'", node.Path, a, text));
            }
        }

        /// <summary>
        /// Determines whether the specified string <paramref name="text" /> does not equals the specified node value
        /// </summary>
        public void NotEqual(HL7Node node, string text) {
            string a = node.ToString();
            if (a == text) {
                function.Log(Severity.Error, node, string.Format("Value of node {0} ('{1}') is not valid", node.Path, a));
            }
        }

        /// <summary>
        /// Determines whether the value of the specified <paramref name="node" /> is empty 
        /// </summary>
        public void Empty(HL7Node node) {
            string a = node.ToString();
            if (!string.IsNullOrEmpty(a)) {
                function.Log(Severity.Error, node, string.Format("Value of node {0} ('{1}') should be empty", node.Path, a));
            }
        }

        /// <summary>
        /// Determines whether the value of the specified <paramref name="node" /> is not empty 
        /// </summary>
        public void NotEmpty(HL7Node node) {
            if (string.IsNullOrEmpty(node.ToString())) {
                function.Log(Severity.Error, node, string.Format("Value of node {0} is empty", node.Path));
            }
        }

        /// <summary>
        /// Determines whether the value of the specified <paramref name="node" /> is a number
        /// </summary>
        public void IsNumber(HL7Node node) {
            string a = node.ToString();
            // long.TryParse accepts only whole numbers, with an optional sign and surrounding
            // white space. "1.5" and values beyond the range of long fail.
            if (!long.TryParse(a, out long _)) {
                function.Log(Severity.Error, node, string.Format("Value of node {0} ('{1}') is not a number", node.Path, a));
            }
        }

        /// <summary>
        /// Determines whether the value of the specified <paramref name="node" /> matches one of the specified <paramref name="validValue" />s
        /// </summary>
        public void OneOf(HL7Node node, params string[] validValue) {
            this.OneOf(node, validValue.AsEnumerable());
        }

        /// <summary>
        /// Determines whether the value of the specified <paramref name="node" /> matches one of the specified <paramref name="validValue" />s
        /// </summary>
        public void OneOf(HL7Node node, IEnumerable<string> validValue)
        {
            string s = node.ToString();
            // validValue is enumerated again to build the message, so a lazily produced sequence
            // is evaluated twice. An empty list always fails and ends with "Should be one of .".
            if (!validValue.Any(b => s == b)) {
                int num = -1;
                var stringBuilder = new StringBuilder();
                var stringBuilder2 = stringBuilder.AppendFormat("Value of node {0} ('{1}') is not valid. Should be one of ", node.Path, s);
                foreach (string text3 in validValue) {
                    // num starts at -1 so that no separator is written before the first value.
                    if (++num > 0) {
                        stringBuilder.Append(", ");
                    }
                    // Null and empty allowed values are both shown as <Empty>.
                    if (string.IsNullOrEmpty(text3)) {
                        stringBuilder.Append("<Empty>");
                    } else {
                        stringBuilder.Append("\"");
                        stringBuilder.Append(text3);
                        stringBuilder.Append("\"");
                    }
                }
                stringBuilder.Append(".");
                function.Log(Severity.Error, node, stringBuilder.ToString());
            }
        }

        public void OneOf(HL7Path path, string previousValue, string proposedValue, IEnumerable<string> allowedTransition) {
            if (previousValue == null) {
                previousValue = string.Empty;
            }
            if (proposedValue == null) {
                proposedValue = string.Empty;
            }
            string text = null;
            foreach (string bbb in allowedTransition) {
                // Each entry has the form "FROM->A,B,C". An entry with no "->" throws only if it
                // is reached before a match, because the loop stops at the first match.
                int num = bbb.IndexOf("->", StringComparison.Ordinal);
                if (num < 0) {
                    throw new Exception("Allowed Transition proposals must be a string of the format: \"FROM->VALID1,VALID2,VALID3\".");
                }
                // The text before "->" must equal previousValue exactly, with the same length. The
                // first matching entry wins, so later entries with the same FROM are ignored. A
                // null or empty previous value matches an entry that starts with "->".
                if (previousValue.Length == num && string.Compare(previousValue, 0, bbb, 0, num) == 0) {
                    text = bbb;
                    break;
                }
            }
            if (text == null) {
                function.Log(Severity.Error, path, string.Format("Path '{1}' can not be changed from '{0}'.", previousValue, path));
                return;
            }
            // Scanning starts just past the "->". For example, with "ADT->ADT,ORU" and previous
            // "ADT", scanning starts at 5, the first comma is at 8, and the candidate is "ADT"
            // (length 3).
            int num2 = previousValue.Length + 2;
            int num3 = text.IndexOf(',');
            while (num3 >= 0) {
                int num4 = num3 - num2;
                // An empty item between separators, as in "A->,B" or "A->B,,C", is the only way to
                // allow an empty proposed value.
                if (num4 == 0) {
                    if (proposedValue.Length == 0) {
                        return;
                    }
                } else if (proposedValue.Length == num4 && string.Compare(text, num2, proposedValue, 0, num4) == 0) {
                    return;
                }
                num2 = num3 + 1;
                num3 = text.IndexOf(',', num2);
            }
            // The last item is accepted only if it is non-empty. A trailing comma ("A->B,") or a
            // bare "A->" adds no allowed value. In the example, this takes "ORU" from 9 to the end
            // (12 - 9 = 3).
            int length = text.Length - num2;
            if (length > 0 && proposedValue.Length == length && string.Compare(text, num2, proposedValue, 0, length) == 0) {
                return;
            }
            function.Log(Severity.Error, path, string.Format("Value '{0}' is not a valid transition from '{1}'.", proposedValue, previousValue));
        }

        /// <summary>
        /// Determines whether the specified node value is a valid timestamp
        /// </summary>
        public void ValidTimestamp(HL7ValueNode hl7ValueNode, string pattern) {
            if (!TimestampValidator.Validate(hl7ValueNode.Value, pattern)) {
                function.Log(Severity.Error, hl7ValueNode, string.Format("Value '{0}' is not a valid date/time format. It should be of the form '{1}'.", hl7ValueNode.Value, pattern));
            }
        }

        /// <summary>
        /// Determines whether the value of the specified <paramref name="hl7ValueNode" /> exceeds the specified <paramref name="maxLength" />
        /// </summary>
        public void MaximumLength(HL7ValueNode hl7ValueNode, int maxLength) {
            if (hl7ValueNode.Value.Length > maxLength) {
                function.Log(Severity.Error, hl7ValueNode, string.Format("Exceeded maximum length of {0} for value '{1}'.", maxLength, hl7ValueNode.Value));
            }
        }

        /// <summary>
        /// Determines whether the value of any items in the specified <paramref name="fieldNodeList" /> exceed the specified <paramref name="maxLength" />
        /// </summary>
        public void MaximumLength<T>(FieldNodeList<T> fieldNodeList, int maxLength) where T : HL7Node, new() {
            foreach (T ttt in fieldNodeList) {
                // T is constrained only to HL7Node, so this call always resolves to the HL7Node
                // overload, which measures ToString(), even when T is HL7ValueNode.
                this.MaximumLength(ttt, maxLength);
            }
        }

        /// <summary>
        /// Determines whether the value of any the specified <paramref name="hl7Node" /> exceeds the specified <paramref name="maxLength" />
        /// </summary>
        public void MaximumLength(HL7Node hl7Node, int maxLength) {
            if (hl7Node.ToString().Length > maxLength) {
                function.Log(Severity.Error, hl7Node, string.Format("Exceeded maximum length of {0} for value '{1}'.", maxLength, hl7Node));
            }
        }

        /// <summary>
        /// Determines whether the specified string <paramref name="format" /> equals the specified node value
        /// </summary>
        public void Equal(HL7Node hl7Node, string format, params object[] args) {
            // The arguments are formatted before comparing, so literal braces in format must be
            // doubled. A call with no extra arguments binds to the two-argument overload instead.
            this.Equal(hl7Node, string.Format(format, args));
        }

        /// <summary>
        /// Determines whether the number of <paramref name="fieldNodeList" /> items equals the specified number  
        /// </summary>
        public void FieldRepetitionCount<T>(FieldNodeList<T> fieldNodeList, int expectedFieldCount) where T : HL7Node, new() {
            if (fieldNodeList.Count != expectedFieldCount) {
                function.Log(Severity.Error, fieldNodeList, string.Format("Encountered {0} items but expected {1}", fieldNodeList.Count, expectedFieldCount));
            }
        }

        /// <summary>
        /// Determines whether the segments in the message follow the order specified by <paramref name="expectedOrder" />,
        /// a regular expression over the segment names. Spaces are ignored.
        /// 
        /// E.g. for the message 
        /// MSH|...
        /// PID|...
        /// PV1|...
        /// ORC|...
        /// OBR|...
        /// 
        /// Assert.ValidSegmentOrder(message, "MSH PID PV1 ORC OBR");  // No error is logged
        /// </summary>
        public void ValidSegmentOrder(HL7Message message, string expectedOrder) {
            // Braces and spaces are stripped here only for the text of the error message. The
            // regex below keeps the braces.
            string s = expectedOrder.Replace(" ", "").Replace("{", "").Replace("}", "");
            string[] array = message.Segments.Select(b => b.SegmentName).ToArray();
            // Segment names are joined with no separator, so "MSH PID PV1" becomes "MSHPIDPV1" and
            // the pattern is matched against that string.
            string s2 = string.Join("", array);
            expectedOrder = expectedOrder.Replace(" ", "");
            // The pattern is not anchored. IsMatch succeeds if the order appears anywhere, so "PID
            // PV1" also passes for MSH, PID, PV1, ORC unless ^ and $ are written in the pattern.
            var regex = new Regex(expectedOrder);
            if (!regex.IsMatch(s2)) {
                function.Log(Severity.Error, string.Format("Segments in message [{0}] don't match the expected order [{1}]", string.Join(" ", array), s));
            }
        }
    }
}
namespace ZensaLor.Core {
    /// <summary>
    /// Allows the custom function to specify a transformation to be performed on a message.
    /// </summary>
    public class FieldTranslator : ITranslator {
        private readonly Action<HL7Message> _execute;
        private readonly Predicate<HL7Message> _when;

        public FieldTranslator(Predicate<HL7Message> when, Action<HL7Message> execute) {
            this._when = when;
            this._execute = execute;
        }

        public void SetValue(HL7Message message) {
            // A null predicate means the translation always runs. A null action throws here, not
            // when the translator is added.
            if (_when != null && !_when(message)) {
                return;
            }
            this._execute(message);
        }
    }
}
namespace ZensaLor.Core {
    public class UserInterfaceElements {
        public ButtonSettings RunButton { get; internal set; }
        public ButtonSettings RunOnceButton { get; internal set; }
        public ButtonSettings NextButton { get; internal set; }
        public ButtonSettings PreviousButton { get; internal set; }

        /// <summary>
        /// Restore all UI elements to their original state
        /// </summary>
        public void Rest() {
            // Every button must have been assigned before this is called, or a
            // NullReferenceException is thrown.
            RunButton.Reset();
            RunOnceButton.Reset();
            NextButton.Reset();
            PreviousButton.Reset();
        }

        /// <summary>
        /// Commit all changes from the object model to the UI
        /// </summary>
        public void Update() {
            RunButton.Update();
            RunOnceButton.Update();
            NextButton.Update();
            PreviousButton.Update();
        }
    }
}
namespace ZensaLor.Core {
    public class ButtonSettings {
        private readonly ToolStripButton _button;
        private readonly string _originalText;
        private readonly string _originalToolTipText;
        private readonly bool _originalEnabled;
        private readonly bool _originalVisible;
        private bool? _enabled;
        private bool? _visible;
        private string _text;
        private string _toolTipText;

        public ButtonSettings(ToolStripButton button) {
            _button = button;
            _originalText = button.Text;
            _originalToolTipText = button.ToolTipText;
            _originalEnabled = button.Enabled;
            // Visibility is always taken as true here rather than read from the button, so Reset()
            // always makes the button visible.
            _originalVisible = true;
        }

        public bool Enabled {
            get => _enabled ?? _originalEnabled;
            set {
                // An override is kept only when it differs from the original. Null means "follow
                // the original", which keeps Reset() and Update() simple.
                if (value != _originalEnabled) {
                    _enabled = value;
                } else {
                    _enabled = null;
                }
            }
        }

        public bool Visible {
            get => _visible ?? _originalVisible;
            set {
                if (value != _originalVisible) {
                    _visible = value;
                } else {
                    _visible = null;
                }
            }
        }

        public string Text {
            // Null and empty both mean "use the original", so setting empty text shows the
            // original text again rather than clearing the button.
            get => string.IsNullOrEmpty(_text) ? _originalText : _text;
            set {
                if (value != _originalText) {
                    _text = value;
                } else {
                    _text = null;
                }
            }
        }

        public string ToolTipText {
            get => string.IsNullOrEmpty(_toolTipText) ? _originalToolTipText : _toolTipText;
            set {
                if (value != _originalToolTipText) {
                    _toolTipText = value;
                } else {
                    _toolTipText = null;
                }
            }
        }

        public void Update() {
            // Properties are assigned only when they differ, so calling Update() with no changes
            // leaves the button untouched.
            if (_button.Text != Text) {
                _button.Text = Text;
            }
            if (_button.ToolTipText != ToolTipText) {
                _button.ToolTipText = ToolTipText;
            }
            if (_button.Enabled != Enabled) {
                _button.Enabled = Enabled;
            }
            if (_button.Visible != Visible) {
                _button.Visible = Visible;
            }
        }

        public void Reset() {
            _enabled = null;
            _visible = null;
            _text = null;
            _toolTipText = null;
            // Clearing the overrides alone changes nothing on screen. Update() pushes the original
            // values back to the button.
            this.Update();
        }
    }
}
namespace ZensaLor.Core {
    /// <summary>
    /// Base class for custom functions. To override the default behavior just declare the method 
    /// in your derived class with the keyword "override"
    /// </summary>
    [DynamicClass()]
    public class BaseCustomFunction {
        private bool _cancel;
        private StreamSource _source;
        private IMessageData _imessage;
        private HL7Message _hl7Message;
        private Asserts _assert;
        private Dictionary<string, Anonymizer> _anonymizers;
        private List<ITranslator> _translators;
        private static readonly List<AssemblyFile> _requiredReferences;
        private List<ErrorInfo> _logEvents;
        private readonly StatusEventArgs _statusEventArgs = new StatusEventArgs("Executing custom function", 0, int.MaxValue);
        private readonly Dictionary<string, MessageCollection> _outputCollections = new Dictionary<string, MessageCollection>(StringComparer.OrdinalIgnoreCase);
        private int _lastPercentComplete;

        static BaseCustomFunction() {
            // Each entry names the assembly that contains the given type. The list is static and
            // shared by all instances.
            _requiredReferences = new List<AssemblyFile> {
                                                             new AssemblyFile(typeof(File)),
                                                             new AssemblyFile(typeof(FileVersionInfo)),
                                                             new AssemblyFile(typeof(IQueryable)),
                                                             new AssemblyFile(typeof(Form)),
                                                             new AssemblyFile(typeof(XmlDocument)),
                                                             new AssemblyFile(typeof(SqlConnection)),
                                                             new AssemblyFile(typeof(BaseCustomFunction)),
                                                         };
        }

        internal StatusEventArgs StatusEventArgs => _statusEventArgs;

        internal IEnumerable<AssemblyFile> GetReferences() {
            return _requiredReferences;
        }

        internal static IEnumerable<AssemblyFile> GlobalReferences => _requiredReferences;

        public Asserts Assert {
            get {
                return _assert ?? (_assert = new Asserts(this));
            }
        }

        /// <summary>
        /// All input collections
        /// </summary>
        public List<MessageCollectionInfo> MessageCollections { get; internal set; }

        /// <summary>
        /// The input collection for the current message
        /// </summary>
        public MessageCollection MessageCollection { get; internal set; }

        /// <summary>
        /// The index of the current message in the collection
        /// </summary>
        public int MessageIndex { get; internal set; }

        public void AddTranslation(ITranslator translator) {
            if (this._translators == null) {
                this._translators = new List<ITranslator>();
            }
            this._translators.Add(translator);
        }

        public void AddTranslation(Predicate<HL7Message> when, Action<HL7Message> execute) {
            if (this._translators == null) {
                this._translators = new List<ITranslator>();
            }
            this._translators.Add(new FieldTranslator(when, execute));
        }

        /// <summary>
        /// Translations run in the order they were added, each seeing the changes made by earlier
        /// ones.
        /// </summary>
        public void PerformTranslations(HL7Message message) {
            if (this._translators != null) {
                foreach (ITranslator translator in this._translators) {
                    translator.SetValue(message);
                }
            }
        }

        public Exception LastError { get; internal set; }

        public Anonymizer GetAnonymizer(string key) {
            if (this._anonymizers == null) {
                this._anonymizers = new Dictionary<string, Anonymizer>(StringComparer.InvariantCultureIgnoreCase);
            }
            // One anonymizer is cached per key, compared case-insensitively, so "ABC" and "abc"
            // share state. A null key throws.
            if (!this._anonymizers.TryGetValue(key, out Anonymizer anonymizer)) {
                anonymizer = new Anonymizer(key);
                this._anonymizers.Add(key, anonymizer);
            }
            return anonymizer;
        }

        public DataGenerator GetDataGenerator(string key) {
            // Unlike GetAnonymizer, this creates a new generator on every call.
            return DataGenerator.Create(key);
        }

        /// <summary>
        /// Collections output by the invocation of OnComplete()
        /// </summary>
        public IDictionary<string, MessageCollection> OutputCollections => _outputCollections;

        /// <summary>
        /// Sort files by this path prior to processing. This should be set in OnStart()
        /// </summary>
        public HL7Path SortPath { get; set; }

        public List<ErrorInfo> LogEvents => _logEvents ?? (_logEvents = new List<ErrorInfo>());

        /// <summary>
        /// Only entries with Error severity count; other severities never set this.
        /// </summary>
        public bool HasErrors => LogEvents.Any(l => l.Severity == Severity.Error);

        public void Log(Severity severity, string message) {
            Log(severity, HL7Path.Empty, message);
        }

        public void Log(Severity severity, HL7Node node, string message) {
            Log(severity, node.Path, message);
        }

        public void Log(Severity severity, HL7Path path, string message) {
            // The identifier is the list's count before adding, so entries are numbered 0, 1, 2
            // and so on, matching their positions as long as nothing is removed. The current
            // collection and message index are captured at the time of logging.
            this.LogEvents.Add(new ErrorInfo(LogEvents.Count)
                {
                    Severity = severity,
                    MessageCollection = MessageCollection,
                    Index = this.MessageIndex,
                    Path = path,
                    Description = message
                });
        }

        [DebuggerHidden, DebuggerNonUserCode]
        public void Break() {
            // Launch can be declined, so Break() is issued only if a debugger is attached
            // afterwards. DebuggerHidden makes the stop appear in the caller.
            if (!Debugger.IsAttached) {
                Debugger.Launch();
            }
            if (Debugger.IsAttached) {
                Debugger.Break();
            }
        }

        internal void SetMessageData(IMessageData data) {
            // The cached parse is dropped so that the next HL7Message access parses the new data.
            _hl7Message = null;
            _imessage = data;
        }

        /// <summary>
        /// Raised when the user cancels execution
        /// </summary>
        public event EventHandler<EventArgs> OnCancel;

        /// <summary>
        /// Raised when the custom function wishes to update the status of the running function
        /// </summary>
        public event ProgressDelegate OnProgressUpdate;

        /// <summary>
        /// Overriding this method allows implementers to detect when execution begins. At the point this method is called, all
        /// collections exist and OnComplete() has not been called.
        /// </summary>
        [DynamicFunction(0, true, "Called once before the first message is processed.\nIt is a good place to initialize objects.\nAlways called from the UI thread.", "")]
        public virtual void OnStart() {
            // this base implementation does nothing
        }

        /// <summary>
        /// Overriding this method allows implementers to operate on each message in the collection. 
        /// </summary>
        [DynamicFunction(1, false, "Called once for each message in the current tab", "")]
        public virtual void Run() {
            // this base implementation does nothing
        }

        /// <summary>
        /// Overriding this method allows implementers to operate on the current message.
        /// </summary>
        [DynamicFunction(2, false, "Called once when the Run Once button is clicked. The current message in the tab is in scope.", "")]
        public virtual void RunOnce() {
            // this base implementation does nothing
        }

        /// <summary>
        /// Overriding this method allows implementers to perform cleanup and reporting. OnStart() is guaranteed to be called prior to this method being invoked. First chance
        /// to report on the effectiveness of the function is during this method.
        /// </summary>
        [DynamicFunction(3, true, "Called once after the last message has been processed.\nIt is a good place to perform cleanup and to report information.\nAlways called from the UI thread.", "")]
        public virtual void OnFinish() {
            // this base implementation does nothing
        }

        /// <summary>
        /// Overriding this method allows implementers to capture and process errors that occur during function execution
        /// </summary>
        [DynamicFunction(4, true, "Called if an error occurs during processing. This will be called on the UI thread.", "")]
        public virtual void OnError(Exception ex) {
            // this base implementation does nothing
        }

        /// <summary>
        /// Called once before processing takes place
        /// </summary>
        [DynamicFunction(5, true, "Can be used to override the buttons displayed in the UI", "")]
        public virtual void OnUserInterfaceSetup(UserInterfaceElements userInterfaceElements) {
            // this base implementation does nothing
        }

        internal Control Control { get; set; }

        public void RunInMainThread(bool synchronous, Action method) {
            // Control must be set before this is called. On the UI thread the method runs inline
            // whatever synchronous says. A synchronous call waits until the UI thread has run it,
            // so both threads block if the UI thread is waiting on this one.
            if (Control.InvokeRequired) {
                var asyncResult = Control.BeginInvoke(method);
                if (synchronous) {
                    // this thread blocks
                    asyncResult.AsyncWaitHandle.WaitOne();
                }
            } else {
                // this thread doesn't block in any case
                method();
            }
        }

        /// <summary>
        /// If the run type is Run, RunOnce or Translate. Will be set to Run or RunOnce, as appropriate. Useful
        /// when nothing should execute if translating, but otherwise behavior should be the same for Run and RunOnce
        /// </summary>
        /// <value>The type of the run.</value>
        public RunType RunTypeRequested { get; private set; }

        /// <summary>
        /// A flag that indicates the user has requested cancellation of the CustomFunction
        /// </summary>
        public bool Cancel {
            get => _cancel;
            set {
                // OnCancel is raised only on a change from false to true. Setting true twice
                // raises it once, and Reset() clears the flag without raising anything.
                if (_cancel != value) {
                    _cancel = value;
                    if (value && this.OnCancel != null) {
                        OnCancel(this, EventArgs.Empty);
                    }
                }
            }
        }

        #region Internal Members

        internal void Start() {
            try {
                // LastError is cleared first, so after a successful call it is null. Exceptions
                // are not rethrown; they are wrapped here with the name of the hook that failed.
                LastError = null;
                this.OnStart();
            }
            catch (Exception ex) {
                LastError = new Exception("OnStart() Error", ex);
            }
        }

        internal void Finish() {
            try {
                LastError = null;
                this.OnFinish();
            }
            catch (Exception ex) {
                LastError = new Exception("OnFinish() Error", ex);
            }
        }

        internal void Reset() {
            Cancel = false;

            if (OutputCollections != null) {
                OutputCollections.Clear();
            }
            _source = null;
            _lastPercentComplete = 0;
            LastError = null;
        }

        internal void Set(RunType runType, List<MessageCollectionInfo> allMessages, MessageCollection collection, int messageIndex) {
            // Reset runs first so that outputs, the cancel flag, the progress value and the stream
            // from the previous run don't carry over.
            Reset();
            RunTypeRequested = runType;
            MessageCollections = allMessages;
            this.MessageCollection = collection;
            MessageIndex = messageIndex;
        }


        #endregion

        /// <summary>
        /// The current message to process
        /// </summary>
        public IMessageData Message => _imessage;

        /// <summary>
        /// The current message as an HL7 document with the default encoding characters
        /// </summary>
        public HL7Message HL7Message => _hl7Message ?? (_hl7Message = GetParsedMessage());

        /// <summary>
        /// Returns the current message parsed as an HL7 document. The parsed message is cached
        /// until the next message is set
        /// </summary>
        public HL7Message GetParsedMessage() {
            // Parsing happens on first access. Both this and the HL7Message property share the
            // same cache.
            return _hl7Message ?? (_hl7Message = new HL7Message(_imessage.Data));
        }

        /// <summary>
        /// Saves an HL7 message to the named collection, creating it if it doesn't exist
        /// </summary>
        /// <param name="hl7Message"></param>
        /// <param name="collectionName"></param>
        public void SaveMessage(HL7Message hl7Message, string collectionName) {
            this.SaveMessage(hl7Message.ToString(), collectionName);
        }

        /// <summary>
        /// Saves a string that represents an HL7 message to the named collection, creating it if it doesn't exist
        /// </summary>
        /// <param name="message"></param>
        /// <param name="collectionName"></param>
        public void SaveMessage(string message, string collectionName) {
            MessageCollection outputCollection = this.GetCollection(collectionName);
            // Text that is ordinally identical to the current message's data adds the existing
            // message object and writes nothing. Any other text, including null, which is written
            // as empty, is appended to the temporary stream. A current message must have been set.
            if (message != this._imessage.Data) {
                this.WriteMessage(outputCollection, collectionName, message ?? string.Empty);
                return;
            }
            // The current message must also implement IMessage, or this cast throws.
            outputCollection.Add((IMessage)this._imessage);
        }

        /// <summary>
        /// Saves the specified message to the named collection, creating it if it doesn't exist
        /// </summary>
        public void SaveMessage(IMessageData message, string collectionName) {
            MessageCollection outputCollection = this.GetCollection(collectionName);
            if (message != null) {
                // A null message is skipped, but the named collection is still created.
                outputCollection.Add((IMessage)message);
            }
        }

        public void SaveMessage(IEnumerable<IMessageData> messages, string collectionName) {
            var outputCollection = this.GetCollection(collectionName);
            outputCollection.AddRange(messages.Cast<IMessage>());
        }

        private MessageCollection GetCollection(string collectionName) {
            // Names are compared case-insensitively, so "Out" and "out" share one collection. A
            // collection is created even if nothing is ever added to it.
            if (!this._outputCollections.TryGetValue(collectionName, out MessageCollection messageCollection)) {
                messageCollection = new MessageCollection(null, collectionName, 0);
                this.OutputCollections.Add(collectionName, messageCollection);
            }
            return messageCollection;
        }

        private void WriteMessage(MessageCollection outputCollection, string collectionName, string message) {
            // One temporary stream per run backs every output collection that receives rewritten
            // text. Only the first such collection adopts it, and that collection's name becomes
            // its description. Reset() drops the stream so the next run starts a new one.
            if (this._source == null) {
                // a temporary file is created, then deleted upon stream closure
                // therefore the only way to view it is if something still has a handle on it
                // this is a temporary file that should be cleared on machine restart in the worst
                // case scenario
                var stream = new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite,
                                            FileShare.Read | FileShare.Write | FileShare.Delete,
                                            bufferSize: 32768, options: FileOptions.DeleteOnClose);
                this._source = new StreamSource(stream.Name, stream);
                this._source.Framing = MessageFraming.Default; // Use the default message framing
                this._source.Description = collectionName; // Output collection name is also the description of the source
                outputCollection.AdoptSource(this._source);
            }
            outputCollection.Add(this._source.WriteMessage(message));
        }

        /// <summary>
        /// Used to update the status of the progress bar during processing
        /// </summary>
        /// <param name="message">Message describing the current status of execution</param>
        /// <param name="percent">A value between 0-100</param>
        public void UpdateStatus(string message, int percent) {
            if (percent > 100 || percent < 0) {
                return;
            }
            // The stop request is checked before the unchanged-percent test, so cancellation still
            // takes effect when the percentage hasn't moved. Out-of-range values return before
            // this check.
            if (_statusEventArgs.StopRequested) {
                this.Cancel = true;
            }
            // The event is raised only when the value differs from the last one reported. After
            // Reset() the last value is 0, so an initial 0% update raises nothing.
            if (percent != this._lastPercentComplete) {
                this._lastPercentComplete = percent;
                OnProgressUpdate?.Invoke(this, _statusEventArgs.Set(message, percent, int.MaxValue));
            }
        }

        public void UpdateStatus(string message, int index, int count) {
            if (index > count || index < 0 || count <= 0) {
                return;
            }
            // Integer division truncates, so 3 of 8 gives 300 / 8 = 37. index == count gives 100.
            // This is only valid while index * 100 fits in an int, that is, for index up to
            // 21,474,836.
            int percent = index * 100 / count;
            this.UpdateStatus(message, percent);
        }
    }
}
namespace ZensaLor.Core {
    /// <summary>
    /// Holds information about any error reported by the Log() functions on the BaseCustomFunction class
    /// </summary>
    public class ErrorInfo {
        private string _description;
        private MessageCollection _messageCollection;
        private int _index;
        private HL7Path _path;
        private int _identifier;
        private Severity _severity;
        private int _lineCount;
        private object _tag;

        public ErrorInfo(int identifier) {
            this.Identifier = identifier;
        }

        public MessageCollection MessageCollection {
            get => _messageCollection;
            set => _messageCollection = value;
        }

        public int Index {
            get => _index;
            set => _index = value;
        }

        public HL7Path Path {
            get => _path;
            set => _path = value;
        }

        public int Identifier {
            get => _identifier;
            private set => _identifier = value;
        }

        public string Description {
            get => _description;
            set
            {
                _description = value;
                // LineCount is the number of newlines plus one. "a\nb" gives 2, a trailing newline
                // also adds a line, and null gives 1.
                LineCount = _description != null ? _description.Count(b => b == '\n') + 1 : 1;
            }
        }

        public Severity Severity {
            get => _severity;
            set => _severity = value;
        }

        public int LineCount {
            get => _lineCount;
            private set => _lineCount = value;
        }

        public object Tag {
            get => _tag;
            set => _tag = value;
        }
    }
}
