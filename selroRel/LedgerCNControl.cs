/*
 * Shows a ledger for one account in a SourceGrid table, with two fixed header rows and then body
 * rows giving month, day, entry ID, memo, debit, credit, debit-or-credit direction and running
 * balance. On Load, InitializeGrid picks the cash-on-hand account book, builds the headers and the
 * shared cell views, and creates the print document, so reports and printing depend on Load having
 * run. Each public DisplayReport overload clears the body and then calls the core overload. The
 * core overload writes an opening-balance row, one row per journal line in a half-open date range,
 * and a totals row, growing the grid through AddGridRows as _lastindex advances. Double-clicking a
 * row opens the journal entry form for the ID in column 2.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using SourceGrid.Exporter;
using PetaPoco;
using selroRel.BLL;
using selroRel.Core;
using selroRel.Infrastructure;
using selroRel.Infrastructure.UI;
#endregion

namespace selroRel
{
    public class LedgerCNControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Every query uses this account. Load sets it to the cash-on-hand account outside design
        /// mode, and the AccountBook property can replace it.
        /// </summary>
        private AccountBook _AccountBook;
        /// <summary>
        /// Holds the journal lines from the latest core DisplayReport call.
        /// </summary>
        private IList<JELine> _ls;
        /// <summary>
        /// Next body row to write. ClearGrid resets it to 2, the first row under the two fixed
        /// header rows, and every written row advances it by one.
        /// </summary>
        private int _lastindex;
        /// <summary>
        /// These views are shared by many cells. The plain view is for body cells and the red view
        /// colours the memo cell of opening, ending and month-total rows.
        /// </summary>
        private SourceGrid.Cells.Views.Cell _plainView, _redView;
        /// <summary>
        /// Created only at the end of InitializeGrid, so PrintDocument and PrintPreview need Load
        /// to have run first.
        /// </summary>
        private GridPrintDocument _printDoc;

        public LedgerCNControl()
        {
            InitializeComponent();
        }
        #region 设计器支持类
        SourceGrid.Grid  _Grid;
        Panel panel1;
        
        /// <summary>
        /// 详细分户帐表视图
        /// </summary>
        public SourceGrid.Grid  Grid
        {
            get { return _Grid; }
        }
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer _Components = null;

        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_Components != null)
                    _Components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires InitializeGrid to Load, so grid content is built only when the control first
        /// loads. FixedRows = 2 reserves the two header rows.
        /// </summary>
        private void InitializeComponent()
        {
            _Grid = new SourceGrid.Grid();
            panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Grid
            // 
            this._Grid.AutoSize = true;
            this._Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Grid.DefaultWidth = 0;
            this._Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Grid.FixedRows = 2;
            this._Grid.Location = new System.Drawing.Point(0, 0);
            this._Grid.Name = "Grid";
            this._Grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRowsOnly;
            this._Grid.RowsCount = 9;
            this._Grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this._Grid.Size = new System.Drawing.Size(570, 396);
            this._Grid.TabIndex = 42;
            this._Grid.TabStop = true;
            this._Grid.ToolTipText = String.Empty;
            this._Grid.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            this._Grid.SizeChanged += gridSizeChanged;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._Grid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 396);
            this.panel1.TabIndex = 43;
            // 
            // LedgerCtrl4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "LedgerCtrl4";
            this.Size = new System.Drawing.Size(570, 396);
            this.Load += new System.EventHandler(this.InitializeGrid);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 总和分户帐表的帐户
        /// </summary>
        public AccountBook AccountBook
        {
            get { return _AccountBook; }
            set { _AccountBook = value; }
        }
        private void InitializeGrid(object sender, EventArgs e)
        {
            DateTime now = System.DateTime.Today;
            if (!this.DesignMode)
            {
                // In design mode no account is loaded, so _AccountBook stays null.
                string CashOnHandsCode = AccountDeterminations.CashOnHands.AccountCode;
                _AccountBook = AccountBook.SingleOrDefault(CashOnHandsCode);
            }
            // Gives 28 rows by 8 columns. Rows 2–27 are body rows, and FixedColumns = 8 makes
            // every column fixed.
            _Grid.Redim(28, 8);
            _Grid.FixedColumns = 8;//列
            // The header shows today's year until a report sets the year it displays.
            _Grid[0, 0] = new MyHeader(now.Year.ToString());
            // The year cell spans columns 0–1 of row 0, and row 1 splits them into month and day.
            // Columns 2–7 span both header rows.
            _Grid[0, 0].ColumnSpan = 2;
            _Grid[0, 2] = new MyHeader("总帐页数");
            _Grid[0, 2].RowSpan = 2;
            _Grid[0, 3] = new MyHeader("年　　月　　份");
            _Grid[0, 3].RowSpan = 2;
            _Grid[0, 4] = new MyHeader("借　方　金　额");
            _Grid[0, 4].RowSpan = 2;
            _Grid[0, 5] = new MyHeader("贷　方　金　额");
            _Grid[0, 5].RowSpan = 2;
            _Grid[0, 6] = new MyHeader("借或贷");
            _Grid[0, 6].RowSpan = 2;
            _Grid[0, 7] = new MyHeader("余　　额");
            _Grid[0, 7].RowSpan = 2;
            _Grid[1, 0] = new MyHeader("几月");
            _Grid[1, 1] = new MyHeader("几日");

            RectangleBorder borderCell = new RectangleBorder(new BorderLine(Color.Green), new BorderLine(Color.DarkGreen));
            _plainView = new SourceGrid.Cells.Views.Cell();
            _plainView.Border = borderCell;
            _redView = new SourceGrid.Cells.Views.Cell();
            _redView.Border = borderCell;
            _redView.ForeColor = Color.Red;

            //建一个表
            for (int r = 2; r < _Grid.RowsCount; r++)
            {
                for (int c = 0; c < _Grid.ColumnsCount; c++)
                {
                    _Grid[r, c] = new SourceGrid.Cells.Cell();
                    _Grid[r, c].View = _plainView;
                }
            }
            // Called once the header cells exist, so column widths match the current grid width.
            gridSizeChanged(sender, e);
            _printDoc = new LedgerCNGridPrintDoc(_Grid, panel1);
        }

        private void gridSizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire during InitializeComponent, before Redim creates any columns or
            // header cells.
            if (_Grid.ColumnsCount > 0)
            {
                // Example: a width of 570 gives w = 95. Column 0 is set twice, through [0,0] and
                // then [1,0], and ends at w/2. The result is 47 for columns 0, 1, 2 and 6, and 95
                // for columns 3, 4, 5 and 7.
                int w = _Grid.Size.Width / 6; //自动调整表的宽度

                _Grid[0, 0].Column.Width = w;
                _Grid[0, 2].Column.Width = w / 2;
                _Grid[0, 3].Column.Width = w;
                _Grid[0, 4].Column.Width = w;
                _Grid[0, 5].Column.Width = w;
                _Grid[0, 6].Column.Width = w / 2;
                _Grid[0, 7].Column.Width = w;
                _Grid[1, 0].Column.Width = w / 2;
                _Grid[1, 1].Column.Width = w / 2;
            }
        }

        /// <summary>
        /// Blanks the values and restores the plain view on every body row. The row count is not
        /// shrunk, so rows added by earlier reports stay as empty rows.
        /// </summary>
        public void ClearGrid()
        {
            for (int r = 2; r < _Grid.RowsCount; r++)
            {
                for (int c = 0; c < _Grid.ColumnsCount; c++)
                {
                    _Grid[r, c].Value = null;
                    _Grid[r, c].View = _plainView;
                }
            }
            _lastindex = 2;
        }

        /// <summary>
        /// Clears once, then stacks one section per month. Only months that have at least one
        /// AccumuBalance row for the account or its sub-leaf accounts get a section. Example:
        /// months 1–3 with data only in January and March give two sections, each followed by a red
        /// month-total row.
        /// </summary>
        public void DisplayReport(int year, int startMonth, int endMonth)
        {
            ClearGrid();
            for (int i = startMonth; i <= endMonth; i++)
            {
                Sql sql;
                if (_AccountBook.Account.IsLeaf)
                {
                    sql = Sql.Builder.Append(
                    "SELECT * FROM AccumuBalance WHERE AccountCode=@0" +
                    " AND Year=@1 AND Month=@2", _AccountBook.AccountCode, year, i);
                }
                else
                {
                    sql = Sql.Builder.Append(
                    "SELECT * FROM AccumuBalance WHERE AccountCode IN (@0) " +
                    " AND Year=@1 AND Month=@2", _AccountBook.Account.GetSubLeafAccountsAsString(), year, i);
                }
                IList<AccumuBalance> ls = AccumuBalance.Fetch(sql);
                if (ls.Count > 0)
                {
                    // The month range is half-open: from the 1st of the month up to the 1st of the
                    // next month.
                    DateTime startDate = new DateTime(year, i, 1);
                    DateTime endDate = startDate.AddMonths(1);
                    decimal sumDebit0, sumCredit0;
                    DisplayReport(startDate, endDate, "承前页", "过次页", out sumDebit0, out sumCredit0);
                    // Adds the month-total row directly below the section's ending row, holding
                    // that month's debit and credit sums.
                    AddGridRows(1);
                    _Grid[_lastindex, 3].View = _redView;
                    _Grid[_lastindex, 3].Value = "本月合计";
                    _Grid[_lastindex, 4].Value = sumDebit0;
                    _Grid[_lastindex, 5].Value = sumCredit0;
                    _lastindex++;
                }
            }
        }

        /// <summary>
        /// Shows one month without checking AccumuBalance and without adding a month-total row.
        /// </summary>
        public void DisplayReport(int year, int month)
        {
            ClearGrid();
            DateTime startDate = new DateTime(year, month, 1);
            DateTime endDate = startDate.AddMonths(1);
            decimal sumDebit, sumCredit;
            //展示当前状态 
            DisplayReport(startDate, endDate, "承前页", "过次页", out sumDebit, out sumCredit);
        }

        /// <summary>
        /// 展示一日
        /// </summary>
        /// <param name="date"></param>
        public void DisplayReport(DateTime date)
        {
            ClearGrid();
            // Drops the time of day. The end is the next midnight, so the range covers exactly
            // that day.
            DateTime startDate = new DateTime(date.Year, date.Month, date.Day);
            DateTime endDate = startDate.AddDays(1);//明天
            decimal sumDebit, sumCredit;
            //展示当前状态 
            DisplayReport(startDate, endDate, "承前页", "本日合计", out sumDebit, out sumCredit);
        }

        /// <summary>
        /// 显示从开始日期到结束日期的所有日记账
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public void DisplayReport(DateTime startDate, DateTime endDate)
        {
            // endDate is exclusive because the core query compares with <.
            ClearGrid();
            decimal sumDebit, sumCredit;
            //展示当前状态 
            DisplayReport(startDate, endDate, "承前页", "本页发生额合计", out sumDebit, out sumCredit);
        }
        /// <summary>
        /// 显示日记账，返回日记账中是否有数据
        /// </summary>
        /// <param name="startDate">开始日期，必须</param>
        /// <param name="endDate">结束日期，必须</param>
        /// <param name="beginningMemo">期初余额摘要，可以使用“承前页”等</param>
        /// <param name="endingMemo">本期发生额摘要，可以使用“过次页”等</param>
        /// <param name="sumDebit">所有数据的借方合计数</param>
        /// <param name="sumCredit">所有数据的贷方合计数</param>
        public bool DisplayReport(DateTime startDate, DateTime endDate,
            string beginningMemo, string endingMemo,
            out decimal sumDebit, out decimal sumCredit)
        {
            decimal runningBalance;
            sumDebit = sumCredit = 0.0m;
            // Does not clear the grid. Callers clear first, which lets the monthly overload append
            // sections one after another. The year header shows the start date's year.
            _Grid[0, 0].Value = startDate.Year.ToString();
            //期初余额展示
            runningBalance = _AccountBook.Account.GetBeginningBalance(startDate);
            AddGridRows(1);
            _Grid[_lastindex, 3].View = _redView;
            _Grid[_lastindex, 3].Value = beginningMemo;
            _Grid[_lastindex, 6].Value = _AccountBook.Account.IsBalanceDebit ? "借" : "贷";
            _Grid[_lastindex, 7].Value = runningBalance;
            _lastindex++;

            Sql sql;
            if (AccountBook.Account.IsLeaf)
            {
                // Selects lines whose entry Status is at least 1 and whose DocumentDate is in
                // [startDate, endDate).
                sql = Sql.Builder.Append("SELECT [JELine].* FROM [JELine] INNER JOIN [JE] ON [JE].[ID]=[JELine].[JEID]")
                        .Append("WHERE [JE].[Status]>=1 AND [AccountCode]=@0 AND [JE].[DocumentDate]>=@1 AND [JE].[DocumentDate]< @2", _AccountBook.AccountCode, startDate, endDate);
            }
            else
            {
                sql = Sql.Builder.Append("SELECT [JELine].* FROM [JELine] INNER JOIN [JE] ON [JE].[ID]=[JELine].[JEID]")
                        .Append("WHERE [JE].[Status]>=1 AND [AccountCode] IN (@0) AND [JE].[DocumentDate]>=@1 AND [JE].[DocumentDate]< @2", _AccountBook.Account.GetSubLeafAccountsAsString(), startDate, endDate);
            }
            _ls = JELine.Fetch(sql);
            // Grows the grid once for all fetched lines before writing them.
            AddGridRows(_ls.Count);
            foreach (JELine line in _ls)
            {
                // Runs one extra query per line to get the entry's date and ID. Column 2 keeps the
                // ID for OnDoubleClick.
                JE je = JE.SingleOrDefault(line.JEID);
                _Grid[_lastindex, 0].Value = je.DocumentDate.Month;
                _Grid[_lastindex, 1].Value = je.DocumentDate.Day;
                _Grid[_lastindex, 2].Value = je.ID;
                _Grid[_lastindex, 3].Value = line.Memo;
                // Zero amounts are shown as blank cells.
                if (line.DebitAmt != 0.0M) _Grid[_lastindex, 4].Value = line.DebitAmt;
                else _Grid[_lastindex, 4].Value = null;
                if (line.CreditAmt != 0.0m) _Grid[_lastindex, 5].Value = line.CreditAmt;
                else _Grid[_lastindex, 5].Value = null;
                // A line with a nonzero debit is labelled 借, and any other line 贷.
                _Grid[_lastindex, 6].Value = line.DebitAmt != 0.0m ? "借" : "贷";

                sumDebit += line.DebitAmt; sumCredit += line.CreditAmt;

                // The balance moves in the account's normal direction. Example: a debit-balance
                // account opening at 1000, then a 200 debit, gives 1200, and a later 50 credit
                // gives 1150.
                runningBalance += _AccountBook.Account.IsBalanceDebit ? line.DebitAmt - line.CreditAmt : line.CreditAmt - line.DebitAmt;
                _Grid[_lastindex, 7].Value = runningBalance;
                _lastindex++;
            }

            //当前状态的借方和贷方合计展示
            AddGridRows(1);

            _Grid[_lastindex, 3].View = _redView;
            _Grid[_lastindex, 3].Value = endingMemo;
            _Grid[_lastindex, 4].Value = sumDebit;
            _Grid[_lastindex, 5].Value = sumCredit;
            _lastindex++;

            return _lastindex > 2;
        }

        /// <summary>
        /// Grows the grid to _lastindex + count rows only when it is short. Only newly added rows
        /// get fresh plain cells, and existing rows are reused. Example: with 28 rows, _lastindex
        /// 26 and count 5, the grid grows to 31 rows and rows 28–30 are created.
        /// </summary>
        private void AddGridRows(int count)
        {
            int old = _Grid.RowsCount;
            if (_lastindex + count > _Grid.RowsCount)
            {
                _Grid.Rows.SetCount(_lastindex + count);
            }
            //利用之前的设置
            for (int r = old; r < _Grid.RowsCount; r++)
            {
                for (int c = 0; c < _Grid.ColumnsCount; c++)
                {
                    _Grid[r, c] = new SourceGrid.Cells.Cell();
                    _Grid[r, c].View = _plainView;
                }
            }
        }

        public System.Drawing.Printing.PrintDocument PrintDocument
        {
            get
            {
                // The range is reset on each access so rows added by later reports are printed
                // too.
                _printDoc.RangeToPrint = new SourceGrid.Range(0, 0, _Grid.Rows.Count - 1, _Grid.Columns.Count - 1);
                return _printDoc;
            }
        }

        public void PrintPreview(Form owner)
        {
            System.Windows.Forms.PrintPreviewDialog preview = new PrintPreviewDialog();
            // Prints every row and column, titles each page with the account's code and name, and
            // uses a single-space footer.
            _printDoc.RangeToPrint = new SourceGrid.Range(0, 0, _Grid.Rows.Count - 1, _Grid.Columns.Count - 1);
            _printDoc.PageTitleText = _AccountBook.Account.CodeAndName;
            _printDoc.PageFooterText = " ";
            preview.Document = _printDoc;
            // Zoom 1 shows the preview at full scale. The dialog takes the owner's bounds and is
            // disposed once it closes.
            preview.PrintPreviewControl.Zoom = 1;//原始比例
            preview.Bounds = owner.Bounds;
            preview.ShowDialog(owner);
            preview.Dispose();
        }

        private void OnDoubleClick(object sender, EventArgs e)
        {
            int[] rows = _Grid.Selection.GetSelectionRegion().GetRowsIndex();

            if (rows.Length > 0)
            {
                // Acts on the first selected row. Rows without an entry ID, such as opening, total
                // and empty rows, open the form with 0.
                int currindex = rows[0];
                int jeID = 0;
                if (_Grid[currindex, 2].Value != null)//如果凭证存在
                {
                    jeID = (int)_Grid[currindex, 2].Value;
                }
                using (JournalEntryCNForm entry = new JournalEntryCNForm(jeID))
                {
                    entry.ShowInTaskbar = false;
                    entry.ShowDialog();
                }
            }
        }
    }
}
