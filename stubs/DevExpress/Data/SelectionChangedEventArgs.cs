// Stand-in for DevExpress.Data.SelectionChangedEventArgs, written from ZensaLor's callers (they read nothing from it).
namespace DevExpress.Data
{
    using System;

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}
