using System;

namespace ZensaLor.Views.MessageQuery
{
    /// <summary>A column of a query's result.</summary>
    internal sealed class ColumnInfo
    {
        public ColumnInfo(string name, int ordinal, Type dataType)
        {
            Name = name;
            Ordinal = ordinal;
            DataType = dataType;
        }

        public string Name { get; }

        public int Ordinal { get; }

        public Type DataType { get; }
    }
}
