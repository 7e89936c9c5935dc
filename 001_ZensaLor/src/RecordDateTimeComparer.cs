/*
 * Orders Record instances by their DateTime, earliest first, for sorting or searching.
 */
using System.Collections.Generic;
using ZensaLor.Views.Timeline;

internal sealed class RecordDateTimeComparer : IComparer<Record>
{
    public int Compare(Record x, Record y)
    {
        return x.DateTime.CompareTo(y.DateTime);
    }
}
