using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// 批量记账：列出当前期间已审核的凭证，一次全部记账。
    /// </summary>
    public class BatchPostingForm : Form
    {
        private IList<JE> _batchJes;
        private Label label1;
        private Label PeriodLabel;
        private DataGridView dataGridView;
        private Button postBut;
        private Button returnBut;

        public BatchPostingForm()
        {
            InitializeComponent();
        }

        private void BatchPostingForm_Load(object sender, EventArgs e)
        {
            this.PeriodLabel.Text = PostingPeriod.CurrentPeriod.Name;
            this._batchJes = JE.GetJEsOfCurrentPeriod(DocStatus.Approved);
            this.dataGridView.DataSource = this._batchJes;
        }

        private void postBut_Click(object sender, EventArgs e)
        {
            foreach (JE je in this._batchJes)
            {
                if (je.Status != DocStatus.Posted)
                {
                    je.Save(DocStatus.Posted);
                }
            }
            this.dataGridView.Refresh();
        }

        private static DataGridViewTextBoxColumn NewColumn(string property, string header)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Name = property;
            column.ReadOnly = true;
            return column;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.PeriodLabel = new Label();
            this.dataGridView = new DataGridView();
            this.postBut = new Button();
            this.returnBut = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 21);
            this.label1.Text = "当前期间：";
            this.PeriodLabel.AutoSize = true;
            this.PeriodLabel.ForeColor = Color.Red;
            this.PeriodLabel.Location = new Point(101, 21);
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                NewColumn("ID", "凭证号"), NewColumn("DocumentDate", "日期"), NewColumn("Memo", "摘要"),
                NewColumn("Amount", "金额"), NewColumn("Status", "状态") });
            this.dataGridView.Location = new Point(12, 57);
            this.dataGridView.Size = new Size(570, 299);
            this.postBut.Location = new Point(426, 370);
            this.postBut.Size = new Size(75, 25);
            this.postBut.Text = "记账";
            this.postBut.Click += new EventHandler(this.postBut_Click);
            this.returnBut.Location = new Point(507, 370);
            this.returnBut.Size = new Size(75, 25);
            this.returnBut.Text = "返回";
            this.returnBut.DialogResult = DialogResult.Cancel;
            base.CancelButton = this.returnBut;
            base.ClientSize = new Size(594, 407);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.PeriodLabel);
            base.Controls.Add(this.dataGridView);
            base.Controls.Add(this.postBut);
            base.Controls.Add(this.returnBut);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量记账";
            base.Load += new EventHandler(this.BatchPostingForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
