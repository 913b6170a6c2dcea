// Stands in for the XPTable grid library (not to be had): own code written from the project's calls.
// Event arguments and handlers the project subscribes on XPTable.Models.Table.
using System;
using XPTable.Models;

namespace XPTable.Events
{
    public enum ColumnEventType { Unknown, WidthChanged, Sorting }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
    public delegate void CellCheckBoxEventHandler(object sender, CellCheckBoxEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(Column column, int index, ColumnEventType eventType)
        {
            Column = column; Index = index; EventType = eventType;
        }
        public Column Column { get; }
        public int Index { get; }
        public ColumnEventType EventType { get; }
    }

    public class SelectionEventArgs : EventArgs { }

    public class CellCheckBoxEventArgs : EventArgs
    {
        public CellCheckBoxEventArgs(int column) { Column = column; }
        public int Column { get; }
    }
}
