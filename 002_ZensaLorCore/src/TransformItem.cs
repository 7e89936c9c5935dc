/*
 * Describes one transform: an HL7 path, a value expression, an optional condition, an enabled flag
 * and a description, exposed for data binding and data-contract serialization. The Expression and
 * Condition text lives in two ExpressionEvaluator instances rather than fields, so setting either
 * updates its evaluator directly. The path string is parsed lazily into an HL7Path and cached
 * until the string changes. IDataErrorInfo reports validation per property from that parse and
 * from the evaluators' errors, and Clone copies the editable values into a fresh item.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ZensaLor.Core.Expressions;
using ZensaLor.Core.Hl7;
// ReSharper disable RedundantDefaultFieldInitializer


namespace ZensaLor.Core
{
    /// <summary>
    /// A transform applied at an HL7 path, made of an expression and an optional condition.
    /// </summary>
    [DataContract]
    public class TransformItem : INotifyPropertyChanged, IDataErrorInfo, ICloneable
    {
        /// <summary>
        /// Holds the expression text; its ValidationError and IsEmpty drive both Error and the
        /// indexer.
        /// </summary>
        readonly ExpressionEvaluator expEval = new ExpressionEvaluator();

        /// <summary>
        /// The condition evaluator starts with the default expression "true" and is flagged as a
        /// condition; the indexer accepts an empty condition.
        /// </summary>
        readonly ExpressionEvaluator conEval = new ExpressionEvaluator { DefaultExpression = "true", IsCondition = true };

        #region Properties

        #region Enabled field

        [DataMember]
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }

        bool enabled = true;

        #endregion Enabled field

        #region Path field

        [DataMember]
        public string Path
        {
            get { return path; }
            set
            {
                if (path != value)
                {
                    path = value;
                    // Clearing the cached parse makes Hl7Path reparse the new string on its next
                    // read.
                    hl7Path = null;
                    OnPropertyChanged("Path");
                }
            }
        }

        string path;

        #endregion  Path field

        HL7Path? hl7Path;

        [DataMember]
        public HL7Path? Hl7Path
        {
            get
            {
                // A failed parse leaves the cache empty, so an invalid path returns null and is
                // reparsed on every read. A valid path is parsed on its first read after Path is
                // set, and later reads return the stored value.
                if (!hl7Path.HasValue)
                {
                    HL7Path value;
                    if (HL7Path.TryParse(Path, out value))
                    {
                        hl7Path = value;
                    }
                }
                return hl7Path;
            }
        }

        #region Expression field

        [DataMember]
        public string Expression
        {
            get { return expEval.Expression; }
            set
            {
                // Comparing with the evaluator's own text avoids a notification when a binding
                // writes back the same expression.
                if (expEval.Expression != value)
                {
                    expEval.Expression = value;
                    OnPropertyChanged("Expression");
                }
            }
        }

        #endregion  Expression field

        #region Condition Field

        [DataMember]
        public string Condition
        {
            get { return conEval.Expression; }
            set
            {
                if (conEval.Expression != value)
                {
                    conEval.Expression = value;
                    OnPropertyChanged("Condition");
                }
            }
        }

        #endregion

        #region Description field

        [DataMember]
        public string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        string description;

        #endregion  Description field

        public ExpressionEvaluator ExpressionEvaluator
        {
            get { return expEval; }
        }

        public ExpressionEvaluator ConditionEvaluator
        {
            get { return conEval; }
        }

        #endregion

        #region implement ReadOnly PropertyChange Notification

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                // The expression error takes precedence; a condition error is reported only when
                // the condition text is non-empty.
                if (expEval.ValidationError != null)
                    return expEval.ValidationError.Message;
                if (!conEval.IsEmpty && conEval.ValidationError != null)
                    return conEval.ValidationError.Message;
                return null;
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Column names match property names; any other name gets null.
                if (columnName == "Path")
                {
                    // Reading Hl7Path triggers the lazy parse, so a non-null result means the
                    // current Path string parsed.
                    HL7Path? p = Hl7Path;
                    if (p != null)
                        return null;
                    return "Invalid Path";
                }
                if (columnName == "Expression")
                {
                    if (expEval.IsEmpty)
                    {
                        return "Expression cannot be empty";
                    }
                    if (expEval.ValidationError != null)
                    {
                        return string.Format("'{0}' is not a valid expression", expEval.ValidationError.Message);
                    }
                }
                if (columnName == "Condition")
                {
                    if (conEval.IsEmpty)
                    {
                        return null;
                    }
                    if (conEval.ValidationError != null)
                    {
                        return string.Format("'{0}' is not a valid condition", conEval.ValidationError.Message);
                    }
                    // Checked only after the condition text produced no validation error, so it
                    // yields a separate message from a parse failure.
                    if (!conEval.IsCondition)
                    {
                        return string.Format("'{0}' does not look like a boolean expression", conEval.Expression);
                    }
                }
                return null;
            }
        }

        #endregion

        #region PropertyChanged Event

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        public object Clone()
        {
            // The values go through the property setters, so the clone gets its own evaluators and
            // no event subscribers; the cached HL7Path is not copied and is reparsed on first
            // read.
            return new TransformItem
            {
                Enabled = Enabled,
                Path = Path,
                Expression = Expression,
                Condition = Condition,
                Description = Description
            };
        }
    }
}
