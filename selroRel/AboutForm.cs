using System;
using System.Drawing;
using System.Windows.Forms;

namespace selroRel
{
    /// <summary>
    /// 关于：产品名称、版本和公司名称。
    /// </summary>
    public class AboutForm : Form
    {
        private Label productLabel;
        private Label versionLabel;
        private Label companyLabel;
        private Button okBut;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.productLabel = new Label();
            this.versionLabel = new Label();
            this.companyLabel = new Label();
            this.okBut = new Button();
            base.SuspendLayout();
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new Point(20, 20);
            this.productLabel.Text = "产品名称：" + Application.ProductName;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(20, 48);
            this.versionLabel.Text = "版本：" + Application.ProductVersion;
            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new Point(20, 76);
            this.companyLabel.Text = "公司：" + Application.CompanyName;
            this.okBut.Location = new Point(205, 110);
            this.okBut.Size = new Size(75, 25);
            this.okBut.Text = "确定";
            this.okBut.DialogResult = DialogResult.OK;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.okBut;
            base.ClientSize = new Size(300, 150);
            base.Controls.Add(this.productLabel);
            base.Controls.Add(this.versionLabel);
            base.Controls.Add(this.companyLabel);
            base.Controls.Add(this.okBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
