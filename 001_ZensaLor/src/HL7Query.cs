using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Antlr.Runtime;
using ZensaLor.Core;
using ZensaLor.Core.Expressions;
using ZensaLor.Core.Expressions.Domain;
using ZensaLor.Core.Hl7;

/// <summary>
/// An HL7 "SQL" query over a tab's messages: <c>SELECT [TOP n] PID-5.1 AS name, MSH-7, ... [INTO name] [WHERE condition]</c>,
/// read by the expression engine. Each message the condition picks gives a QueryResult with the values of the columns.
/// </summary>
internal sealed class HL7Query
{
    private readonly SelectExpression _select;
    private readonly MessageCollection _source;

    /// <exception cref="ArgumentException">The text is no query; the message says where.</exception>
    public HL7Query(string text, MessageCollection source)
    {
        var errors = new List<string>();
        var lexer = new ExpressionEvaluatorLexer(new CaseInsensitiveStringStream(text));
        var parser = new ExpressionEvaluatorParser(new CommonTokenStream(lexer));
        lexer.OnError += e => errors.Add(lexer.GetErrorHeader(e) + " " + lexer.GetErrorMessage(e, lexer.TokenNames));
        parser.OnError += e => errors.Add(parser.GetErrorHeader(e) + " " + parser.GetErrorMessage(e, parser.TokenNames));
        try
        {
            _select = text.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ? LogicalExpression.Create(parser.SelectStatement().Tree) as SelectExpression : null;
        }
        catch (EvaluationException exception)
        {
            errors.Add(exception.Message);
        }

        if (_select == null || errors.Count > 0)
        {
            throw new ArgumentException(errors.Count > 0 ? "The query is not valid: " + errors[0] : "A query starts with SELECT.");
        }

        _source = source;
    }

    /// <summary>Gets the names of the columns.</summary>
    public IList<string> Names => _select.Names;

    /// <summary>Gets the name the query gives its result (INTO), or null.</summary>
    public string Into => _select.Into;

    /// <summary>Gets what the last run found, as text.</summary>
    public StringBuilder Messages { get; } = new StringBuilder();

    /// <summary>Gets the messages the last run could not read, and why.</summary>
    public StringBuilder Errors { get; } = new StringBuilder();

    /// <summary>Runs the query, reporting progress to <paramref name="status"/> (which may ask to stop).</summary>
    /// <param name="skipFailures">A message that can't be read is noted in Errors and passed over; else the run stops.</param>
    public IEnumerable<QueryResult> ExecuteQuery(Action<StatusEventArgs> status, bool skipFailures)
    {
        Messages.Length = 0;
        Errors.Length = 0;
        var parser = new CachingHL7Parser();
        var visitor = new EvaluationVisitor { HL7PathResolver = new HL7PathResolver { Resolver = parser } };
        var progress = new StatusEventArgs("Querying...", 0, int.MaxValue);
        int count = _source.Count, found = 0, index = 0;
        foreach (IMessage message in _source.ToList())
        {
            if (++index * 100 / count != progress.PercentComplete)
            {
                progress.PercentComplete = index * 100 / count;
                status?.Invoke(progress);
                if (progress.StopRequested)
                    break;
            }

            object[] values;
            try
            {
                parser.Message = message.Data;
                _select.Accept(visitor);
                values = visitor.Result as object[];
            }
            catch (Exception exception)
            {
                Errors.AppendFormat("Message {0}: {1}", index, exception.Message).AppendLine();
                if (!skipFailures)
                    break;

                continue;
            }

            if (values == null)
                continue;

            found++;
            yield return new QueryResult(message, values);
            if (_select.Top > 0 && found == _select.Top)
                break;
        }

        Messages.AppendLine().AppendFormat("{0} of {1} messages found.", found, count);
    }
}
