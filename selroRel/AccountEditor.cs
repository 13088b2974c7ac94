using System;
using System.Drawing;
using System.Windows.Forms;

namespace selroRel
{
    /// <summary>
    /// 新建科目：输入科目编号和科目名称。
    /// </summary>
    public class AccountEditor : Form
    {
        private Label codeLabel;
        private Label descriptionLabel;
        private TextBox codeTextBox;
        private TextBox descriptionTextBox;
        private Button okBut;
        private Button cancelBut;

        public AccountEditor()
        {
            InitializeComponent();
        }

        public string AccountCode
        {
            get { return this.codeTextBox.Text; }
            set { this.codeTextBox.Text = value; }
        }

        public string AccountDescription
        {
            get { return this.descriptionTextBox.Text; }
            set { this.descriptionTextBox.Text = value; }
        }

        private void InitializeComponent()
        {
            this.codeLabel = new Label();
            this.descriptionLabel = new Label();
            this.codeTextBox = new TextBox();
            this.descriptionTextBox = new TextBox();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.codeLabel.AutoSize = true;
            this.codeLabel.Location = new Point(12, 18);
            this.codeLabel.Text = "科目编号：";
            this.codeTextBox.Location = new Point(90, 15);
            this.codeTextBox.Size = new Size(200, 20);
            this.codeTextBox.TabIndex = 0;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(12, 50);
            this.descriptionLabel.Text = "科目名称：";
            this.descriptionTextBox.Location = new Point(90, 47);
            this.descriptionTextBox.Size = new Size(200, 20);
            this.descriptionTextBox.TabIndex = 1;
            this.okBut.Location = new Point(134, 85);
            this.okBut.Size = new Size(75, 25);
            this.okBut.TabIndex = 2;
            this.okBut.Text = "确定";
            this.okBut.DialogResult = DialogResult.OK;
            this.cancelBut.Location = new Point(215, 85);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.TabIndex = 3;
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(305, 122);
            base.Controls.Add(this.codeLabel);
            base.Controls.Add(this.codeTextBox);
            base.Controls.Add(this.descriptionLabel);
            base.Controls.Add(this.descriptionTextBox);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "科目";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
