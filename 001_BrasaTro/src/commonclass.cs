using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// Helpers shared by the screens: XPTable columns and grid upkeep, fee rounding and formulas,
    /// date checks, the delete prompt and the licence state the room limit rests on.
    /// </summary>
    public static class commonclass
    {
        /// <summary>Row heights of the grids: normal, for two-line and for long text rows.</summary>
        public static int TableRowDefaultHeight = 25;
        public static int TableRowDefaultHeight_big = 40;
        public static int TableRowDefaultHeight_bigbig = 80;

        #region 表格列
        // align: 0 left, 1 centre, 2 right (ColumnAlignment's order; TextAlignment, DataType and
        // (int)ColumnAlignment give these). sName and iIndex name the column for the caller's own
        // bookkeeping; the grid does not use them.
        private static ColumnAlignment toAlign(int align)
        {
            return (align == 1 || align == 2) ? (ColumnAlignment)align : ColumnAlignment.Left;
        }

        private static Column setcolumn(Column col, string title, int width, ColumnAlignment align, bool editable, bool visible, bool sortable)
        {
            col.Text = title;
            col.Width = width;
            col.Alignment = align;
            col.Editable = editable;
            col.Visible = visible;
            col.Sortable = sortable;
            return col;
        }

        public static Column getTextcolumn(string title, int width, int align, bool editable, bool visible, bool sortable)
        {
            return setcolumn(new TextColumn(), title, width, toAlign(align), editable, visible, sortable);
        }

        public static Column getTextcolumn(string title, int width, int align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            return setcolumn(new TextColumn(), title, width, toAlign(align), editable, visible, sortable);
        }

        public static Column getTextcolumn(string title, int width, ColumnAlignment align, bool editable, bool visible, bool sortable)
        {
            return setcolumn(new TextColumn(), title, width, align, editable, visible, sortable);
        }

        public static Column getTextcolumn(string title, int width, ColumnAlignment align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            return setcolumn(new TextColumn(), title, width, align, editable, visible, sortable);
        }

        public static Column getTextcolumn(string title, int width, HorizontalAlignment align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            ColumnAlignment a = align == HorizontalAlignment.Right ? ColumnAlignment.Right
                : align == HorizontalAlignment.Center ? ColumnAlignment.Center : ColumnAlignment.Left;
            return setcolumn(new TextColumn(), title, width, a, editable, visible, sortable);
        }

        public static Column getNumbercolumn(string title, int width, int align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            return setcolumn(new NumberColumn(), title, width, toAlign(align), editable, visible, sortable);
        }

        public static Column getNumbercolumn(string title, int width, ColumnAlignment align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            return setcolumn(new NumberColumn(), title, width, align, editable, visible, sortable);
        }

        public static Column getCheckBoxColumn(string title, int width, int align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            return setcolumn(new CheckBoxColumn(), title, width, toAlign(align), editable, visible, sortable);
        }

        public static Column getCheckBoxColumn(string title, int width, ColumnAlignment align, bool editable, bool visible, bool sortable, string sName, int iIndex)
        {
            return setcolumn(new CheckBoxColumn(), title, width, align, editable, visible, sortable);
        }
        #endregion

        #region 表格
        /// <summary>
        /// Empties the grid: no rows, the given row height and the text shown while it is empty.
        /// </summary>
        public static void ResetTable(Table table, int rowHeight, string noItemsText)
        {
            table.BeginUpdate();
            if (table.TableModel == null)
                table.TableModel = new TableModel();
            else
                table.TableModel.Rows.Clear();
            table.TableModel.RowHeight = rowHeight;
            table.NoItemsText = noItemsText;
            table.EndUpdate();
        }

        /// <summary>
        /// Renumbers the first column 1, 2, 3... in the rows' present order (after adds, deletes
        /// and sorting).
        /// </summary>
        public static void BuildRowIndex(Table table)
        {
            if (table.TableModel == null) return;
            table.BeginUpdate();
            for (int i = 0; i < table.TableModel.Rows.Count; i++)
            {
                Row row = table.TableModel.Rows[i];
                if (row.Cells.Count > 0)
                    row.Cells[0].Text = (i + 1).ToString();
            }
            table.EndUpdate();
        }

        /// <summary>
        /// Whether any row has its check box in column iCol ticked.
        /// </summary>
        public static bool IsHasSelected(Table table, int iCol)
        {
            if (table.TableModel == null) return false;
            for (int i = 0; i < table.TableModel.Rows.Count; i++)
            {
                Row row = table.TableModel.Rows[i];
                if (row.Cells.Count > iCol && row.Cells[iCol].Checked) return true;
            }
            return false;
        }
        #endregion

        #region 费用
        /// <summary>
        /// Rounds an amount to the fee's unit: "元" whole yuan, "角" one decimal, "分" (or anything
        /// else) two decimals, halves away from zero: ("角", 12.35) gives 12.4.
        /// </summary>
        public static decimal getFeeTranlate(string sdotsize, decimal fee)
        {
            return Math.Round(fee, getdotsize(sdotsize), MidpointRounding.AwayFromZero);
        }

        // Decimals of a fee's unit: "元" 0, "角" 1, "分" or anything else 2.
        public static int getdotsize(string sdotsize)
        {
            if (sdotsize == "元") return 0;
            if (sdotsize == "角") return 1;
            return 2;
        }

        // The variables a fee formula (计费公式) may use, in cal_bycalgs's argument order; {单价} is
        // the item's own price (计费价格).
        private static readonly string[] calgsvars = { "{建筑面积}", "{套内面积}", "{计费面积}", "{人数}", "{楼层数}", "{单价}" };

        /// <summary>
        /// Whether a fee formula is well formed: + - * / and brackets over numbers and the
        /// supported variables {建筑面积} {套内面积} {计费面积} {人数} {楼层数} {单价}.
        /// </summary>
        public static bool check_calgs(string calgs)
        {
            if (calgs == null || calgs.Trim() == "") return false;
            try
            {
                calc_expr(put_calgsvars(calgs, new decimal[] { 1, 1, 1, 1, 1, 1 }), true);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Works out a fee formula for one room, e.g. "{建筑面积}*1.5+{人数}*2" with 100 m² and
        /// 3 people gives 156, "{建筑面积}*{单价}" with 100 m² at 1.5 gives 150. A malformed formula gives 0.
        /// </summary>
        public static decimal cal_bycalgs(decimal build_area, decimal in_area, decimal fee_area, decimal people_num, decimal floor_id, string calgs, decimal fee_price = 0.00M)
        {
            try
            {
                return calc_expr(put_calgsvars(calgs, new decimal[] { build_area, in_area, fee_area, people_num, floor_id, fee_price }), false);
            }
            catch (FormatException)
            {
                return 0.00M;
            }
            catch (DivideByZeroException)
            {
                return 0.00M;
            }
            catch (OverflowException)
            {
                return 0.00M;
            }
        }

        private static string put_calgsvars(string calgs, decimal[] values)
        {
            string s = calgs ?? "";
            for (int i = 0; i < calgsvars.Length; i++)
                s = s.Replace(calgsvars[i], "(" + values[i].ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
            return s.Replace("（", "(").Replace("）", ")").Replace("×", "*").Replace("÷", "/");
        }

        // A small recursive-descent reader of + - * / ( ) and numbers; anything else is a
        // FormatException. With checkonly a division by zero is not an error (the values are
        // stand-ins).
        private static decimal calc_expr(string s, bool checkonly)
        {
            int pos = 0;
            decimal v = calc_sum(s, ref pos, checkonly);
            skipblank(s, ref pos);
            if (pos != s.Length) throw new FormatException();
            return v;
        }

        private static void skipblank(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
        }

        private static decimal calc_sum(string s, ref int pos, bool checkonly)
        {
            decimal v = calc_term(s, ref pos, checkonly);
            while (true)
            {
                skipblank(s, ref pos);
                if (pos < s.Length && (s[pos] == '+' || s[pos] == '-'))
                {
                    char op = s[pos++];
                    decimal r = calc_term(s, ref pos, checkonly);
                    v = op == '+' ? v + r : v - r;
                }
                else return v;
            }
        }

        private static decimal calc_term(string s, ref int pos, bool checkonly)
        {
            decimal v = calc_factor(s, ref pos, checkonly);
            while (true)
            {
                skipblank(s, ref pos);
                if (pos < s.Length && (s[pos] == '*' || s[pos] == '/'))
                {
                    char op = s[pos++];
                    decimal r = calc_factor(s, ref pos, checkonly);
                    if (op == '*') v = v * r;
                    else if (r != 0) v = v / r;
                    else if (!checkonly) throw new DivideByZeroException();
                }
                else return v;
            }
        }

        private static decimal calc_factor(string s, ref int pos, bool checkonly)
        {
            skipblank(s, ref pos);
            if (pos >= s.Length) throw new FormatException();
            if (s[pos] == '-') { pos++; return -calc_factor(s, ref pos, checkonly); }
            if (s[pos] == '+') { pos++; return calc_factor(s, ref pos, checkonly); }
            if (s[pos] == '(')
            {
                pos++;
                decimal v = calc_sum(s, ref pos, checkonly);
                skipblank(s, ref pos);
                if (pos >= s.Length || s[pos] != ')') throw new FormatException();
                pos++;
                return v;
            }
            int start = pos;
            while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
            if (start == pos) throw new FormatException();
            return decimal.Parse(s.Substring(start, pos - start), System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region 日期
        /// <summary>
        /// Whether the text is a real date written yyyy-MM-dd (or yyyy-M-d).
        /// </summary>
        public static bool checkdata_isvalid_date(string sdate)
        {
            return Basicfs.checkdata_isvalid_date_ys(sdate);
        }
        #endregion

        /// <summary>
        /// Asks the user to confirm a delete (or other irreversible step); Cancel is the default.
        /// </summary>
        public static bool Ask_ConfirmDel(string smsg)
        {
            return MessageBox.Show(smsg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK;
        }

        #region 授权
        /// <summary>
        /// Whether the program runs licensed: the network edition when the licence server granted
        /// it (HasDogOK), the standalone edition while a valid dongle is registered (sysRegstatus).
        /// Both are set only by the licence checks, so without a licence this is false.
        /// </summary>
        public static bool getdogstatus()
        {
            if (AppStart.IsASA)
                return AppStart.sysRegstatus;
            return AppStart.dogsocketstatus == SysDogSocketStatus.HasDogOK;
        }

        /// <summary>
        /// Number of rooms in use (rows of wg_userinit), compared with the unlicensed room limit.
        /// An unreadable count gives int.MaxValue, so the limit holds when the database fails.
        /// </summary>
        public static int getusedrooms()
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select count(*) from wg_userinit", ref ds) == 1)
                return Basicfs.getint(ds.Tables[0].Rows[0][0].ToString());
            return int.MaxValue;
        }
        #endregion
    }
}
