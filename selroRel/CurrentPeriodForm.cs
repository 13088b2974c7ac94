using System;
using System.Drawing;
using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// A dialog that shows the current posting period and acts on it when OK is pressed.
    /// </summary>
    public abstract class CurrentPeriodForm : Form
    {
        private Label label1;
        private Label PeriodLabel;
        private Button okBut;
        private Button cancelBut;

        protected CurrentPeriodForm(string title, string okText)
        {
            InitializeComponent();
            this.Text = title;
            this.okBut.Text = okText;
            this.Period = PostingPeriod.CurrentPeriod;
            this.PeriodLabel.Text = this.Period.Name;
        }

        protected PostingPeriod Period { get; private set; }

        /// <summary>
        /// What OK does to the current period.
        /// </summary>
        protected abstract void Act();

        private void okBut_Click(object sender, EventArgs e)
        {
            Act();
            base.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.PeriodLabel = new Label();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 21);
            this.label1.Text = "当前期间：";
            this.PeriodLabel.AutoSize = true;
            this.PeriodLabel.ForeColor = Color.Red;
            this.PeriodLabel.Location = new Point(101, 21);
            this.okBut.Location = new Point(134, 60);
            this.okBut.Size = new Size(75, 25);
            this.okBut.Click += new EventHandler(this.okBut_Click);
            this.cancelBut.Location = new Point(215, 60);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(305, 97);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.PeriodLabel);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
