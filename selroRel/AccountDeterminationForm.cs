using System;
using System.Drawing;
using System.Windows.Forms;
using selroRel.BLL;
using selroRel.Core;

namespace selroRel
{
    /// <summary>
    /// 科目设置：选择现金日记账所用的现金科目。
    /// </summary>
    public class AccountDeterminationForm : Form
    {
        private AccountDeterminations _cashOnHands;
        private Label cashLabel;
        private ComboBox accountComboBox;
        private Button saveBut;
        private Button cancelBut;

        public AccountDeterminationForm()
        {
            InitializeComponent();
            this._cashOnHands = AccountDeterminations.CashOnHands;
            this.accountComboBox.DisplayMember = "CodeAndName";
            this.accountComboBox.ValueMember = "Code";
            this.accountComboBox.DataSource = Account.Fetch("SELECT * FROM [Account] ORDER BY [Code]");
            this.accountComboBox.SelectedValue = this._cashOnHands.AccountCode;
        }

        private void saveBut_Click(object sender, EventArgs e)
        {
            string code = (string)this.accountComboBox.SelectedValue;
            if (code != null && code != this._cashOnHands.AccountCode)
            {
                this._cashOnHands.AccountCode = code;
                this._cashOnHands.Save();
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void InitializeComponent()
        {
            this.cashLabel = new Label();
            this.accountComboBox = new ComboBox();
            this.saveBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.cashLabel.AutoSize = true;
            this.cashLabel.Location = new Point(12, 18);
            this.cashLabel.Text = "现金科目：";
            this.accountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.accountComboBox.Location = new Point(90, 15);
            this.accountComboBox.Size = new Size(220, 21);
            this.accountComboBox.TabIndex = 0;
            this.saveBut.Location = new Point(154, 55);
            this.saveBut.Size = new Size(75, 25);
            this.saveBut.TabIndex = 1;
            this.saveBut.Text = "保存";
            this.saveBut.Click += new EventHandler(this.saveBut_Click);
            this.cancelBut.Location = new Point(235, 55);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.TabIndex = 2;
            this.cancelBut.Text = "取消";
            this.cancelBut.Click += delegate { this.Close(); };
            base.AcceptButton = this.saveBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(325, 92);
            base.Controls.Add(this.cashLabel);
            base.Controls.Add(this.accountComboBox);
            base.Controls.Add(this.saveBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "科目设置";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
