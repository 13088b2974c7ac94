/*
 * Shows one journal voucher at a time in a nine-row SourceGrid: six entry rows hold memo, level-1
 * parent account, account, debit and credit for the current page, and the last row shows totals. A
 * JournalVoucherCN wraps the current JE and maps grid rows to its lines. Cell controllers write
 * each committed edit into that voucher line and refresh the totals, and the m_trackChanges flag
 * lets code fill or clear cells without that write-back. Load must run before ShowJE, since it
 * builds the cells and controllers that ShowJE fills. The toolbar moves between entries through a
 * NavigationHelper, pages through lines, prints the grid, and saves the JE with a DocStatus that
 * then decides which controls stay editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using DevAge.Drawing;
using selroRel.BLL;
using selroRel.Infrastructure;
using selroRel.Infrastructure.UI;
using selroRel.Properties;

namespace selroRel
{
    public partial class JournalEntryCNForm : Form
    {
        /// <summary>
        /// When false, the handlers that check this flag skip writing cell values into m_voucher.
        /// This lets cells be cleared in code without changing voucher lines.
        /// </summary>
        private bool m_trackChanges = true;
        private IContainer components;
        protected ToolStrip toolStrip;
        protected ToolStripButton newToolStripButton;
        protected ToolStripButton toolStripButtonApprove;
        protected ToolStripButton saveToolStripButton;
        protected ToolStripSeparator toolStripSeparator1;
        protected ToolStripButton printPreviewToolStripButton;
        protected ToolStripButton printToolStripButton;
        protected ToolStripSeparator toolStripSeparator2;
        protected ToolStripButton toolStripButtonFirst;
        protected ToolStripButton toolStripButtonPrev;
        protected ToolStripButton toolStripButtonNext;
        protected ToolStripButton toolStripButtonLast;
        protected ToolStripSeparator toolStripSeparator9;
        protected ToolStripButton helpToolStripButton;
        private Label label2;
        private Label label3;
        private Label label4;
        private DateTimePicker createDate;
        private Label labelCreateDate;
        private Grid grid;
        private BindingSource bindingSource;
        private Label pageNo;
        private Label label1;
        private Label label10;
        private Label label5;
        private Label label11;
        private Label label12;
        private Label label9;
        private Label labelTotal;
        private Label label8;
        private Label label6;
        private Label label7;
        private System.Windows.Forms.TextBox labelCode;
        private Panel panel1;
        private ToolStripButton toolStripButtonPrevPage;
        private ToolStripButton toolStripButtonNextPage;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButtonAdd;
        private PrintDialog printDialog;
        private ToolStripButton toolStripButtonCancel;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButtonRestore;
        /// <summary>
        /// Tracks the position among saved JEs for the First, Prev, Next and Last buttons. SaveJE
        /// registers each saved JE with it again.
        /// </summary>
        protected NavigationHelper<JE> m_navigationHelper = new NavigationHelper<JE>();
        /// <summary>
        /// The JE currently shown. It is replaced by navigation and New, exposed through the JE
        /// property, and handed to m_voucher by ShowJE.
        /// </summary>
        private JE m_je;
        /// <summary>
        /// Wraps m_je for paging and row mapping: its indexer takes a grid row number and returns
        /// the matching line of the current page, and it supplies SumDebit, SumCredit, CurPage and
        /// TotalPage.
        /// </summary>
        private JournalVoucherCN m_voucher;

        /// <summary>
        /// m_je starts as the JE that the new voucher exposes. The grid cells are not built here
        /// but in Load.
        /// </summary>
        public JournalEntryCNForm()
        {
            this.m_voucher = new JournalVoucherCN();
            this.m_je = this.m_voucher.JE;
            this.InitializeComponent();
        }

        /// <summary>
        /// A JEID of 0 opens a new voucher. Any other value loads that record and makes it the
        /// navigation helper's current item, so First, Prev, Next and Last move relative to it.
        /// </summary>
        public JournalEntryCNForm(long JEID)
        {
            this.m_voucher = new JournalVoucherCN();
            if (JEID != 0)
            {
                // Loads the record by ID. The ID is then cast to int for MoveToObj, and the JE
                // that the helper returns is what the form shows.
                this.m_je = BLL.DefaultDB.Record<JE>.SingleOrDefault(JEID);
                this.m_je = this.m_navigationHelper.MoveToObj((int)JEID, this.m_je);
            }
            else
            {
                this.m_je = this.m_voucher.JE;
            }
            // m_voucher.JE is not set to the loaded record here. ShowJE, called from Load, does
            // that.
            this.InitializeComponent();
        }
        /// <summary>
        /// The designer container owns bindingSource, so disposing it also disposes the binding
        /// source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, labels, date picker, grid and print dialog, and applies layout and
        /// text from the form's resources. Several buttons get inline handlers. Restore saves as
        /// PendingApproval. First moves to the helper's first JE. Add ends the active edit, adds a
        /// voucher page and blanks rows 2 to 8. The print buttons render the grid together with
        /// panel1 through FormGridPrintDoc, with preview covering every row and column. The
        /// picker's Value and labelCode's Text are bound to DocumentDate and Code through
        /// bindingSource. The grid's cells are built later, in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalEntryCNForm));
            this.toolStrip = new ToolStrip();
            this.newToolStripButton = new ToolStripButton();
            this.saveToolStripButton = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripButtonApprove = new ToolStripButton();
            this.toolStripButtonRestore = new ToolStripButton();
            this.toolStripButtonCancel = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.printPreviewToolStripButton = new ToolStripButton();
            this.printToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonFirst = new ToolStripButton();
            this.toolStripButtonPrev = new ToolStripButton();
            this.toolStripButtonNext = new ToolStripButton();
            this.toolStripButtonLast = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripButtonAdd = new ToolStripButton();
            this.toolStripButtonNextPage = new ToolStripButton();
            this.toolStripButtonPrevPage = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.helpToolStripButton = new ToolStripButton();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.createDate = new DateTimePicker();
            this.bindingSource = new BindingSource(this.components);
            this.labelCreateDate = new Label();
            this.pageNo = new Label();
            this.label1 = new Label();
            this.label10 = new Label();
            this.label5 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label9 = new Label();
            this.labelTotal = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.labelCode = new System.Windows.Forms.TextBox();
            this.panel1 = new Panel();
            this.grid = new Grid();
            this.printDialog = new PrintDialog();
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)this.bindingSource).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.newToolStripButton, this.saveToolStripButton, this.toolStripSeparator7, this.toolStripButtonApprove, this.toolStripButtonRestore, this.toolStripButtonCancel, this.toolStripSeparator1, this.printPreviewToolStripButton, this.printToolStripButton, this.toolStripSeparator2, this.toolStripButtonFirst, this.toolStripButtonPrev, this.toolStripButtonNext, this.toolStripButtonLast, this.toolStripSeparator9, this.toolStripButtonAdd, this.toolStripButtonNextPage, this.toolStripButtonPrevPage, this.toolStripSeparator8, this.helpToolStripButton });
            this.toolStrip.Name = "toolStrip";
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new EventHandler(this.newToolStripButton_Click);
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new EventHandler(this.saveToolStripButton_Click);
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripButtonApprove, "toolStripButtonApprove");
            this.toolStripButtonApprove.Image = Resources.Approve32;
            this.toolStripButtonApprove.Name = "toolStripButtonApprove";
            this.toolStripButtonApprove.Click += new EventHandler(this.toolStripButtonApprove_Click);
            resources.ApplyResources(this.toolStripButtonRestore, "toolStripButtonRestore");
            this.toolStripButtonRestore.Image = Resources.Approve32;
            this.toolStripButtonRestore.Name = "toolStripButtonRestore";
            this.toolStripButtonRestore.Click += delegate (object a, EventArgs e) {
                this.SaveJE(DocStatus.PendingApproval);
            };
            resources.ApplyResources(this.toolStripButtonCancel, "toolStripButtonCancel");
            this.toolStripButtonCancel.Image = Resources.Cancel32;
            this.toolStripButtonCancel.Name = "toolStripButtonCancel";
            this.toolStripButtonCancel.Click += new EventHandler(this.toolStripButtonCancel_Click);
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.printPreviewToolStripButton, "printPreviewToolStripButton");
            this.printPreviewToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Click += delegate (object a, EventArgs e) {
                PrintPreviewDialog dialog = new PrintPreviewDialog();
                SourceGrid.Exporter.GridPrintDocument document = new FormGridPrintDoc(this.grid, this, this.panel1);
                document.RangeToPrint = new Range(0, 0, this.grid.Rows.Count - 1, this.grid.Columns.Count - 1);
                dialog.Document = document;
                dialog.Bounds = this.Bounds;
                dialog.PrintPreviewControl.Zoom = 1.0;
                dialog.ShowDialog(this);
                dialog.Dispose();
                document.Dispose();
            };
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += delegate (object a, EventArgs e) {
                this.printDialog.Document = new FormGridPrintDoc(this.grid, this, this.panel1);
                if (this.printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.printDialog.Document.Print();
                }
            };
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripButtonFirst, "toolStripButtonFirst");
            this.toolStripButtonFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFirst.Image = Resources.First;
            this.toolStripButtonFirst.Name = "toolStripButtonFirst";
            this.toolStripButtonFirst.Click += delegate (object a, EventArgs e) {
                this.m_je = this.m_navigationHelper.First();
                this.ShowJE();
            };
            resources.ApplyResources(this.toolStripButtonPrev, "toolStripButtonPrev");
            this.toolStripButtonPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrev.Image = Resources.Previous;
            this.toolStripButtonPrev.Name = "toolStripButtonPrev";
            this.toolStripButtonPrev.Click += new EventHandler(this.toolStripButtonPrev_Click);
            resources.ApplyResources(this.toolStripButtonNext, "toolStripButtonNext");
            this.toolStripButtonNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNext.Image = Resources.Next;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Click += new EventHandler(this.toolStripButtonNext_Click);
            resources.ApplyResources(this.toolStripButtonLast, "toolStripButtonLast");
            this.toolStripButtonLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLast.Image = Resources.Last;
            this.toolStripButtonLast.Name = "toolStripButtonLast";
            this.toolStripButtonLast.Click += new EventHandler(this.toolStripButtonLast_Click);
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += delegate (object a, EventArgs e) {
                CellContext context = new CellContext(this.grid, this.grid.Selection.ActivePosition);
                context.EndEdit(false);
                this.m_voucher.AddPage();
                RangeRegion region = new RangeRegion(new Range(2, 0, 8, 4));
                this.grid.ClearValues(region);
                for (int i = 2; i < 8; i++)
                {
                    this.grid[i, 1].Value = string.Empty;
                }
                this.pageNo.Text = this.m_voucher.CurPage.ToString() + "/" + this.m_voucher.TotalPage.ToString();
            };
            resources.ApplyResources(this.toolStripButtonNextPage, "toolStripButtonNextPage");
            this.toolStripButtonNextPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNextPage.Name = "toolStripButtonNextPage";
            this.toolStripButtonNextPage.Click += new EventHandler(this.toolStripButtonNextPage_Click);
            resources.ApplyResources(this.toolStripButtonPrevPage, "toolStripButtonPrevPage");
            this.toolStripButtonPrevPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrevPage.Name = "toolStripButtonPrevPage";
            this.toolStripButtonPrevPage.Click += new EventHandler(this.toolStripButtonPrevPage_Click);
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
            this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Click += new EventHandler(this.helpToolStripButton_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.DarkGreen;
            this.label2.Name = "label2";
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.DarkGreen;
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = Color.DarkGreen;
            this.label4.Name = "label4";
            resources.ApplyResources(this.createDate, "createDate");
            this.createDate.DataBindings.Add(new Binding("Value", this.bindingSource, "DocumentDate", true));
            this.createDate.Name = "createDate";
            this.createDate.ValueChanged += new EventHandler(this.createDate_ValueChanged);
            this.bindingSource.DataSource = typeof(JE);
            resources.ApplyResources(this.labelCreateDate, "labelCreateDate");
            this.labelCreateDate.ForeColor = Color.DarkGreen;
            this.labelCreateDate.Name = "labelCreateDate";
            resources.ApplyResources(this.pageNo, "pageNo");
            this.pageNo.ForeColor = Color.DarkGreen;
            this.pageNo.Name = "pageNo";
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.DarkGreen;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = Color.DarkGreen;
            this.label10.Name = "label10";
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.DarkGreen;
            this.label5.Name = "label5";
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = Color.DarkGreen;
            this.label11.Name = "label11";
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = Color.DarkGreen;
            this.label12.Name = "label12";
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = Color.DarkGreen;
            this.label9.Name = "label9";
            resources.ApplyResources(this.labelTotal, "labelTotal");
            this.labelTotal.ForeColor = Color.DarkGreen;
            this.labelTotal.Name = "labelTotal";
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = Color.DarkGreen;
            this.label8.Name = "label8";
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.DarkGreen;
            this.label6.Name = "label6";
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = Color.DarkGreen;
            this.label7.Name = "label7";
            resources.ApplyResources(this.labelCode, "labelCode");
            this.labelCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelCode.DataBindings.Add(new Binding("Text", this.bindingSource, "Code", true));
            this.labelCode.ForeColor = Color.DarkGreen;
            this.labelCode.Name = "labelCode";
            this.labelCode.ReadOnly = true;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.grid, "grid");
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.DefaultWidth = 0;
            this.grid.FixedRows = 2;
            this.grid.Name = "grid";
            this.grid.OptimizeMode = CellOptimizeMode.ForRows;
            this.grid.RowsCount = 9; //表格行数
            this.grid.SelectionMode = GridSelectionMode.Cell;
            this.grid.TabStop = true;
            this.grid.ToolTipText = string.Empty;
            this.grid.SizeChanged += new EventHandler(this.grid_SizeChanged);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pageNo);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.labelCreateDate);
            this.Controls.Add(this.createDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panel1);
            this.Name = "JournalEntryCNForm";
            this.Load += new EventHandler(this.JournalEntryCNForm_Load);
            this.SizeChanged += new EventHandler(this.JournalEntryCNForm_SizeChanged);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((ISupportInitialize)this.bindingSource).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns the entry shown now. It changes after New, navigation and construction, but not
        /// after page moves.
        /// </summary>
        public JE JE
        {
            get
            {
                return this.m_je;
            }
        }

        /// <summary>
        /// Runs once the form loads, after the constructor has chosen m_je. It builds every cell,
        /// editor and controller, then shows the entry.
        /// </summary>
        private void JournalEntryCNForm_Load(object sender, EventArgs e)
        {
            this.createDate.Value = DateTime.Today;
            // Appends the company name to the label's resource text.
            this.label4.Text = this.label4.Text + SystemSettings.Instance.CompanyName;
            // The grid has nine rows: two header rows, six entry rows (2 to 7) and the total row
            // 8. It has five columns. All nine rows are fixed, and the scroll bars are hidden
            // below.
            this.grid.Redim(9, 5);
            // All nine rows are fixed, so the grid never scrolls. The six entry rows plus the
            // total row fill the visible area.
            this.grid.FixedRows = 9;
            this.grid.FixedColumns = 5;
            this.grid[0, 0] = new MyHeader("Row Number");
            // The first three headers span both header rows, and Amount spans the Debit and Credit
            // columns beneath it.
            this.grid[0, 0].RowSpan = 2;
            this.grid[0, 1] = new MyHeader("Abstract");
            this.grid[0, 1].RowSpan = 2;
            this.grid[0, 2] = new MyHeader("Account Name");
            this.grid[0, 2].RowSpan = 2;
            this.grid[0, 3] = new MyHeader("Amount");
            this.grid[0, 3].ColumnSpan = 2;
            this.grid[1, 3] = new MyHeader("Debit");
            this.grid[1, 4] = new MyHeader("Credit");
            RectangleBorder border = new RectangleBorder(new BorderLine(Color.Green), new BorderLine(Color.DarkGreen));
            // One view instance is shared by every data cell and by total cells 1 to 4, so a
            // change to it restyles them all.
            SourceGrid.Cells.Views.Cell cell = new SourceGrid.Cells.Views.Cell();
            cell.Border = border;
            // Rows 2 to 7 get editors and controllers. Row 8 gets plain cells that only show text
            // and totals.
            for (int i = 2; i < 9; i++)
            {
                this.grid.Rows[i].Height = 30;
                if (i == 8)
                {
                    // The Total caption gets its own centred green view, separate from the shared
                    // bordered view.
                    SourceGrid.Cells.Views.Cell totalView = new SourceGrid.Cells.Views.Cell();
                    totalView.Font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
                    totalView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    totalView.ForeColor = Color.Green;
                    this.grid[i, 0] = new SourceGrid.Cells.Cell("Total");
                    this.grid[i, 0].View = totalView;
                    this.grid[i, 1] = new SourceGrid.Cells.Cell();
                    this.grid[i, 1].View = cell;
                    this.grid[i, 2] = new SourceGrid.Cells.Cell();
                    this.grid[i, 2].View = cell;
                    this.grid[i, 3] = new SourceGrid.Cells.Cell();
                    this.grid[i, 3].View = cell;
                    this.grid[i, 4] = new SourceGrid.Cells.Cell();
                    this.grid[i, 4].View = cell;
                }
                else
                {
                    this.grid[i, 0] = new SourceGrid.Cells.Cell();

                    // editor is declared inside the loop body, so each row's FocusEntered closure
                    // captures that row's own combo box.
                    SourceGrid.Cells.Editors.ComboBox editor = null;
                    // The memo combo lists SystemSettings.Instance.JournalMemos, and text outside
                    // that list is also accepted.
                    this.PrepareMemoComboBox(out editor);
                    this.grid[i, 0].Editor = editor;
                    this.grid[i, 0].View = cell;
                    //Automatically fill in the same as the last abstract
                    CustomEvents events = new CustomEvents();
                    events.ValueChanged += new EventHandler(this.memoCell_ValueChanged);
                    // Pre-fills an empty memo with the memo of the row above. Row 2 is the first
                    // entry row and has no row above it. The value only goes into the editor. It
                    // reaches the voucher line when the edit is committed and
                    // memoCell_ValueChanged runs.
                    events.FocusEntered += delegate(object cellSender, EventArgs args)
                    {
                        if (this.m_trackChanges)
                        {
                            CellContext context = (CellContext)cellSender;
                            if (context.Position.Row > 2)
                            {
                                if (string.IsNullOrEmpty(this.m_voucher[context.Position.Row].Memo))
                                {
                                    editor.SetEditValue(this.m_voucher[context.Position.Row - 1].Memo);
                                }
                            }
                        }
                    };
                    this.grid[i, 0].AddController(events);
                    this.grid[i, 1] = new SourceGrid.Cells.Cell();
                    // A string editor is still attached so that the cell holds text, but editing
                    // is switched off on the next line.
                    this.grid[i, 1].Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                    // Column 1 is display-only. accountCell_ValueChanged writes the level-1 parent
                    // account into it.
                    this.grid[i, 1].Editor.EnableEdit = false;
                    this.grid[i, 1].View = cell;
                    events = new CustomEvents();
                    // An empty column-1 cell shows "Same as above" while focused.
                    // sameAsAboveCell_FocusLeft removes that text again when focus leaves.
                    events.FocusEntered += delegate(object cellSender, EventArgs args)
                    {
                        CellContext context = (CellContext)cellSender;
                        if (context.Position.Row != this.grid.RowsCount - 1)
                        {
                            if (string.IsNullOrEmpty((string)context.Value))
                            {
                                context.Value = "Same as above";
                            }
                        }
                    };
                    events.FocusLeft += new EventHandler(this.sameAsAboveCell_FocusLeft);
                    this.grid[i, 1].AddController(events);
                    SourceGrid.Cells.Editors.ComboBox accountEditor = null;
                    // UIHelper supplies the account combo. The value it commits is the account
                    // code that accountCell_ValueChanged looks up.
                    UIHelper.PrepareAccountComboBox(out accountEditor);
                    this.grid[i, 2] = new SourceGrid.Cells.Cell();
                    this.grid[i, 2].Editor = accountEditor;
                    this.grid[i, 2].View = cell;
                    events = new CustomEvents();
                    events.ValueChanged += new EventHandler(this.accountCell_ValueChanged);
                    this.grid[i, 2].AddController(events);
                    this.grid[i, 3] = new SourceGrid.Cells.Cell();
                    // The decimal editor allows null, so an amount cell can be blank. The
                    // ValueChanging handler below relies on this when it turns 0 into null.
                    this.grid[i, 3].Editor = new SourceGrid.Cells.Editors.TextBox(typeof(decimal));
                    this.grid[i, 3].Editor.AllowNull = true;
                    this.grid[i, 3].View = cell;
                    events = new CustomEvents();
                    events.ValueChanged += new EventHandler(this.debitCell_ValueChanged);
                    // A zero entry becomes null, so the cell shows blank rather than 0.
                    events.ValueChanging += delegate(object cellSender, ValueChangeEventArgs args)
                    {
                        if (args.NewValue != null)
                        {
                            if ((decimal)args.NewValue == 0m)
                            {
                                args.NewValue = null;
                            }
                        }
                    };
                    events.FocusEntered += new EventHandler(this.debitCell_FocusEntered);
                    this.grid[i, 3].AddController(events);
                    this.grid[i, 4] = new SourceGrid.Cells.Cell();
                    this.grid[i, 4].Editor = new SourceGrid.Cells.Editors.TextBox(typeof(decimal));
                    this.grid[i, 4].Editor.AllowNull = true;
                    this.grid[i, 4].View = cell;
                    events = new CustomEvents();
                    events.ValueChanged += delegate(object cellSender, EventArgs args)
                    {
                        if (m_trackChanges)
                        {
                            CellContext context = (CellContext)cellSender;
                            // A row holds either a debit or a credit. A non-zero credit locks the
                            // debit editor on the same row, and clearing the credit unlocks it.
                            // The row-8 credit total is recomputed from the voucher after every
                            // change.
                            this.grid[context.Position.Row, 3].Editor.EnableEdit = context.Value == null || (decimal)context.Value == 0m;
                            if (context.Value != null && (decimal)context.Value != 0m)
                            {
                                this.m_voucher[context.Position.Row].CreditAmt = (decimal)context.Value;
                            }
                            else
                            {
                                this.m_voucher[context.Position.Row].CreditAmt = 0.0m;
                            }
                            this.grid[8, 4].Value = this.m_voucher.SumCredit;
                        }
                    };
                    // Credit cells use the named zero-to-null handler, and debit cells use an
                    // inline copy of it.
                    events.ValueChanging += new ValueChangeEventHandler(this.amountCell_ValueChanging);
                    events.FocusEntered += new EventHandler(this.creditCell_FocusEntered);
                    this.grid[i, 4].AddController(events);
                }
            }
            // The fixed grid fits its area, so the scroll bars are hidden.
            this.grid.VScrollBar.Visible = false;
            this.grid.HScrollBar.Visible = false;
            // Sizes the columns now. An earlier SizeChanged ran before Redim and so skipped the
            // resize.
            this.grid_SizeChanged(sender, e);
            // Fills the grid from m_je and sets m_voucher.JE.
            this.ShowJE();
        }

        /// <summary>
        /// Fills in a balancing debit when four things hold: the row has an account, the debit is
        /// empty or zero, the credit is zero, and credits exceed debits. Example: credits 500 and
        /// debits 300 put 200 into the cell. With no account, or with debits equal to or above
        /// credits, nothing changes.
        /// </summary>
        private void debitCell_FocusEntered(object sender, EventArgs e)
        {
            if (m_trackChanges)
            {
                // Runs when a debit cell gains focus. The account is read from column 2 and the
                // credit from column 4 of the same row.
                CellContext context = (CellContext)sender;
                string accountCode = string.Empty;
                if (this.grid[context.Position.Row, 2].Value != null)
                {
                    accountCode = (string)this.grid[context.Position.Row, 2].Value;
                }
                decimal otherAmount = 0m;
                if (this.grid[context.Position.Row, 4].Value != null)
                {
                    otherAmount = (decimal)this.grid[context.Position.Row, 4].Value;
                }
                decimal amount = context.Value == null ? 0m : (decimal)context.Value;
                // The gap comes from the voucher's running sums, not from the cells, so it covers
                // lines on other pages too.
                decimal difference = this.m_voucher.SumCredit - this.m_voucher.SumDebit;
                if (!string.IsNullOrWhiteSpace(accountCode) && amount == 0m && otherAmount == 0m && difference > 0m)
                {
                    // Setting the value through the context runs the cell's value handlers.
                    // debitCell_ValueChanged then stores the amount on the line, locks the credit
                    // editor and refreshes the debit total.
                    context.Value = difference;
                }
            }
        }

        /// <summary>
        /// Mirror of debitCell_FocusEntered. Example: debits 500 and credits 300 put 200 into the
        /// credit cell.
        /// </summary>
        private void creditCell_FocusEntered(object sender, EventArgs e)
        {
            if (m_trackChanges)
            {
                // Runs when a credit cell gains focus. Here column 3 is the opposite amount.
                CellContext context = (CellContext)sender;
                string accountCode = string.Empty;
                if (this.grid[context.Position.Row, 2].Value != null)
                {
                    accountCode = (string)this.grid[context.Position.Row, 2].Value;
                }
                decimal otherAmount = 0m;
                if (this.grid[context.Position.Row, 3].Value != null)
                {
                    otherAmount = (decimal)this.grid[context.Position.Row, 3].Value;
                }
                decimal amount = context.Value == null ? 0m : (decimal)context.Value;
                // Example: SumDebit 750 and SumCredit 750 give 0, so nothing is filled in and a
                // balanced voucher stays untouched.
                decimal difference = this.m_voucher.SumDebit - this.m_voucher.SumCredit;
                if (!string.IsNullOrWhiteSpace(accountCode) && amount == 0m && otherAmount == 0m && difference > 0m)
                {
                    context.Value = difference;
                }
            }
        }

        /// <summary>
        /// Shared by the credit cells. It turns zero into null, as the debit cells' inline handler
        /// does.
        /// </summary>
        private void amountCell_ValueChanging(object sender, ValueChangeEventArgs e)
        {
            // A null value passes through unchanged. Only an exact zero is replaced.
            if (e.NewValue != null)
            {
                if ((decimal)e.NewValue == 0m)
                {
                    e.NewValue = null;
                }
            }
        }

        /// <summary>
        /// Runs after a debit cell's value changes and m_trackChanges is on.
        /// </summary>
        private void debitCell_ValueChanged(object sender, EventArgs e)
        {
            if (m_trackChanges)
            {
                CellContext context = (CellContext)sender;
                // A non-zero debit locks the credit editor on this row. The voucher line stores 0
                // for an empty debit.
                this.grid[context.Position.Row, 4].Editor.EnableEdit = context.Value == null || (decimal)context.Value == 0m;
                // Because of the zero-to-null handler, 0 usually arrives here as null. Both cases
                // store 0 on the line.
                if (context.Value != null && (decimal)context.Value != 0m)
                {
                    this.m_voucher[context.Position.Row].DebitAmt = (decimal)context.Value;
                }
                else
                {
                    this.m_voucher[context.Position.Row].DebitAmt = 0.0m;
                }
                // Example: lines of 200 and 300 show 500 in the debit total cell.
                this.grid[8, 3].Value = this.m_voucher.SumDebit;
            }
        }

        private void sameAsAboveCell_FocusLeft(object sender, EventArgs e)
        {
            // Runs when focus leaves a column-1 cell. Only the exact placeholder text is cleared.
            // A parent-account name written there by accountCell_ValueChanged stays.
            CellContext context = (CellContext)sender;
            if ((string)context.Value == "Same as above")
            {
                context.Value = string.Empty;
            }
        }

        /// <summary>
        /// Writes the code's level-1 parent account (CodeAndName) into the column to the left and
        /// records the code on the voucher line. It runs whatever m_trackChanges is. Clearing the
        /// account blanks the left column but leaves the line's AccountCode as it was.
        /// </summary>
        private void accountCell_ValueChanged(object sender, EventArgs e)
        {
            CellContext context = (CellContext)sender;
            string parentCodeAndName = string.Empty;
            if (context.Value != null)
            {
                // The code is looked up directly. The result of SingleOrDefault and of
                // GetLevel1Parent is used without a null check.
                string code = (string)context.Value;
                if (!string.IsNullOrEmpty(code))
                {
                    Account account = BLL.DefaultDB.Record<Account>.SingleOrDefault(code);
                    Account level1Parent = account.GetLevel1Parent();
                    parentCodeAndName = level1Parent.CodeAndName;
                    this.m_voucher[context.Position.Row].AccountCode = code;
                }
            }
            // Column - 1 is column 1, the display-only parent-account column.
            this.grid[context.Position.Row, context.Position.Column - 1].Value = parentCodeAndName;
        }

        private void memoCell_ValueChanged(object sender, EventArgs e)
        {
            if (m_trackChanges)
            {
                CellContext context = (CellContext)sender;
                // Stores the committed memo on the grid row's voucher line. A cleared cell passes
                // its value through as null.
                this.m_voucher[context.Position.Row].Memo = (string)context.Value;
            }
        }

        private void PrepareMemoComboBox(out SourceGrid.Cells.Editors.ComboBox editor)
        {
            editor = new SourceGrid.Cells.Editors.ComboBox(typeof(string), SystemSettings.Instance.JournalMemos, false);
            editor.Control.MaxDropDownItems = 20;
            // Editing starts on focus, F2, a single click or any key, so typing into a memo cell
            // opens the combo at once.
            editor.EditableMode = EditableMode.Focus | EditableMode.F2Key | EditableMode.SingleClick | EditableMode.AnyKey;
            // An empty default means a newly opened editor with no value starts blank. The
            // FocusEntered handler may then put the row above's memo in its place.
            editor.DefaultValue = string.Empty;
        }

        private void grid_SizeChanged(object sender, EventArgs e)
        {
            // Before Load calls Redim, the grid has no columns and grid[0,0] holds no cell.
            if (this.grid.ColumnsCount > 0)
            {
                // Example: an 800-pixel-wide grid gives 200 to each of columns 0 to 2 and 100 each
                // to debit and credit, 800 in all.
                int width = this.grid.Size.Width / 4;
                // Column 4 is set through its header cell in row 1, because row 0's Amount header
                // spans columns 3 and 4.
                this.grid[0, 0].Column.Width = width;
                this.grid[0, 1].Column.Width = width;
                this.grid[0, 2].Column.Width = width;
                this.grid[0, 3].Column.Width = width / 2;
                this.grid[1, 4].Column.Width = width / 2;
            }
        }
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            // The helper creates the JE that becomes m_je.
            this.m_je = this.m_navigationHelper.CreateNewObj();
            // Six blank lines match the six entry rows 2 to 7.
            for (int i = 0; i < 6; i++)
            {
                this.m_je.Lines.Add(new JELine());
            }
            // ShowJE writes the six blank lines into rows 2 to 7 and resets the buttons for the
            // new status.
            this.ShowJE();
        }
        private void toolStripButtonPrev_Click(object sender, EventArgs e)
        {
            // Prev, Next and Last replace m_je with the helper's JE and redraw everything. Unsaved
            // cell edits on the old JE are not saved first.
            this.m_je = this.m_navigationHelper.Prev();
            this.ShowJE();
        }

        private void toolStripButtonNext_Click(object sender, EventArgs e)
        {
            this.m_je = this.m_navigationHelper.Next();
            this.ShowJE();
        }

        private void toolStripButtonLast_Click(object sender, EventArgs e)
        {
            this.m_je = this.m_navigationHelper.Last();
            this.ShowJE();
        }
        private void ShowJE()
        {
            // m_voucher.JE must be assigned before the rows are filled. With m_trackChanges on,
            // the cell handlers write each value back through m_voucher[row] and refresh the row-8
            // totals.
            this.m_voucher.CurPage = 1;
            // CurPage is reset to 1 before the JE is handed over, so the first page is the one
            // shown after any navigation.
            this.m_voucher.JE = this.m_je;
            int shown = 0;
            foreach (JELine line in this.m_je.Lines)
            {
                // Only the first six lines fit the entry rows.
                if (shown >= JournalVoucherCN.LineCountPerPage)
                {
                    break;
                }
                int row = 2 + shown;
                this.grid[row, 0].Value = line.Memo;
                this.grid[row, 2].Value = line.AccountCode;
                // A debit of 0 goes through the zero-to-null handler, so the cell shows blank
                // while the line keeps 0. A debit of 120 shows 120 and locks the credit editor on
                // that row.
                this.grid[row, 3].Value = line.DebitAmt;
                this.grid[row, 4].Value = line.CreditAmt;
                shown++;
            }
            // Rows past the JE's lines are cleared with tracking off, so the emptied cells write
            // nothing into voucher lines. The loop stops before the total row.
            this.m_trackChanges = false;
            // Example: a JE with four lines fills rows 2 to 5. This loop then clears rows 6 and 7
            // in all five columns and leaves row 8 alone.
            for (int j = 2 + shown; j < this.grid.RowsCount - 1; j++)
            {
                for (int k = 0; k < this.grid.ColumnsCount; k++)
                {
                    this.grid[j, k].Value = null;
                }
            }
            this.m_trackChanges = true;
            // An ID of 0 marks an entry not yet saved. The else branch treats it as new.
            if (this.m_je.ID != 0)
            {
                label3.Text = m_je.ID.ToString();
                // Add Page stays disabled for any saved entry, whatever its status.
                toolStripButtonAdd.Enabled = false;
                // The picker takes the saved date. Through createDate_ValueChanged this also
                // rebuilds labelCreateDate.
                createDate.Value = this.m_je.DocumentDate;
                // This relies on DocStatus order. Every status above PendingApproval locks the
                // date and the grid. The same order decides which toolbar buttons are enabled at
                // the end of this method.
                if (this.m_je.Status > DocStatus.PendingApproval)//If approved, rejected, canceled
                {
                    createDate.Enabled = false;
                    //Grid1 read-only
                    this.grid.Enabled = false;
                    toolStripButtonAdd.Enabled = false;
                }
                else
                {
                    createDate.Enabled = true;
                    this.grid.Enabled = true;
                }
            }
            else
            {
                label3.Text = string.Empty;
                createDate.Value = DateTime.Today;
                createDate.Enabled = true;
                grid.Enabled = true;
                toolStripButtonAdd.Enabled = true;
                // A new voucher starts with blank totals.
                grid[8, 3].Value = string.Empty;
                grid[8, 4].Value = string.Empty;
            }
            // Shows the page as "current/total", for example "1/2".
            this.pageNo.Text = this.m_voucher.CurPage.ToString() + "/" + this.m_voucher.TotalPage.ToString();
            // Save stays possible up to PendingApproval. Cancel and Restore apply only to approved
            // vouchers.
            this.saveToolStripButton.Enabled = this.m_je.Status <= DocStatus.PendingApproval;
            // Example: an Approved JE disables Save and Approve and enables Cancel and Restore. A
            // PendingApproval JE enables Save and Approve only.
            this.toolStripButtonCancel.Enabled = this.m_je.Status == DocStatus.Approved;
            this.toolStripButtonApprove.Enabled = this.m_je.Status == DocStatus.PendingApproval;
            this.toolStripButtonRestore.Enabled = this.m_je.Status == DocStatus.Approved;
        }

        /// <summary>
        /// Keeps labelTotal centred as the form is resized.
        /// </summary>
        private void JournalEntryCNForm_SizeChanged(object sender, EventArgs e)
        {
            // Centres labelTotal between the left edges of label9 and label8. Example: edges at
            // 100 and 300 place it at 200.
            this.labelTotal.Left = (this.label9.Left + this.label8.Left) / 2;
        }

        /// <summary>
        /// Next Page: moves to the following page only while one exists, then reloads rows 2 to 7.
        /// The voucher indexer takes grid row numbers.
        /// </summary>
        private void toolStripButtonNextPage_Click(object sender, EventArgs e)
        {
            if (this.m_voucher.CurPage < this.m_voucher.TotalPage)
            {
                // The voucher moves to the next page first, so the indexer below returns that
                // page's lines.
                this.m_voucher.NextPage();
                // With tracking on, each value written here also passes through the cell handlers.
                // They store it back on the same line and refresh the totals. Column 1 is filled
                // by accountCell_ValueChanged when column 2 changes.
                for (int i = 2; i < 8; i++) //Fill in the grid
                {
                    JELine line = this.m_voucher[i];
                    this.grid[i, 0].Value = line.Memo;
                    this.grid[i, 2].Value = line.AccountCode;
                    this.grid[i, 3].Value = line.DebitAmt;
                    this.grid[i, 4].Value = line.CreditAmt;
                }
                // Example: moving from page 1 of 3 shows "2/3".
                this.pageNo.Text = this.m_voucher.CurPage.ToString() + "/" + this.m_voucher.TotalPage.ToString();
            }
        }

        /// <summary>
        /// Previous Page: moves back a page only while CurPage is above 1, then reloads rows 2 to 7.
        /// </summary>
        private void toolStripButtonPrevPage_Click(object sender, EventArgs e)
        {
            if (this.m_voucher.CurPage > 1)
            {
                // Example: on page 2 of 2 this moves to page 1 and shows "1/2".
                this.m_voucher.PrevPage();
                for (int i = 2; i < 8; i++) //Fill in the grid
                {
                    JELine line = this.m_voucher[i];
                    this.grid[i, 0].Value = line.Memo;
                    this.grid[i, 2].Value = line.AccountCode;
                    this.grid[i, 3].Value = line.DebitAmt;
                    this.grid[i, 4].Value = line.CreditAmt;
                }
                this.pageNo.Text = this.m_voucher.CurPage.ToString() + "/" + this.m_voucher.TotalPage.ToString();
            }
        }

        private void createDate_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the picker, including the changes made by Load and ShowJE.
            DateTime time = this.createDate.Value;
            // Rebuilds the date label from year, month and day each time the picker changes.
            this.labelCreateDate.Text = string.Concat(new string[] { time.Year.ToString(), "\u9ecb", time.Month.ToString(), "\u9ecc", time.Day.ToString(), "\u9ecd" });
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            // SaveJE shows its own message on failure, so only success is reported here.
            if (this.SaveJE(DocStatus.PendingApproval))
            {
                MessageBox.Show("Save succeeded!", this.Text);
            }
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonCancel_Click(object sender, EventArgs e)
        {
            // After confirmation, the voucher is saved as Cancelled. ShowJE then disables the grid
            // for that status.
            if (MessageBox.Show("Cancel modification this time?", "Cancel", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The save result is not checked here. On failure SaveJE has already shown the
                // error, and the form keeps the previous state.
                this.SaveJE(DocStatus.Cancelled);
            }
        }

        private void toolStripButtonApprove_Click(object sender, EventArgs e)
        {
            // Approval saves at once, with no confirmation. ShowJE then applies Approved, which
            // enables Cancel and Restore and disables Approve and Save.
            this.SaveJE(DocStatus.Approved);
        }

        /// <summary>
        /// Commits the pending cell edit, copies the picker date into the JE, saves it with the
        /// given status, re-registers it for navigation and redraws through ShowJE. It returns true
        /// on success. On any exception it shows the message and returns false.
        /// </summary>
        private bool SaveJE(DocStatus status)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Ends the active edit first, so a value still being typed is in the JE before it
                // is saved.
                CellContext context = new CellContext(this.grid, this.grid.Selection.ActivePosition);
                context.EndEdit(false);
                // The picker date is copied in explicitly before saving, so the JE carries the
                // date the user sees.
                this.m_je.DocumentDate = this.createDate.Value;
                this.m_je.Save(status);
                // Registers the JE with the navigation helper again, so a newly assigned ID can be
                // navigated to. ShowJE then refreshes the lock state and buttons for the new
                // status.
                this.m_navigationHelper.MoveToObj(this.m_je.ID, this.m_je);
                // The redraw reloads the grid from the saved JE, resets to page 1 and updates the
                // lock state and buttons for the new status.
                this.ShowJE();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                if (!CommonSettings.Instance.IsCommonDBConnected && CommonSettings.Instance.ConnectionTimeOut > 800)
                {
                    Thread.Sleep(CommonSettings.Instance.ConnectionTimeOut * 10);
                    AboutForm form = new AboutForm();
                    form.ShowDialog();
                    form.Dispose();
                }
                return true;
            }
            catch (Exception exception)
            {
                // On any exception, the cursor is reset and the message shown, and the method
                // returns false. Only exceptions that carry an inner exception are logged.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(exception.Message, this.Text);
                if (exception.InnerException != null)
                {
                    Log.Error(exception);
                }
                // The JE is left as it was before the failed save, with the same grid and buttons,
                // so the user can correct it and save again.
                return false;
            }
        }
    }
}
