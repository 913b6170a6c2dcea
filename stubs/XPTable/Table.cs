// Stands in for the XPTable grid library (not to be had): own code written from the project's calls.
// Table: an owner-drawn grid control that shows the TableModel's rows under the ColumnModel's
// visible columns, with a header (click to sort, drag an edge to resize), check-box cells, row
// selection, grid lines, alternating row colour and scroll bars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Renderers;

namespace XPTable.Models
{
    public class Table : Control, ISupportInitialize
    {
        TableModel tableModel;
        ColumnModel columnModel;
        readonly VScrollBar vsb = new VScrollBar();
        readonly HScrollBar hsb = new HScrollBar();
        int updateCount, topRow, hOffset, anchorRow = -1, focusRow = -1, focusCol = -1;
        int sortCol = -1; bool sortAsc;
        int resizeCol = -1, resizeStartX, resizeStartWidth, pressedCol = -1;
        BorderStyle borderStyle = BorderStyle.FixedSingle;
        Font headerFont;
        string noItemsText = "";

        public Table()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
            BackColor = SystemColors.Window;
            vsb.Visible = hsb.Visible = false;
            vsb.Scroll += (s, e) => { topRow = vsb.Value; Invalidate(); };
            vsb.ValueChanged += (s, e) => { if (topRow != vsb.Value) { topRow = vsb.Value; Invalidate(); } };
            hsb.Scroll += (s, e) => { hOffset = hsb.Value; Invalidate(); };
            hsb.ValueChanged += (s, e) => { if (hOffset != hsb.Value) { hOffset = hsb.Value; Invalidate(); } };
            Controls.Add(vsb); Controls.Add(hsb);
        }

        // ---- events ----
        public event SelectionEventHandler SelectionChanged;
        public event CellCheckBoxEventHandler CellCheckChanged;
        public event ColumnEventHandler BeginSort;
        public event ColumnEventHandler EndSort;
        public event ColumnEventHandler ColumnPropertyChanged;

        // ---- properties ----
        public TableModel TableModel
        {
            get => tableModel;
            set
            {
                if (tableModel == value) return;
                if (tableModel != null && tableModel.Table == this) tableModel.Table = null;
                tableModel = value;
                if (value != null) value.Table = this;
                topRow = 0; anchorRow = focusRow = -1;
                ModelChanged(true);
            }
        }

        public ColumnModel ColumnModel
        {
            get => columnModel;
            set
            {
                if (columnModel == value) return;
                if (columnModel != null && columnModel.Table == this) columnModel.Table = null;
                columnModel = value;
                if (value != null) value.Table = this;
                hOffset = 0; sortCol = -1; focusCol = -1;
                ModelChanged(true);
            }
        }

        public int ColumnCount => columnModel == null ? 0 : columnModel.Columns.Count;
        public int RowCount => tableModel == null ? 0 : tableModel.Rows.Count;
        public Color AlternatingRowColor { get; set; } = Color.Empty;
        public GridLines GridLines { get; set; } = GridLines.None;
        public GridLineStyle GridLineStyle { get; set; } = GridLineStyle.Solid;
        public bool FullRowSelect { get; set; }
        public bool MultiSelect { get; set; }
        public SelectionStyle SelectionStyle { get; set; } = SelectionStyle.ListView;
        public GradientHeaderRenderer HeaderRenderer { get; set; }
        public ColumnHeaderStyle HeaderStyle { get; set; } = ColumnHeaderStyle.Clickable;
        public Font HeaderFont { get => headerFont ?? Font; set { headerFont = value; ModelChanged(true); } }
        public string NoItemsText { get => noItemsText; set { noItemsText = value ?? ""; Invalidate(); } }
        public BorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; ModelChanged(true); } }

        /// <summary>Indexes (into TableModel.Rows) of the selected rows, in row order.</summary>
        public int[] SelectedIndicies
        {
            get
            {
                if (tableModel == null) return new int[0];
                var list = new List<int>();
                for (int i = 0; i < tableModel.Rows.Count; i++) if (tableModel.Rows[i].Selected) list.Add(i);
                return list.ToArray();
            }
        }

        public Row[] SelectedItems => SelectedIndicies.Select(i => tableModel.Rows[i]).ToArray();

        // ---- updating ----
        public void BeginUpdate() => updateCount++;
        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) ModelChanged(true);
        }
        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();

        internal void ModelChanged(bool layout)
        {
            if (updateCount > 0 || IsDisposed) return;
            if (layout) LayoutScrollBars();
            Invalidate();
        }

        internal void OnCellChecked(Cell cell) => OnCellCheckChanged(new CellCheckBoxEventArgs(cell.Row.Cells.IndexOf(cell)));

        protected virtual void OnCellCheckChanged(CellCheckBoxEventArgs e) => CellCheckChanged?.Invoke(this, e);
        protected virtual void OnSelectionChanged(SelectionEventArgs e) => SelectionChanged?.Invoke(this, e);
        protected virtual void OnBeginSort(ColumnEventArgs e) => BeginSort?.Invoke(this, e);
        protected virtual void OnEndSort(ColumnEventArgs e) => EndSort?.Invoke(this, e);
        protected virtual void OnColumnPropertyChanged(ColumnEventArgs e) => ColumnPropertyChanged?.Invoke(this, e);

        // ---- geometry ----
        int Border => borderStyle == BorderStyle.None ? 0 : 1;
        int HeaderHeight => HeaderStyle == ColumnHeaderStyle.None || columnModel == null ? 0 : Math.Max(HeaderFont.Height + 8, 20);
        int RowHeight => tableModel == null ? 20 : tableModel.RowHeight;
        int TotalWidth => VisibleColumns().Sum(i => columnModel.Columns[i].Width);
        Rectangle ViewRect => new Rectangle(Border, Border,
            Math.Max(ClientSize.Width - 2 * Border - (vsb.Visible ? vsb.Width : 0), 0),
            Math.Max(ClientSize.Height - 2 * Border - (hsb.Visible ? hsb.Height : 0), 0));
        Rectangle RowsRect { get { var v = ViewRect; return new Rectangle(v.X, v.Y + HeaderHeight, v.Width, Math.Max(v.Height - HeaderHeight, 0)); } }
        int VisibleRowCount => Math.Max(RowsRect.Height / RowHeight, 1);

        IEnumerable<int> VisibleColumns()
        {
            if (columnModel == null) yield break;
            for (int i = 0; i < columnModel.Columns.Count; i++)
                if (columnModel.Columns[i] != null && columnModel.Columns[i].Visible) yield return i;
        }

        // Left edge of a column in content coordinates (before horizontal scrolling), -1 when hidden.
        int ColumnLeft(int col)
        {
            int x = 0;
            foreach (int i in VisibleColumns()) { if (i == col) return x; x += columnModel.Columns[i].Width; }
            return -1;
        }

        int ColumnAt(int clientX)
        {
            int x = ViewRect.X - hOffset;
            foreach (int i in VisibleColumns())
            {
                int w = columnModel.Columns[i].Width;
                if (clientX >= x && clientX < x + w) return i;
                x += w;
            }
            return -1;
        }

        int RowAt(int clientY)
        {
            var rr = RowsRect;
            if (clientY < rr.Top || clientY >= rr.Bottom) return -1;
            int r = topRow + (clientY - rr.Top) / RowHeight;
            return r < RowCount ? r : -1;
        }

        void LayoutScrollBars()
        {
            if (IsDisposed) return;
            int b = Border, w = ClientSize.Width - 2 * b, h = ClientSize.Height - 2 * b;
            int total = TotalWidth, contentH = RowCount * RowHeight, hh = HeaderHeight;
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = contentH > h - hh - (needH ? hsb.Height : 0);
                needH = total > w - (needV ? vsb.Width : 0);
            }
            vsb.Visible = needV; hsb.Visible = needH;
            if (needV)
            {
                vsb.SetBounds(b + w - vsb.Width, b, vsb.Width, h - (needH ? hsb.Height : 0));
                int page = VisibleRowCount;
                vsb.Minimum = 0; vsb.Maximum = Math.Max(RowCount - 1, 0); vsb.LargeChange = page; vsb.SmallChange = 1;
            }
            if (needH)
            {
                hsb.SetBounds(b, b + h - hsb.Height, w - (needV ? vsb.Width : 0), hsb.Height);
                hsb.Minimum = 0; hsb.Maximum = Math.Max(total - 1, 0); hsb.LargeChange = Math.Max(ViewRect.Width, 1); hsb.SmallChange = 20;
            }
            SetTopRow(topRow); SetHOffset(hOffset);
        }

        void SetTopRow(int value)
        {
            int max = Math.Max(RowCount - VisibleRowCount, 0);
            topRow = Math.Max(0, Math.Min(value, max));
            if (!vsb.Visible) topRow = 0;
            if (vsb.Visible && vsb.Value != topRow) vsb.Value = Math.Min(topRow, vsb.Maximum);
            Invalidate();
        }

        void SetHOffset(int value)
        {
            int max = Math.Max(TotalWidth - ViewRect.Width, 0);
            hOffset = hsb.Visible ? Math.Max(0, Math.Min(value, max)) : 0;
            if (hsb.Visible && hsb.Value != hOffset) hsb.Value = Math.Min(hOffset, hsb.Maximum);
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutScrollBars(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); ModelChanged(true); }

        /// <summary>Scrolls so that the given row (and column) can be seen.</summary>
        public void EnsureVisible(int row, int column)
        {
            if (row >= 0 && row < RowCount)
            {
                if (row < topRow) SetTopRow(row);
                else if (row >= topRow + VisibleRowCount) SetTopRow(row - VisibleRowCount + 1);
            }
            int left = ColumnLeft(column);
            if (left >= 0)
            {
                int w = columnModel.Columns[column].Width;
                if (left < hOffset) SetHOffset(left);
                else if (left + w > hOffset + ViewRect.Width) SetHOffset(left + w - ViewRect.Width);
            }
        }

        // ---- painting ----
        static DashStyle Dash(GridLineStyle s)
        {
            switch (s)
            {
                case GridLineStyle.Dash: case GridLineStyle.Dashed: return DashStyle.Dash;
                case GridLineStyle.Dot: case GridLineStyle.Dotted: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }

        static TextFormatFlags Flags(ColumnAlignment a)
        {
            var f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            return f | (a == ColumnAlignment.Center ? TextFormatFlags.HorizontalCenter : a == ColumnAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            var view = ViewRect; var rr = RowsRect;
            int rh = RowHeight;
            var cols = VisibleColumns().ToList();
            int total = cols.Sum(i => columnModel.Columns[i].Width);

            // rows
            g.SetClip(rr);
            int last = Math.Min(RowCount, topRow + VisibleRowCount + 1);
            for (int r = topRow; r < last; r++)
            {
                Row row = tableModel.Rows[r];
                int y = rr.Top + (r - topRow) * rh;
                Color rowBack = !AlternatingRowColor.IsEmpty && r % 2 == 1 ? AlternatingRowColor : BackColor;
                int x = view.X - hOffset;
                foreach (int c in cols)
                {
                    Column col = columnModel.Columns[c];
                    var cellRect = new Rectangle(x, y, col.Width, rh);
                    x += col.Width;
                    if (cellRect.Right < view.X || cellRect.Left > view.Right) continue;
                    Cell cell = c < row.Cells.Count ? row.Cells[c] : null;
                    bool selected = row.Selected && (FullRowSelect || c == focusCol || focusCol < 0);
                    Color back = selected ? (Focused ? SystemColors.Highlight : Color.FromArgb(205, 222, 245)) : rowBack;
                    Color fore = selected && Focused ? SystemColors.HighlightText
                        : cell != null && !cell.ForeColor.IsEmpty ? cell.ForeColor
                        : !row.ForeColor.IsEmpty ? row.ForeColor : ForeColor;
                    if (cell != null && !cell.Enabled) fore = SystemColors.GrayText;
                    if (back != BackColor) using (var b = new SolidBrush(back)) g.FillRectangle(b, cellRect);
                    PaintCell(g, col, cell, cellRect, fore);
                }
            }
            int rowsBottom = rr.Top + (last - topRow) * rh;
            if (GridLines != GridLines.None && RowCount > 0)
            {
                using (var pen = new Pen(SystemColors.Control) { DashStyle = Dash(GridLineStyle) })
                {
                    int right = Math.Min(view.X - hOffset + total, view.Right);
                    if (GridLines == GridLines.Rows || GridLines == GridLines.Both)
                        for (int r = topRow; r < last; r++)
                        {
                            int y = rr.Top + (r - topRow + 1) * rh - 1;
                            g.DrawLine(pen, view.X, y, right, y);
                        }
                    if (GridLines == GridLines.Columns || GridLines == GridLines.Both)
                    {
                        int x = view.X - hOffset;
                        foreach (int c in cols)
                        {
                            x += columnModel.Columns[c].Width;
                            g.DrawLine(pen, x - 1, rr.Top, x - 1, Math.Min(rowsBottom, rr.Bottom) - 1);
                        }
                    }
                }
            }
            if (RowCount == 0 && noItemsText.Length > 0)
                TextRenderer.DrawText(g, noItemsText, Font, new Rectangle(rr.X, rr.Y + 4, rr.Width, Math.Max(Font.Height + 4, 1)),
                    SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.NoPrefix);
            g.ResetClip();

            // header
            int hh = HeaderHeight;
            if (hh > 0)
            {
                g.SetClip(new Rectangle(view.X, view.Y, view.Width, hh));
                int x = view.X - hOffset;
                foreach (int c in cols.Concat(new[] { -1 }))
                {
                    Column col = c >= 0 ? columnModel.Columns[c] : null;
                    int w = col != null ? col.Width : Math.Max(view.Right - x, 0);
                    var hr = new Rectangle(x, view.Y, w, hh);
                    x += w;
                    if (w <= 0 || hr.Right < view.X || hr.Left > view.Right) continue;
                    if (HeaderRenderer != null) HeaderRenderer.PaintBackground(g, hr, c >= 0 && c == pressedCol);
                    else using (var b = new SolidBrush(c >= 0 && c == pressedCol ? SystemColors.ControlDark : SystemColors.Control)) g.FillRectangle(b, hr);
                    g.DrawLine(SystemPens.ControlDark, hr.Left, hr.Bottom - 1, hr.Right, hr.Bottom - 1);
                    if (col == null) continue;
                    g.DrawLine(SystemPens.ControlDark, hr.Right - 1, hr.Top + 3, hr.Right - 1, hr.Bottom - 4);
                    var tr = new Rectangle(hr.X + 4, hr.Y, hr.Width - 8, hr.Height);
                    if (c == sortCol) tr.Width -= 10;
                    TextRenderer.DrawText(g, col.Text ?? "", HeaderFont, tr, SystemColors.ControlText, Flags(col.Alignment));
                    if (c == sortCol && hr.Width > 14)
                    {
                        int ax = hr.Right - 12, ay = hr.Y + hh / 2;
                        var pts = sortAsc
                            ? new[] { new Point(ax, ay + 2), new Point(ax + 8, ay + 2), new Point(ax + 4, ay - 2) }
                            : new[] { new Point(ax, ay - 2), new Point(ax + 8, ay - 2), new Point(ax + 4, ay + 2) };
                        g.FillPolygon(SystemBrushes.ControlDark, pts);
                    }
                }
                g.ResetClip();
            }

            if (vsb.Visible && hsb.Visible)
                g.FillRectangle(SystemBrushes.Control, vsb.Left, hsb.Top, vsb.Width, hsb.Height);
            if (borderStyle != BorderStyle.None)
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            base.OnPaint(e);
        }

        static readonly Size BoxSize = new Size(13, 13);

        Rectangle CheckBoxRect(CheckBoxColumn col, Cell cell, Rectangle r)
        {
            int x;
            bool text = col.DrawText && !string.IsNullOrEmpty(cell?.Text);
            if (text || col.Alignment == ColumnAlignment.Left) x = r.X + 4;
            else if (col.Alignment == ColumnAlignment.Right) x = r.Right - BoxSize.Width - 4;
            else x = r.X + (r.Width - BoxSize.Width) / 2;
            return new Rectangle(x, r.Y + (r.Height - BoxSize.Height) / 2, BoxSize.Width, BoxSize.Height);
        }

        void PaintCell(Graphics g, Column col, Cell cell, Rectangle r, Color fore)
        {
            if (col is CheckBoxColumn cb)
            {
                var box = CheckBoxRect(cb, cell, r);
                var state = (cell != null && cell.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat;
                if (cell != null && !cell.Enabled) state |= ButtonState.Inactive;
                ControlPaint.DrawCheckBox(g, box, state);
                if (cb.DrawText && !string.IsNullOrEmpty(cell?.Text))
                    TextRenderer.DrawText(g, cell.Text, Font, new Rectangle(box.Right + 3, r.Y, Math.Max(r.Right - box.Right - 5, 0), r.Height),
                        fore, Flags(ColumnAlignment.Left));
                return;
            }
            string s = col.DisplayText(cell);
            if (s.Length == 0) return;
            TextRenderer.DrawText(g, s, Font, new Rectangle(r.X + 3, r.Y, Math.Max(r.Width - 6, 0), r.Height), fore, Flags(col.Alignment));
        }

        // ---- selection ----
        void ChangeSelection(Action change)
        {
            int[] before = SelectedIndicies;
            change();
            int[] after = SelectedIndicies;
            Invalidate();
            if (!before.SequenceEqual(after)) OnSelectionChanged(new SelectionEventArgs());
        }

        void SelectRow(int r, bool ctrl, bool shift)
        {
            ChangeSelection(() =>
            {
                var rows = tableModel.Rows;
                if (MultiSelect && shift && anchorRow >= 0 && anchorRow < rows.Count)
                {
                    if (!ctrl) foreach (var row in rows) row.Selected = false;
                    for (int i = Math.Min(anchorRow, r); i <= Math.Max(anchorRow, r); i++) rows[i].Selected = true;
                }
                else if (MultiSelect && ctrl)
                {
                    rows[r].Selected = !rows[r].Selected; anchorRow = r;
                }
                else
                {
                    foreach (var row in rows) row.Selected = false;
                    rows[r].Selected = true; anchorRow = r;
                }
                focusRow = r;
            });
        }

        // ---- mouse ----
        int ResizeEdgeAt(int clientX)
        {
            int x = ViewRect.X - hOffset;
            foreach (int i in VisibleColumns())
            {
                x += columnModel.Columns[i].Width;
                if (Math.Abs(clientX - x) <= 3) return i;
            }
            return -1;
        }

        bool InHeader(Point p) => HeaderHeight > 0 && p.Y >= ViewRect.Y && p.Y < ViewRect.Y + HeaderHeight;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused) Focus();
            if (InHeader(e.Location))
            {
                if (e.Button != MouseButtons.Left) return;
                resizeCol = HeaderStyle == ColumnHeaderStyle.None ? -1 : ResizeEdgeAt(e.X);
                if (resizeCol >= 0) { resizeStartX = e.X; resizeStartWidth = columnModel.Columns[resizeCol].Width; Capture = true; return; }
                int c = ColumnAt(e.X);
                if (c >= 0 && HeaderStyle == ColumnHeaderStyle.Clickable && columnModel.Columns[c].Sortable) { pressedCol = c; Invalidate(); }
                return;
            }
            int r = RowAt(e.Y);
            if (r < 0) return;
            int col = ColumnAt(e.X);
            focusCol = FullRowSelect ? -1 : col;
            bool ctrl = (ModifierKeys & Keys.Control) != 0, shift = (ModifierKeys & Keys.Shift) != 0;
            if (e.Button == MouseButtons.Left || !tableModel.Rows[r].Selected) SelectRow(r, ctrl, shift);
            if (e.Button == MouseButtons.Left && col >= 0 && columnModel.Columns[col] is CheckBoxColumn cb)
            {
                Row row = tableModel.Rows[r];
                if (col < row.Cells.Count)
                {
                    Cell cell = row.Cells[col];
                    if (CanCheck(cb, cell)) cell.Checked = !cell.Checked;
                }
            }
        }

        bool CanCheck(CheckBoxColumn col, Cell cell) => Enabled && col.Editable && cell != null && cell.Enabled && cell.Editable;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizeCol >= 0)
            {
                columnModel.Columns[resizeCol].Width = Math.Max(resizeStartWidth + e.X - resizeStartX, 8);
                return;
            }
            Cursor = InHeader(e.Location) && HeaderStyle != ColumnHeaderStyle.None && e.Button == MouseButtons.None && ResizeEdgeAt(e.X) >= 0
                ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (resizeCol >= 0)
            {
                int c = resizeCol; resizeCol = -1; Capture = false;
                if (columnModel.Columns[c].Width != resizeStartWidth)
                    OnColumnPropertyChanged(new ColumnEventArgs(columnModel.Columns[c], c, ColumnEventType.WidthChanged));
            }
            else if (pressedCol >= 0)
            {
                int c = pressedCol; pressedCol = -1; Invalidate();
                if (InHeader(e.Location) && ColumnAt(e.X) == c) Sort(c);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vsb.Visible) SetTopRow(topRow - Math.Sign(e.Delta) * 3);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- keyboard ----
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown:
                case Keys.Home: case Keys.End: case Keys.Left: case Keys.Right: case Keys.Space:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || RowCount == 0) return;
            int r = focusRow < 0 ? -1 : Math.Min(focusRow, RowCount - 1), page = VisibleRowCount;
            switch (e.KeyCode)
            {
                case Keys.Up: r = Math.Max(r - 1, 0); break;
                case Keys.Down: r = Math.Min(r + 1, RowCount - 1); break;
                case Keys.PageUp: r = Math.Max(r - page, 0); break;
                case Keys.PageDown: r = Math.Min(r + page, RowCount - 1); break;
                case Keys.Home: r = 0; break;
                case Keys.End: r = RowCount - 1; break;
                case Keys.Left: SetHOffset(hOffset - 20); return;
                case Keys.Right: SetHOffset(hOffset + 20); return;
                case Keys.Space:
                    if (r >= 0) ToggleCheck(tableModel.Rows[r]);
                    e.Handled = true; return;
                default: return;
            }
            SelectRow(r, false, e.Shift);
            EnsureVisible(r, -1);
            e.Handled = true;
        }

        void ToggleCheck(Row row)
        {
            foreach (int c in VisibleColumns())
                if (columnModel.Columns[c] is CheckBoxColumn cb && (focusCol < 0 || focusCol == c) && c < row.Cells.Count)
                {
                    if (CanCheck(cb, row.Cells[c])) row.Cells[c].Checked = !row.Cells[c].Checked;
                    return;
                }
        }

        // ---- sorting ----
        /// <summary>Sorts the rows by a column (ascending, then descending on the next call), raising BeginSort and EndSort.</summary>
        public void Sort(int column)
        {
            if (tableModel == null || columnModel == null || column < 0 || column >= columnModel.Columns.Count) return;
            Column col = columnModel.Columns[column];
            OnBeginSort(new ColumnEventArgs(col, column, ColumnEventType.Sorting));
            sortAsc = sortCol != column || !sortAsc;
            sortCol = column;
            Func<Row, Cell> key = row => column < row.Cells.Count ? row.Cells[column] : null;
            var cmp = Comparer<Cell>.Create((a, b) => CompareCells(col, a, b));
            var rows = tableModel.Rows.ToArray();
            Row focused = focusRow >= 0 && focusRow < rows.Length ? rows[focusRow] : null;
            var sorted = sortAsc ? rows.OrderBy(key, cmp).ToArray() : rows.OrderByDescending(key, cmp).ToArray();
            tableModel.Rows.Reorder(sorted);
            focusRow = focused == null ? -1 : Array.IndexOf(sorted, focused);
            anchorRow = focusRow;
            OnEndSort(new ColumnEventArgs(col, column, ColumnEventType.Sorting));
        }

        static int CompareCells(Column col, Cell a, Cell b)
        {
            if (col is CheckBoxColumn) return (a?.Checked ?? false).CompareTo(b?.Checked ?? false);
            object da = a?.Data, db = b?.Data;
            if (da != null && db != null && da.GetType() == db.GetType() && da is IComparable ca) return ca.CompareTo(db);
            string ta = col.DisplayText(a), tb = col.DisplayText(b);
            if (decimal.TryParse(ta, out decimal x) && decimal.TryParse(tb, out decimal y)) return x.CompareTo(y);
            return string.Compare(ta, tb, StringComparison.CurrentCulture);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (tableModel != null && tableModel.Table == this) tableModel.Table = null;
                if (columnModel != null && columnModel.Table == this) columnModel.Table = null;
            }
            base.Dispose(disposing);
        }
    }
}
