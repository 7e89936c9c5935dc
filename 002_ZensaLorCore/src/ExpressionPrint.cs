using System.Linq.Expressions;

namespace ZensaLor.Core
{
    public class ExpressionPrint : ExpressionVisitor
    {
        #region Methods
        /// <summary>
        /// Prints the specified expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public void Print(Expression expression)
        {
            Visit(expression);
        }
        #endregion
    }
}
