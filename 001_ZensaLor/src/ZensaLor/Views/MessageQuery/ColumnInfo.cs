using System;

namespace ZensaLor.Views.MessageQuery
{
    /// <summary>
    /// A column of a query's result: its name, position and type.
    /// </summary>
    public class ColumnInfo
    {
        public ColumnInfo(string name, int index, Type type)
        {
            Name = name;
            Index = index;
            Type = type;
        }

        public string Name { get; }

        public int Index { get; }

        public Type Type { get; }
    }
}
