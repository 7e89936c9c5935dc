/*
 * Builds a true/false test for HL7 messages out of conditions joined by AND and OR, and keeps a
 * readable text form of the same query. Each condition becomes a lambda that calls SetMarkers on
 * one shared HL7MessageQuery, passing a captured QueryCondition. The lambdas are merged through
 * PredicateBuilder, and the merged tree is compiled lazily by Predicate and cached until the query
 * changes again. Test, RunQuery and FindNextMessageIndex each load a message into that shared
 * instance with SetCurrentMessage and then invoke the predicate. The collection scans skip any
 * message whose parse throws ParserException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    public class MessageQuery
    {
        // query columns
        private List<QueryColumn> _queryColumns;
        /// <summary>
        /// Evaluation context reused for every message; SetCurrentMessage swaps in the next message
        /// before each predicate call, so its state belongs to the message evaluated last.
        /// </summary>
        private readonly HL7MessageQuery _hl7MessageQuery = new HL7MessageQuery();
        /// <summary>
        /// Merged condition tree; null means no condition has been added yet, which IsEmpty reports
        /// and Test treats as matching everything.
        /// </summary>
        private Expression<Func<HL7MessageQuery, bool>> _expression;
        /// <summary>
        /// Cache of the compiled tree; every method that changes the query sets it to null so
        /// Predicate recompiles on next use.
        /// </summary>
        private Func<HL7MessageQuery, bool> _compiledExpression;
        /// <summary>
        /// Text form of the query: path, operation name and value per condition, joined by " AND "
        /// or " OR "; returned by ToString and used as the name of RunQuery's result collection.
        /// </summary>
        private readonly StringBuilder _expressionBuilder = new StringBuilder();

        // compiles the query expression on first use
        internal Func<HL7MessageQuery, bool> Predicate
        {
            get
            {
                // Compilation happens once per change of the query; repeated calls reuse the
                // cached delegate.
                Expression<Func<HL7MessageQuery, bool>> expression = this._expression;
                if (expression != null)
                {
                    if (this._compiledExpression == null)
                    {
                        this._compiledExpression = this._expression.Compile();
                    }
                    return this._compiledExpression;
                }
                // Test and RunQuery check IsEmpty first, but FindNextMessageIndex reads Predicate
                // directly, so an empty query throws from there.
                throw new Exception("Message query is empty, seek for value impossible");
            }
        }

        public int Top { get; set; }

        /// <summary>
        /// The list is created on first use with room for ten columns.
        /// </summary>
        public void AddQueryColumn(HL7Path path, string @alias)
        {
            if (_queryColumns == null)
            {
                _queryColumns = new List<QueryColumn>(10);
            }
            _queryColumns.Add(new QueryColumn { Path = path, Alias = @alias });
        }

        public bool IsEmpty
        {
            get
            {
                return this._expression == null;
            }
        }

        public override string ToString()
        {
            return this._expressionBuilder.ToString();
        }

        /// <summary>
        /// Resets the condition tree, its cache and the text; query columns and Top are left as
        /// they are.
        /// </summary>
        public void Clear()
        {
            this._expressionBuilder.Length = 0;
            this._expression = null;
            this._compiledExpression = null;
        }

        public void And(HL7Path path, QueryOperation queryOperation, string value, bool ignoreCase, bool useRegex = false)
        {
            this.AddCondition(path, queryOperation, value, ignoreCase, useRegex, QueryJoin.And);
        }

        /// <summary>
        /// Linear scan over the builder's characters, avoiding a ToString allocation.
        /// </summary>
        private static bool Contains(StringBuilder builder, char character)
        {
            for (int i = 0; i < builder.Length; i++)
            {
                if (builder[i] == character)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Merges another query's conditions with AND. When this query is empty it takes over rhs's
        /// expression object and text instead of joining them.
        /// </summary>
        public void And(MessageQuery rhs)
        {
            this._compiledExpression = null;
            if (this._expression != null)
            {
                this._expressionBuilder.Append(" AND ");
                this._expressionBuilder.Append(rhs._expressionBuilder);
                // Runs after rhs's text is appended, so the parentheses wrap the whole combined
                // text, not only rhs. They change the text alone; evaluation follows the
                // expression tree.
                if (Contains(_expressionBuilder, '|'))
                {
                    _expressionBuilder.Insert(0, '(');
                    _expressionBuilder.Append(')');
                }
                this._expression = PredicateBuilder.And<HL7MessageQuery>(this._expression, rhs._expression);
            }
            else
            {
                this._expressionBuilder.Append(rhs._expressionBuilder);
                this._expression = rhs._expression;
            }
        }

        public void Or(HL7Path path, QueryOperation queryOperation, string value, bool ignoreCase, bool useRegex = false)
        {
            this.AddCondition(path, queryOperation, value, ignoreCase, useRegex, QueryJoin.Or);
        }

        /// <summary>
        /// Mirrors And(MessageQuery) with OR, but never adds parentheses to the text.
        /// </summary>
        public void Or(MessageQuery rhs)
        {
            this._compiledExpression = null;
            if (this._expression != null)
            {
                this._expressionBuilder.Append(" OR ");
                this._expressionBuilder.Append(rhs._expressionBuilder);
                this._expression = PredicateBuilder.Or<HL7MessageQuery>(this._expression, rhs._expression);
            }
            else
            {
                this._expressionBuilder.Append(rhs._expressionBuilder);
                this._expression = rhs._expression;
            }
        }

        /// <summary>
        /// Validates one condition, builds its lambda, merges it into the tree and appends its
        /// text. Conditions merge strictly left to right with no precedence: adding a, then Or b,
        /// then And c yields (a OR b) AND c, while the text reads "a OR b AND c".
        /// </summary>
        private void AddCondition(HL7Path path, QueryOperation queryOperation, string value, bool ignoreCase, bool useRegex, QueryJoin join)
        {
            QueryCondition condition = new QueryCondition();
            condition.Path = path;
            condition.Operation = queryOperation;
            condition.Value = value;
            condition.IgnoreCase = ignoreCase;
            // Cleared before validation, so a condition rejected below still forces the next
            // Predicate call to recompile the unchanged tree.
            this._compiledExpression = (Func<HL7MessageQuery, bool>)null;
            // Only NULL and NOT_NULL may omit the value.
            if (condition.Value == null && condition.Operation != QueryOperation.NULL && condition.Operation != QueryOperation.NOT_NULL)
            {
                throw new ArgumentException("value", "Value is required for query operation, but it's null");
            }
            // Because of the check above, this is reached only for NULL or NOT_NULL with no value.
            // An empty path passes when a value is given.
            if (condition.Path.IsEmpty() && condition.Value == null)
            {
                throw new ArgumentException("Empty query path specified");
            }
            condition.Regex = null;
            // A regex is built for MATCH and NOT_MATCH, or for any operation when useRegex is set.
            // An invalid pattern throws from the Regex constructor here, before the tree or text
            // is touched.
            if ((useRegex || queryOperation == QueryOperation.MATCH || queryOperation == QueryOperation.NOT_MATCH) && condition.Value != null)
            {
                RegexOptions regexOptions = RegexOptions.Multiline | RegexOptions.Compiled;
                if (condition.IgnoreCase)
                    regexOptions |= RegexOptions.IgnoreCase;
                condition.Regex = new Regex(condition.Value, regexOptions);
            }

            // Builds msg => msg.SetMarkers(condition.Path, condition.Operation, condition.Value,
            // condition.Regex, condition.IgnoreCase). The condition object is embedded as a
            // constant, so each condition keeps its own values. GetMethod needs a public
            // SetMarkers with exactly these five parameter types, and Expression.Lambda needs it
            // to return bool.
            ParameterExpression parameterExpression = Expression.Parameter(typeof(HL7MessageQuery), "msg");
            Expression<Func<HL7MessageQuery, bool>> expression = Expression.Lambda<Func<HL7MessageQuery, bool>>(
                        (Expression)Expression.Call((Expression)parameterExpression, typeof(HL7MessageQuery).GetMethod("SetMarkers", new System.Type[5]
                      {
                        typeof (HL7Path),
                        typeof (QueryOperation),
                        typeof (string),
                        typeof (Regex), 
                        typeof(bool)
                      }), Expression.Field(Expression.Constant(condition, typeof(QueryCondition)), typeof(QueryCondition).GetField("Path")), Expression.Field(Expression.Constant(condition, typeof(QueryCondition)), typeof(QueryCondition).GetField("Operation")), Expression.Field(Expression.Constant(condition, typeof(QueryCondition)), typeof(QueryCondition).GetField("Value")), Expression.Field(Expression.Constant(condition, typeof(QueryCondition)), typeof(QueryCondition).GetField("Regex")), Expression.Field(Expression.Constant(condition, typeof(QueryCondition)), typeof(QueryCondition).GetField("IgnoreCase"))), new ParameterExpression[1]
                      {
                        parameterExpression
                      });
            // The first condition becomes the whole tree with no join word in the text, whichever
            // join was requested.
            if (join == QueryJoin.Or)
            {
                if (this._expression == null)
                {
                    this._expression = expression;
                }
                else
                {
                    this._expression = PredicateBuilder.Or<HL7MessageQuery>(this._expression, expression);
                    this._expressionBuilder.Append(" OR ");
                }
            }
            else if (this._expression == null)
            {
                this._expression = expression;
            }
            else
            {
                this._expression = PredicateBuilder.And<HL7MessageQuery>(this._expression, expression);
                this._expressionBuilder.Append(" AND ");
            }
            // Whole-message conditions leave the path out of the text, so only the operation and
            // value appear.
            if (condition.Path != HL7Path.MessagePath)
            {
                this._expressionBuilder.Append((object)condition.Path);
                this._expressionBuilder.Append(" ");
            }
            this._expressionBuilder.Append(NameOf(condition.Operation));
            // NULL and NOT_NULL take no value, so nothing follows the operation name.
            if (condition.Operation != QueryOperation.NULL)
            {
                if (condition.Operation != QueryOperation.NOT_NULL)
                {
                    this._expressionBuilder.Append(" ");
                    this._expressionBuilder.Append(condition.Value);
                }
            }
        }

        // the operation's own name (in capitals), not one of the other names the app gives it
        private static string NameOf(QueryOperation operation)
        {
            // Reflects over the enum's public static fields and takes the first one that has this
            // value and a name entirely in upper case. First throws InvalidOperationException if
            // no such name exists.
            return typeof(QueryOperation).GetFields(BindingFlags.Public | BindingFlags.Static)
                .First(f => (QueryOperation)f.GetValue(null) == operation && f.Name == f.Name.ToUpperInvariant()).Name;
        }

        /// <summary>
        /// Test the expression against a single message and retrieves only its first match only
        /// </summary>
        /// <param name="message">Message to test the query against</param>
        /// <returns>True if the message matches, false otherwise</returns>
        public bool Test(string message)
        {
            IEnumerable<MarkerInfo> matches;
            return Test(message, out matches, false);
        }

        /// <summary>
        /// Test the expression against a single message and retrieves all its matches
        /// </summary>
        /// <param name="message">Message to test the query against</param>
        /// <param name="matches">Returns all marker matches in the message</param>
        /// <returns>True if the message matches, false otherwise</returns>
        public bool Test(string message, out IEnumerable<MarkerInfo> matches)
        {
            return Test(message, out matches, true);
        }

        /// <summary>
        /// Test the expression against a single message and retrieves its matches
        /// </summary>
        /// <param name="message">Message to test the query against</param>
        /// <param name="matches">If recordMatches is false, returns only the first match of a marker</param>
        /// <param name="recordMatches">Controls whether to return only the first match of a marker or all of them</param>
        /// <returns>True if the message matches, false otherwise</returns>
        public bool Test(string message, out IEnumerable<MarkerInfo> matches, bool recordMatches)
        {
            // An empty query matches any message and reports no markers.
            if (this.IsEmpty)
            {
                matches = new MarkerInfo[0];
                return true;
            }
            this._hl7MessageQuery.SetCurrentMessage(message, recordMatches);
            bool flag = this.Predicate(this._hl7MessageQuery);
            // Read after the predicate runs, so it holds the markers SetMarkers recorded for this
            // message.
            matches = (IEnumerable<MarkerInfo>)this._hl7MessageQuery.Matches;
            return flag;
        }

        /// <summary>
        /// Returns a new collection of the matching messages, named after the query text. An empty
        /// query or empty source yields a collection over the source under its own name. A progress
        /// handler may set StopRequested on the shared args to end the scan early and get a partial
        /// result.
        /// </summary>
        public MessageCollection RunQuery(MessageCollection source, ProgressDelegate progressDelegate)
        {
            MessageCollection collection;
            StatusEventArgs statusEventArgs = new StatusEventArgs();
            if (!this.IsEmpty && source.Any<IMessage>())
            {
                int count = source.Count;
                int num1 = 0;
                int num2 = 0;
                List<IMessage> list = new List<IMessage>(count);
                Func<HL7MessageQuery, bool> predicate = this.Predicate;
                foreach (IMessage data in (IEnumerable<IMessage>)source)
                {
                    if (statusEventArgs.StopRequested)
                        break;
                    if (progressDelegate != null)
                    {
                        int num3;
                        // Progress is whole percent and reported only when it changes. With 250
                        // messages, the first two give 0 and the third gives 300/250 = 1, which
                        // triggers a report.
                        if ((num3 = ++num2 * 100 / count) != num1)
                        {
                            statusEventArgs.PercentComplete = num1 = num3;
                            progressDelegate((object)this, statusEventArgs);
                        }
                    }
                    try
                    {
                        // Marker recording is off because only the match result is used.
                        this._hl7MessageQuery.SetCurrentMessage(data.Data, false);
                        if (predicate(this._hl7MessageQuery))
                            list.Add(data);
                    }
                    catch (ParserException)
                    {
                    }
                }
                collection = new MessageCollection((IEnumerable<IMessage>)list, this._expressionBuilder.ToString(), 0);
            }
            else
            {
                collection = new MessageCollection((IEnumerable<IMessage>)source, source.Name, 0);
            }
            // The closing 100 percent report is sent even after a stop or when nothing was
            // scanned.
            if (progressDelegate != null)
            {
                statusEventArgs.PercentComplete = 100;
                progressDelegate((object)this, statusEventArgs);
            }
            return collection;
        }

        /// <summary>
        /// Returns the index of the first matching message starting at initialIndex, which is
        /// itself tested, moving up or down; returns null if none is found, if the scan is stopped,
        /// or if initialIndex is out of range. BeginBatchRead and EndBatchRead bracket the scan,
        /// and finally guarantees the end call.
        /// </summary>
        public int? FindNextMessageIndex(MessageCollection source, int initialIndex, bool searchForward, ProgressDelegate progressDelegate)
        {
            var statusEventArgs = new StatusEventArgs();
            source.BeginBatchRead();
            try
            {
                int count = source.Count;
                int num1 = 0;
                int num2 = 0;
                if (count == 0) return null;
                var expr = this.Predicate;
                for (int index = initialIndex; index >= 0 && index < count && !statusEventArgs.StopRequested; index = !searchForward ? index - 1 : index + 1)
                {
                    if (progressDelegate != null)
                    {
                        int num3;
                        // Percent counts visited messages against the whole count, so a scan
                        // starting mid-collection stops short of 100.
                        if ((num3 = ++num1 * 100 / count) != num2)
                        {
                            statusEventArgs.PercentComplete = num2 = num3;
                            progressDelegate((object)this, statusEventArgs);
                        }
                    }
                    IMessage message = source[index];
                    try
                    {
                        this._hl7MessageQuery.SetCurrentMessage(message.Data, false);
                        if (expr(this._hl7MessageQuery))
                            return index;
                    }
                    catch (ParserException)
                    {
                    }
                }
                return null;
            }
            finally
            {
                source.EndBatchRead();
            }
        }

        enum QueryJoin
        {
            Or,
            And,
        }


        private class QueryColumn
        {
            public HL7Path Path { get; set; }
            public string Alias { get; set; }
        }

        /// <summary>
        /// Public fields rather than properties, because AddCondition finds them by name with
        /// GetField. Renaming one or turning it into a property makes GetField return null and
        /// Expression.Field throw.
        /// </summary>
        private sealed class QueryCondition
        {
            public HL7Path Path;
            public QueryOperation Operation;
            public string Value;
            public Regex Regex;
            public bool IgnoreCase;
        }
    }
}
