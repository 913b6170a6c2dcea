// Stands in for the XPTable grid library (not to be had): own code written from the project's calls.
// The data side of the grid: cells, rows, the table model, columns and the column model.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace XPTable.Models
{
    public enum ColumnAlignment { Left, Center, Right }
    public enum GridLines { None, Columns, Rows, Both }
    public enum GridLineStyle { Solid, Dash, Dashed, Dot, Dotted }
    public enum SelectionStyle { ListView, Grid }

    /// <summary>One value of a row: text, data (numbers), a check state and its own text colour.</summary>
    public class Cell
    {
        string text; object data; bool check, enabled = true, editable = true;
        Color foreColor = Color.Empty;

        public Cell(string text) { this.text = text; }
        public Cell(object data) { this.data = data; }
        public Cell(bool check) { this.check = check; }
        public Cell(string text, bool check) { this.text = text; this.check = check; }

        public Row Row { get; internal set; }
        public string Text { get => text; set { text = value; Changed(); } }
        public object Data { get => data; set { data = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Editable { get => editable; set { editable = value; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed(); } }

        public bool Checked
        {
            get => check;
            set
            {
                if (check == value) return;
                check = value;
                Row?.TableModel?.Table?.OnCellChecked(this);
                Changed();
            }
        }

        void Changed() => Row?.TableModel?.Table?.ModelChanged(false);
    }

    public class CellCollection : Collection<Cell>
    {
        readonly Row owner;
        internal CellCollection(Row owner) { this.owner = owner; }
        protected override void InsertItem(int index, Cell item)
        {
            if (item != null) item.Row = owner;
            base.InsertItem(index, item);
            owner.TableModel?.Table?.ModelChanged(false);
        }
        protected override void SetItem(int index, Cell item)
        {
            if (item != null) item.Row = owner;
            base.SetItem(index, item);
            owner.TableModel?.Table?.ModelChanged(false);
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.TableModel?.Table?.ModelChanged(false);
        }
    }

    /// <summary>One line of the grid.</summary>
    public class Row
    {
        Color foreColor = Color.Empty;

        public Row() { Cells = new CellCollection(this); }
        public Row(string[] items) : this()
        {
            if (items != null) foreach (var s in items) Cells.Add(new Cell(s));
        }

        public CellCollection Cells { get; }
        public TableModel TableModel { get; internal set; }
        public int Index => TableModel == null ? -1 : TableModel.Rows.IndexOf(this);
        public Color ForeColor { get => foreColor; set { foreColor = value; TableModel?.Table?.ModelChanged(false); } }
        internal bool Selected;
    }

    public class RowCollection : Collection<Row>
    {
        readonly TableModel owner;
        internal RowCollection(TableModel owner) { this.owner = owner; }
        public void AddRange(Row[] rows) { foreach (var r in rows) Add(r); }
        protected override void InsertItem(int index, Row item)
        {
            if (item != null) { item.TableModel = owner; item.Selected = false; }
            base.InsertItem(index, item);
            owner.Table?.ModelChanged(true);
        }
        protected override void SetItem(int index, Row item)
        {
            if (item != null) item.TableModel = owner;
            base.SetItem(index, item);
            owner.Table?.ModelChanged(true);
        }
        protected override void RemoveItem(int index)
        {
            this[index].Selected = false;
            base.RemoveItem(index);
            owner.Table?.ModelChanged(true);
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Table?.ModelChanged(true);
        }
        // Reorders the rows in place (sorting) without one change notice per row.
        internal void Reorder(Row[] ordered)
        {
            Items.Clear();
            foreach (var r in ordered) Items.Add(r);
            owner.Table?.ModelChanged(true);
        }
    }

    /// <summary>The rows a Table shows.</summary>
    public class TableModel
    {
        int rowHeight = 20;
        public TableModel() { Rows = new RowCollection(this); }
        public TableModel(Row[] rows) : this()
        {
            if (rows != null) foreach (var r in rows) if (r != null) Rows.Add(r);
        }
        public RowCollection Rows { get; }
        public int RowHeight
        {
            get => rowHeight;
            set { rowHeight = Math.Max(value, 1); Table?.ModelChanged(true); }
        }
        public Table Table { get; internal set; }
    }

    /// <summary>A column of the grid: header text, width, alignment and the behaviour of its cells.</summary>
    public abstract class Column
    {
        string text; int width = 75; bool visible = true; ColumnAlignment alignment = ColumnAlignment.Left;

        protected Column() { }
        protected Column(string text) { this.text = text; }

        public string Text { get => text; set { text = value; Changed(); } }
        public int Width { get => width; set { width = Math.Max(value, 0); Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public ColumnAlignment Alignment { get => alignment; set { alignment = value; Changed(); } }
        public bool Editable { get; set; } = true;
        public bool Sortable { get; set; } = true;

        internal ColumnModel ColumnModel;
        void Changed() => ColumnModel?.Table?.ModelChanged(true);

        /// <summary>The text the column shows for a cell.</summary>
        internal virtual string DisplayText(Cell cell)
        {
            if (cell == null) return "";
            if (cell.Text != null) return cell.Text;
            return FormatData(cell.Data);
        }

        internal string FormatData(object data) => data?.ToString() ?? "";
    }

    public class TextColumn : Column
    {
        public TextColumn() { }
        public TextColumn(string text) : base(text) { }
    }

    /// <summary>A column of numbers: shows the cells' Data, aligned right by default, sorted by value.</summary>
    public class NumberColumn : Column
    {
        public NumberColumn() { Alignment = ColumnAlignment.Right; }

        internal override string DisplayText(Cell cell)
        {
            if (cell == null) return "";
            if (cell.Data != null) return FormatData(cell.Data);
            return cell.Text ?? "";
        }
    }

    /// <summary>A column whose cells show a check box the user ticks (Cell.Checked).</summary>
    public class CheckBoxColumn : Column
    {
        public CheckBoxColumn() { Alignment = ColumnAlignment.Center; }
        public CheckBoxColumn(string text) : base(text) { Alignment = ColumnAlignment.Center; }
        /// <summary>Whether the cell's text is drawn beside the box.</summary>
        public bool DrawText { get; set; } = true;
    }

    public class ColumnCollection : Collection<Column>
    {
        readonly ColumnModel owner;
        internal ColumnCollection(ColumnModel owner) { this.owner = owner; }
        public void AddRange(Column[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, Column item)
        {
            if (item != null) item.ColumnModel = owner;
            base.InsertItem(index, item);
            owner.Table?.ModelChanged(true);
        }
        protected override void SetItem(int index, Column item)
        {
            if (item != null) item.ColumnModel = owner;
            base.SetItem(index, item);
            owner.Table?.ModelChanged(true);
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Table?.ModelChanged(true);
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Table?.ModelChanged(true);
        }
    }

    /// <summary>The columns a Table shows.</summary>
    public class ColumnModel
    {
        public ColumnModel() { Columns = new ColumnCollection(this); }
        public ColumnModel(Column[] columns) : this()
        {
            if (columns != null) foreach (var c in columns) if (c != null) Columns.Add(c);
        }
        public ColumnCollection Columns { get; }
        public Table Table { get; internal set; }
    }
}
