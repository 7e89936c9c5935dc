/*
 * Sink for tabular export with document start and end, a column header of names with types, rows
 * as objects or strings, and errors.
 */
using System;
using System.Collections.Generic;

namespace ZensaLor.Core
{
    public interface IExportWriter
    {
        void WriteStartDocument();
        void WriteEndDocument();
        void WriteColumnDefinition(IEnumerable<string> columnNames, IList<Type> types);
        void WriteRow(IEnumerable<object> values);
        void WriteRow(IEnumerable<string> values);
        void WriteError(String error);
    }
}
