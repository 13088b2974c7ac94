using System;
using System.Drawing;
using System.Windows.Forms;

namespace selroRel
{
    /// <summary>
    /// 现金日记账：选择月份，显示该月的现金日记账，可打印预览。
    /// </summary>
    public class LedgerCNForm : Form
    {
        private Panel topPanel;
        private Label monthLabel;
        private DateTimePicker monthPicker;
        private Button previewBut;
        private LedgerCNControl ledgerCNControl;

        public LedgerCNForm()
        {
            InitializeComponent();
        }

        private void DisplayMonth(object sender, EventArgs e)
        {
            this.ledgerCNControl.DisplayReport(this.monthPicker.Value.Year, this.monthPicker.Value.Month);
        }

        private void previewBut_Click(object sender, EventArgs e)
        {
            this.ledgerCNControl.PrintPreview(this);
        }

        private void InitializeComponent()
        {
            this.topPanel = new Panel();
            this.monthLabel = new Label();
            this.monthPicker = new DateTimePicker();
            this.previewBut = new Button();
            this.ledgerCNControl = new LedgerCNControl();
            this.topPanel.SuspendLayout();
            base.SuspendLayout();
            this.monthLabel.AutoSize = true;
            this.monthLabel.Location = new Point(12, 12);
            this.monthLabel.Text = "月份：";
            this.monthPicker.Format = DateTimePickerFormat.Custom;
            this.monthPicker.CustomFormat = "yyyy-MM";
            this.monthPicker.ShowUpDown = true;
            this.monthPicker.Location = new Point(60, 8);
            this.monthPicker.Size = new Size(100, 20);
            this.monthPicker.ValueChanged += new EventHandler(this.DisplayMonth);
            this.previewBut.Location = new Point(180, 6);
            this.previewBut.Size = new Size(75, 25);
            this.previewBut.Text = "打印预览";
            this.previewBut.Click += new EventHandler(this.previewBut_Click);
            this.topPanel.Controls.Add(this.monthLabel);
            this.topPanel.Controls.Add(this.monthPicker);
            this.topPanel.Controls.Add(this.previewBut);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 36;
            this.ledgerCNControl.Dock = DockStyle.Fill;
            base.ClientSize = new Size(600, 450);
            base.Controls.Add(this.ledgerCNControl);
            base.Controls.Add(this.topPanel);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "现金日记账";
            // Shown comes after the ledger control's Load, which builds the grid and loads the book.
            base.Shown += new EventHandler(this.DisplayMonth);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
