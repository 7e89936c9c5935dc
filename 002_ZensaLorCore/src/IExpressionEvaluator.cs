using System.ComponentModel;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    /// <summary>
    /// Hl7 Message resolver callback.
    /// </summary>
    public delegate void ResolvePathDelegate(HL7PathResolver message, Hl7.HL7Path path);
}

namespace ZensaLor.Core.Expressions
{
    public delegate void EvaluateFunctionHandler(string name, FunctionArgs e);
    public delegate void EvaluateParameterHandler(string name, ParameterArgs e);

    /// <summary>
    /// Expression Evaluator interface.
    /// </summary>
    public interface IExpressionEvaluator
    {
        /// <summary>
        /// Default value if expression evaluates to null.
        /// </summary>
        string DefaultExpression { get; set;}

        /// <summary>
        /// Does expression return a bool value.
        /// </summary>
        bool IsCondition { get; set; }

        /// <summary>
        /// Expression statement.
        /// </summary>
        string Expression { get; set; }

        /// <summary>
        /// Is expression null or empty.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Parser/Lexer error.
        /// </summary>
        System.Exception ValidationError { get; set; }

        /// <summary>
        /// Evaluate the expression with an optional path resolver.
        /// </summary>
        /// <param name="HL7PathResolver">Path resolver or null.</param>
        /// <returns>Expression result.</returns>
        object Evaluate(IPathResolver HL7PathResolver);

        #region EventHandler Declartions
        event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
