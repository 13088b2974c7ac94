using System;
using System.Drawing;
using System.Windows.Forms;

namespace selroRel
{
    /// <summary>
    /// 报表参数：显示报表标题和说明，选择报表日期。
    /// </summary>
    public class ReportParaForm : Form
    {
        private Label captionLabel;
        private Label descriptionLabel;
        private Label dateLabel;
        private DateTimePicker datePicker;
        private Button okBut;
        private Button cancelBut;

        public ReportParaForm(string caption, string description)
        {
            InitializeComponent();
            this.captionLabel.Text = caption;
            this.descriptionLabel.Text = description;
        }

        public DateTime ReportDate
        {
            get { return this.datePicker.Value.Date; }
            set { this.datePicker.Value = value; }
        }

        private void InitializeComponent()
        {
            this.captionLabel = new Label();
            this.descriptionLabel = new Label();
            this.dateLabel = new Label();
            this.datePicker = new DateTimePicker();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.captionLabel.AutoSize = true;
            this.captionLabel.Location = new Point(12, 12);
            this.descriptionLabel.Location = new Point(12, 36);
            this.descriptionLabel.Size = new Size(380, 30);
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new Point(12, 80);
            this.dateLabel.Text = "报表日期：";
            this.datePicker.Format = DateTimePickerFormat.Short;
            this.datePicker.Location = new Point(90, 76);
            this.datePicker.Size = new Size(130, 20);
            this.datePicker.TabIndex = 0;
            this.okBut.Location = new Point(236, 115);
            this.okBut.Size = new Size(75, 25);
            this.okBut.TabIndex = 1;
            this.okBut.Text = "确定";
            this.okBut.DialogResult = DialogResult.OK;
            this.cancelBut.Location = new Point(317, 115);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.TabIndex = 2;
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(405, 152);
            base.Controls.Add(this.captionLabel);
            base.Controls.Add(this.descriptionLabel);
            base.Controls.Add(this.dateLabel);
            base.Controls.Add(this.datePicker);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "报表参数";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
