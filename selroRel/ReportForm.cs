using System;
using System.Drawing;
using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// 余额表：科目表中每个科目在所选月份的期初余额、本期发生额和期末余额。
    /// </summary>
    public class ReportForm : Form
    {
        private Label descriptionLabel;
        private DataGridView dataGridView;

        public ReportForm(string caption, string description, DateTime date)
        {
            InitializeComponent();
            this.Text = caption.Length > 0 ? caption : "余额表";
            this.descriptionLabel.Text = description + "  " + date.ToString("yyyy-MM");
            Calc.startDate = new DateTime(date.Year, date.Month, 1);
            Calc.endDate = Calc.startDate.AddMonths(1).AddDays(-1);
            foreach (Account account in Account.Fetch("SELECT * FROM [Account] ORDER BY [Code]"))
            {
                this.dataGridView.Rows.Add(account.Code, account.Name, Calc.BeginningBalance(account.Code),
                    Calc.PeriodBalance(account.Code), Calc.EndingBalance(account.Code));
            }
        }

        private void InitializeComponent()
        {
            this.descriptionLabel = new Label();
            this.dataGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
            base.SuspendLayout();
            this.descriptionLabel.Dock = DockStyle.Top;
            this.descriptionLabel.Height = 28;
            this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.ColumnCount = 5;
            this.dataGridView.Columns[0].HeaderText = "科目编号";
            this.dataGridView.Columns[1].HeaderText = "科目名称";
            this.dataGridView.Columns[1].Width = 160;
            this.dataGridView.Columns[2].HeaderText = "期初余额";
            this.dataGridView.Columns[3].HeaderText = "本期发生额";
            this.dataGridView.Columns[4].HeaderText = "期末余额";
            for (int i = 2; i < 5; i++)
            {
                this.dataGridView.Columns[i].DefaultCellStyle.Format = "N2";
                this.dataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            base.ClientSize = new Size(620, 450);
            base.Controls.Add(this.dataGridView);
            base.Controls.Add(this.descriptionLabel);
            base.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
            base.ResumeLayout(false);
        }
    }
}
