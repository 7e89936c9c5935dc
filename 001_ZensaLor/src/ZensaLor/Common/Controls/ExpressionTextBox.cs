/*
 * Wraps a single-line syntax editor so the user can type an expression that is checked as they
 * type. Edits flow from SyntaxEditor_TextChanged into ValidateExpression. That method hands the
 * text to the shared ExpressionEvaluator, raises ExpressionChanged and shows any validation error
 * beside the editor. Editor settings and event hookups happen in OnLoad, so validation on typing
 * starts only once the control has loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ZensaLor.Core;
using ZensaLor.Core.Expressions;
using ZensaLor.Properties;
using NLog;

namespace ZensaLor.Common.Controls
{
    public partial class ExpressionTextBox : UserControl
    {
        /// <summary>
        /// Holds the last validated text, which SyntaxEditor_TextChanged compares against to skip
        /// repeat validation.
        /// </summary>
        private readonly ExpressionEvaluator _expressionEvaluator = new ExpressionEvaluator();
        public event EventHandler ExpressionChanged;
        private bool _showErrorProvider = true;
        private bool _validateExpression = true;
        private static readonly Logger Logger = LogManager.GetLogger(nameof(ExpressionTextBox));

        public ExpressionTextBox()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                syntaxEditor.TextChanged += SyntaxEditor_TextChanged;
                // Negative padding pulls the error icon inside the editor's right edge instead of
                // beside it.
                errorProvider.SetIconPadding(syntaxEditor, -20);
                errorProvider.SetIconAlignment(syntaxEditor, ErrorIconAlignment.MiddleRight);
                errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                syntaxEditor.SelectionMarginWidth = 0;
                syntaxEditor.Document.Multiline = false;
                // The language definition comes from an embedded XML resource, and the lexical and
                // semantic parsing enabled below apply it to the text.
                syntaxEditor.Document.LoadLanguageFromXml(new MemoryStream(Resources.ActiproSoftware_SQL), 0);
                syntaxEditor.Document.Outlining.Mode = OutliningMode.None;
                syntaxEditor.Document.SemanticParsingEnabled = true;
                syntaxEditor.Document.LexicalParsingEnabled = true;
                syntaxEditor.ScrollPastDocumentEnd = false;
                syntaxEditor.VirtualSpaceAtLineEndEnabled = false;
                syntaxEditor.VirtualSpaceAtDocumentEndEnabled = false;
                syntaxEditor.Enter += SyntaxEditor_Enter;
                syntaxEditor.Leave += SyntaxEditor_Leave;
                syntaxEditor.Document.Reparse();
            }
            catch (Exception ex)
            {
                // Setup failures are logged and not rethrown, so the control still loads with
                // whatever settings were applied before the failure.
                Logger.Log(LogLevel.Error, StringResolver.LookupString(75675), ex.GetExceptionChain(false));
            }
        }

        private void SyntaxEditor_Leave(object sender, EventArgs e)
        {
            // Leaving an empty editor restores the evaluator's default expression; assigning Text
            // raises TextChanged, which revalidates it.
            if (syntaxEditor.Text == string.Empty)
                syntaxEditor.Text = _expressionEvaluator.DefaultExpression;
        }

        private void SyntaxEditor_Enter(object sender, EventArgs e)
        {
        }

        public bool ShouldValidateExpression
        {
            get { return _validateExpression; }
            set
            {
                _validateExpression = value;
                // Turning validation off also stops parsing and clears the icon, while turning it
                // on reparses and validates at once so the icon matches the current text.
                syntaxEditor.Document.SemanticParsingEnabled = value;
                syntaxEditor.Document.LexicalParsingEnabled = value;
                errorProvider.SetError(syntaxEditor, null);
                if (!_validateExpression) return;
                syntaxEditor.Document.Reparse();
                ValidateExpression();
            }
        }

        public SyntaxEditor Editor => syntaxEditor;

        public override string Text
        {
            get { return syntaxEditor.Text; }
            set { syntaxEditor.Text = value; }
        }

        public string Expression
        {
            // Only validation updates this value, so while validation is off it can differ from
            // Text.
            get { return _expressionEvaluator.Expression; }
            set
            {
                // Selecting the editor first gives the caret move below an active view to work in.
                syntaxEditor.Select();
                Text = value;
                syntaxEditor.SelectedView.Selection.MoveToLineEnd();
            }
        }

        public bool ShowErrorProvider
        {
            get { return _showErrorProvider; }
            set { _showErrorProvider = value; }
        }

        public ExpressionEvaluator ExpressionEvaluator => _expressionEvaluator;

        private void SyntaxEditor_TextChanged(object sender, EventArgs e)
        {
            // Skips validation when it is switched off or when the text equals what was last
            // validated, such as the same text assigned twice.
            if (!_validateExpression || _expressionEvaluator.Expression == syntaxEditor.Text)
                return;

            ValidateExpression();
        }

        public void ValidateExpression()
        {
            _expressionEvaluator.Expression = syntaxEditor.Text;
            // Subscribers are notified before the ShowErrorProvider check, so they hear of changes
            // even when no icon is shown.
            ExpressionChanged?.Invoke(this, EventArgs.Empty);
            // Clearing first removes a stale icon once an expression becomes valid.
            errorProvider.SetError(syntaxEditor, null);

            if (!ShowErrorProvider)
                return;

            if (_expressionEvaluator.ValidationError == null)
                return;

            errorProvider.SetError(syntaxEditor, _expressionEvaluator.ValidationError.Message);
        }

        public bool ExpectCondition
        {
            get { return _expressionEvaluator.IsCondition; }
            set { _expressionEvaluator.IsCondition = value; }
        }

        public bool HasError
        {
            get
            {
                var exception = _expressionEvaluator.ValidationError;
                if (exception != null)
                    return true;
                if (ExpectCondition)
                    return _expressionEvaluator.ExpressionType != typeof(bool);
                return false;
            }
        }

        public void Draw(Bitmap bitmap, string text)
        {
            // Assigning the text here also raises TextChanged, so drawing revalidates and changes
            // the control's current expression.
            Text = text;
            syntaxEditor.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
        }
    }
}
