/*
 * Holds an expression string, parses it with an ANTLR lexer and parser into a tree, and evaluates
 * that tree through one shared visitor. The visitor carries the parameter table, the path resolver
 * and the function and parameter event handlers. Setting Expression or DefaultExpression reparses
 * at once unless parsing is suspended. Parse and type errors are stored in ValidationError, not
 * thrown, and change notifications report ValidationError and ExpressionType. Evaluate parses on
 * demand when no tree exists and throws any stored error.
 */
namespace ZensaLor.Core.Expressions
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Antlr.Runtime;
	using Antlr.Runtime.Tree;
	using Domain;
	using Hl7;

	[DataContract]
	public class ExpressionEvaluator : INotifyPropertyChanged, IExpressionEvaluator
	{

		#region Private variables

		/// <summary>
		/// Shared by every instance; ExpressionType uses it to evaluate without real path data.
		/// </summary>
		static readonly IPathResolver _emptyResolver = new EmptyPathResolver();

		private readonly EvaluationVisitor _visitor = new EvaluationVisitor();

		private LogicalExpression _logicalExpression;

		private string _expression;
		private bool _isSuspended;
		private Exception m_ValidationError;
		private string _defaultExpression;

		#endregion

		/// <summary>
		/// Default constructor
		/// </summary>
		public ExpressionEvaluator()
		{
			Parameters = new Hashtable();
			// The visitor keeps this same table object, so a table assigned to Parameters later is
			// not seen by it.
			_visitor.Parameters = Parameters;
		}

		/// <summary>
		/// Create expression evaluator and initialize it with expression
		/// </summary>
		/// <param name="expression"></param>
		public ExpressionEvaluator(string expression)
			: this()
		{
			Expression = expression;
		}

		/// <summary>
		/// Initialize expression evaluator with AST
		/// </summary>
		/// <param name="ast"></param>
		public ExpressionEvaluator(CommonTree ast)
			: this()
		{
			// _expression stays null here, so IsEmpty is true and Expression returns
			// DefaultExpression even though a tree exists.
			_logicalExpression = LogicalExpression.Create(ast);
		}

		public bool IsEmpty
		{
			get { return string.IsNullOrWhiteSpace(_expression); }
		}

		public void SuspendParsing()
		{
			_isSuspended = true;
		}

		public void ResumeParsing()
		{
			_isSuspended = false;
			// Any exception is dropped here, since ApplyExpression already records failures in
			// ValidationError.
			try { ApplyExpression(); }
			catch { }
		}

		/// <summary>
		/// Gets or sets default expression, used when <see cref="Expression"/> is empty.
		/// </summary>
		[DataMember]
		public string DefaultExpression
		{
			get { return _defaultExpression ?? string.Empty; }
			set
			{
				if (_defaultExpression != value)
				{
					_defaultExpression = value;
					// Reparses even while parsing is suspended, and even when a non-empty
					// Expression makes the default unused.
					ApplyExpression();
				}
			}
		}

		[DataMember]
		public bool IsCondition { get; set; }

		[DataMember]
		public bool CaseSensitive { get; set; }

		/// <summary>
		/// Expression to be evaluated
		/// </summary>
		[DataMember]
		public string Expression
		{
			get
			{
				// An empty stored expression falls back to the default, e.g. "" with default
				// "true" returns "true".
				if (!string.IsNullOrEmpty(_expression))
					return _expression;

				return DefaultExpression;
			}
			set
			{
				// Null becomes "" and padding is trimmed, so " a > 1 " is stored as "a > 1" and
				// setting it again with other padding changes nothing.
				var str = value ?? string.Empty;
				var expressionActual = str.Trim();
				if (_expression != expressionActual)
				{
					_expression = expressionActual;
					// Dropping the old tree first means that, while suspended, Evaluate reparses
					// instead of running a stale tree.
					_logicalExpression = null;

					if (_isSuspended)
						return;

					ApplyExpression();
				}
			}
		}

		private void ApplyExpression()
		{
			try
			{
				ValidationError = null;
				var expression = string.IsNullOrWhiteSpace(_expression) ? DefaultExpression : _expression;

				if (string.IsNullOrWhiteSpace(expression))
				{
					ValidationError = new Exception("Expression cannot be empty");
					return;
				}

				var ex = Parse(expression);

				// Parse reports syntax errors through the OnError handlers, which set
				// ValidationError, rather than by throwing.
				if (ValidationError != null)
					return;

				_logicalExpression = LogicalExpression.Create(ex);

				// ExpressionType evaluates with the empty resolver. If that evaluation throws or
				// yields null, the type is null and a condition is rejected here.
				if (IsCondition && ExpressionType != typeof(bool))
				{
					ValidationError = new Exception("Inconsistent expression. The return type must be boolean.");
					return;
				}
			}
			catch (Exception ex)
			{
				ValidationError = ex;
			}
			finally
			{
				// Runs on every exit, including the early returns, so listeners always re-read the
				// type.
				RaisePropertyChanged("ExpressionType");
			}
		}

		public Exception ValidationError
		{
			get { return m_ValidationError; }
			set
			{
				if (m_ValidationError != value)
				{
					m_ValidationError = value;
					RaisePropertyChanged("ValidationError");
				}
			}
		}

		public Type ExpressionType
		{
			get
			{
				if (_logicalExpression == null)
					return null;

				try
				{
					var val = Evaluate(_emptyResolver);
					if (val != null)
						return val.GetType();
				}
				catch { }

				return null;
			}
		}

		/// <summary>
		/// Set of parameters to be passed to the expression
		/// </summary>
		public Hashtable Parameters { get; set; }

		/// <summary>
		/// Parse expression to AST
		/// </summary>
		/// <param name="expression"></param>
		/// <returns></returns>
		protected CommonTree Parse(string expression)
		{
			var lexer = new ExpressionEvaluatorLexer(CaseSensitive ? new ANTLRStringStream(expression) : (ICharStream)new CaseInsensitiveStringStream(expression));
			var parser = new ExpressionEvaluatorParser(new CommonTokenStream(lexer));
			// Each recognition error overwrites ValidationError, so the last reported error is
			// kept.
			lexer.OnError += b => ValidationError = BuildException(lexer, b);
			parser.OnError += b => ValidationError = BuildException(parser, b);

			// Cleared before parsing so that only errors raised during this parse remain.
			ValidationError = null;
			return parser.Expression().Tree;
		}

		private static EvaluationException BuildException(BaseRecognizer parser, RecognitionException e)
		{
			var message = string.Format("{0} {1}", parser.GetErrorHeader(e), parser.GetErrorMessage(e, parser.TokenNames));
			return new EvaluationException(message);
		}

		/// <summary>
		/// Evaluate logical expression and return the result 
		/// </summary>
		/// <param name="hl7PathResolver"></param>
		/// <returns></returns>
		public object Evaluate(IPathResolver hl7PathResolver)
		{
			if (_logicalExpression == null)
			{
				// A null field means no expression was ever set; assigning the default parses it
				// unless parsing is suspended.
				if (_expression == null)
					Expression = DefaultExpression;

				if (ValidationError != null)
					throw ValidationError;

				if (_logicalExpression == null)
				{
					// Reached when parsing was suspended or produced no tree without recording an
					// error.
					ValidationError = new Exception("Expression invalid or null");
					throw ValidationError;
				}
			}

			// The visitor is reused, so the resolver and result are per-instance state overwritten
			// by each call.
			_visitor.HL7PathResolver = hl7PathResolver;
			_logicalExpression.Accept(_visitor);
			return _visitor.Result;
		}

		/// <summary>
		/// Returns evaluator expression
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Expression;
		}

		/// <summary>
		/// Occurs during evaluation
		/// </summary>
		public event EvaluateFunctionHandler EvaluateFunction
		{
			// Handlers go straight to the visitor, which raises them while evaluating.
			add { _visitor.EvaluateFunction += value; }
			remove { _visitor.EvaluateFunction -= value; }
		}

		/// <summary>
		/// Parameter is being evaluated
		/// </summary>
		public event EvaluateParameterHandler EvaluateParameter
		{
			add { _visitor.EvaluateParameter += value; }
			remove { _visitor.EvaluateParameter -= value; }
		}

		/// <summary>
		/// Notifies about property value changes
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> event
		/// </summary>
		/// <param name="propertyName"></param>
		protected void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> event
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}
	}
}
