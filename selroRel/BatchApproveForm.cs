/*
 * Lists the current posting period's journal entries that are in SaveAndApprove status, so they
 * can be posted or rejected together. Load fetches the list once and keeps it in _batchJes. Post
 * and Reject each walk that same list, save every entry still pending with the new status, and
 * then repaint the grid. Return closes the dialog with Cancel.
 */
namespace selroRel
{
    using selroRel.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the current period's journal entries in SaveAndApprove status so they can be posted or
    /// rejected as a batch.
    /// </summary>
    public class BatchApproveForm : Form
    {
        /// <summary>
        /// Shared by Load, Post and Reject. It stays null until Load has run.
        /// </summary>
        private IList<JE> _batchJes;
        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn isManualDataGridViewTextBoxColumn;
        private Label PeriodLabel;
        private BindingSource jEBindingSource;
        private Label label1;
        private DataGridViewTextBoxColumn number;
        private Button postBut;
        private Button rejectBut;
        private Button returnBut;
        private DataGridViewTextBoxColumn sourceTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalAmountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn transDateDataGridViewTextBoxColumn;

        public BatchApproveForm()
        {
            this.InitializeComponent();
        }

        private void BatchApproveForm_Load(object sender, EventArgs e)
        {
            this.PeriodLabel.Text = PostingPeriod.CurrentPeriod.Name;
            // The list is fetched once, on load. Post and Reject both act on these same objects,
            // so changes made elsewhere after opening are not picked up.
            this._batchJes = JE.GetJEsOfCurrentPeriod(DocStatus.SaveAndApprove);
            // This replaces the grid's designer DataSource. The fixed columns bind to JE
            // properties through their DataPropertyName, since AutoGenerateColumns is false.
            this.dataGridView.DataSource = this._batchJes;
        }

        private void postBut_Click(object sender, EventArgs e)
        {
            // If a Save throws, the loop stops there. Entries saved before it keep their new
            // status.
            foreach (JE je in this._batchJes)
            {
                // Only entries still awaiting approval are posted; ones already posted or rejected
                // in this session are skipped.
                if (je.Status == DocStatus.SaveAndApprove)
                {
                    je.Save(DocStatus.Posted);
                }
            }
            // Repaints from the same objects rather than reloading the list.
            this.dataGridView.Refresh();
        }

        private void rejectBut_Click(object sender, EventArgs e)
        {
            foreach (JE je in this._batchJes)
            {
                // Only entries still awaiting approval are rejected; ones posted earlier with Post
                // in this session are skipped.
                if (je.Status == DocStatus.SaveAndApprove)
                {
                    je.Save(DocStatus.Rejected);
                }
            }
            // Repaints from the same objects; nothing is fetched again.
            this.dataGridView.Refresh();
        }

        private void returnBut_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            base.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView = new DataGridView();
            this.postBut = new Button();
            this.rejectBut = new Button();
            this.returnBut = new Button();
            this.PeriodLabel = new Label();
            this.label1 = new Label();
            this.jEBindingSource = new BindingSource(this.components);
            this.number = new DataGridViewTextBoxColumn();
            this.transDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sourceTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isManualDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.totalAmountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.dataGridView).BeginInit();
            ((ISupportInitialize) this.jEBindingSource).BeginInit();
            base.SuspendLayout();
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.number, this.transDateDataGridViewTextBoxColumn, this.sourceTypeDataGridViewTextBoxColumn, this.isManualDataGridViewTextBoxColumn, this.totalAmountDataGridViewTextBoxColumn, this.statusDataGridViewTextBoxColumn });
            this.dataGridView.DataSource = this.jEBindingSource;
            this.dataGridView.Location = new System.Drawing.Point(12, 57);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.Size = new System.Drawing.Size(570, 299);
            this.dataGridView.TabIndex = 0;
            this.postBut.Location = new System.Drawing.Point(279, 380);
            this.postBut.Name = "postBut";
            this.postBut.Size = new System.Drawing.Size(75, 25);
            this.postBut.TabIndex = 1;
            this.postBut.Text = "Post";
            this.postBut.UseVisualStyleBackColor = true;
            this.postBut.Click += new EventHandler(this.postBut_Click);
            this.rejectBut.Location = new System.Drawing.Point(381, 380);
            this.rejectBut.Name = "rejectBut";
            this.rejectBut.Size = new System.Drawing.Size(75, 25);
            this.rejectBut.TabIndex = 2;
            this.rejectBut.Text = "Reject";
            this.rejectBut.UseVisualStyleBackColor = true;
            this.rejectBut.Click += new EventHandler(this.rejectBut_Click);
            this.returnBut.Location = new System.Drawing.Point(486, 380);
            this.returnBut.Name = "returnBut";
            this.returnBut.Size = new System.Drawing.Size(75, 25);
            this.returnBut.TabIndex = 3;
            this.returnBut.Text = "Return";
            this.returnBut.UseVisualStyleBackColor = true;
            this.returnBut.Click += new EventHandler(this.returnBut_Click);
            this.PeriodLabel.AutoSize = true;
            this.PeriodLabel.ForeColor = Color.Red;
            this.PeriodLabel.Location = new System.Drawing.Point(101, 21);
            this.PeriodLabel.Name = "PeriodLabel";
            this.PeriodLabel.Size = new System.Drawing.Size(74, 13);
            this.PeriodLabel.TabIndex = 7;
            this.PeriodLabel.Text = "label2";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Current period：";
            this.jEBindingSource.DataSource = typeof(JE);
            this.number.DataPropertyName = "ID";
            this.number.Frozen = true;
            this.number.HeaderText = "Number";
            this.number.Name = "Number";
            this.number.ReadOnly = true;
            this.transDateDataGridViewTextBoxColumn.DataPropertyName = "DocumentDate";
            this.transDateDataGridViewTextBoxColumn.Frozen = true;
            this.transDateDataGridViewTextBoxColumn.HeaderText = "TransDate";
            this.transDateDataGridViewTextBoxColumn.Name = "transDateDataGridViewTextBoxColumn";
            this.transDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.transDateDataGridViewTextBoxColumn.Width = 150;
            this.sourceTypeDataGridViewTextBoxColumn.DataPropertyName = "TransactionType";
            this.sourceTypeDataGridViewTextBoxColumn.Frozen = true;
            this.sourceTypeDataGridViewTextBoxColumn.HeaderText = "Description";
            this.sourceTypeDataGridViewTextBoxColumn.Name = "sourceTypeDataGridViewTextBoxColumn";
            this.sourceTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.isManualDataGridViewTextBoxColumn.DataPropertyName = "IsManual";
            this.isManualDataGridViewTextBoxColumn.Frozen = true;
            this.isManualDataGridViewTextBoxColumn.HeaderText = "Manual";
            this.isManualDataGridViewTextBoxColumn.Name = "isManualDataGridViewTextBoxColumn";
            this.isManualDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalAmountDataGridViewTextBoxColumn.DataPropertyName = "Amount";
            this.totalAmountDataGridViewTextBoxColumn.Frozen = true;
            this.totalAmountDataGridViewTextBoxColumn.HeaderText = "TotalDebitAmount";
            this.totalAmountDataGridViewTextBoxColumn.Name = "totalAmountDataGridViewTextBoxColumn";
            this.totalAmountDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalAmountDataGridViewTextBoxColumn.Visible = false;
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.Frozen = true;
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "Status";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(594, 433);
            base.Controls.Add(this.PeriodLabel);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.returnBut);
            base.Controls.Add(this.rejectBut);
            base.Controls.Add(this.postBut);
            base.Controls.Add(this.dataGridView);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "BatchApproveForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Post";
            base.Load += new EventHandler(this.BatchApproveForm_Load);
            ((ISupportInitialize) this.dataGridView).EndInit();
            ((ISupportInitialize) this.jEBindingSource).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
