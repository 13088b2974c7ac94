using System;
using System.Drawing;
using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// 新建账簿：选择科目并输入账簿名称。账簿由调用者保存。
    /// </summary>
    public class AccountBookForm : Form
    {
        private Label accountLabel;
        private Label nameLabel;
        private ComboBox accountComboBox;
        private TextBox nameTextBox;
        private Button okBut;
        private Button cancelBut;

        public AccountBookForm()
        {
            InitializeComponent();
            this.accountComboBox.DisplayMember = "CodeAndName";
            this.accountComboBox.ValueMember = "Code";
            this.accountComboBox.DataSource = Account.Fetch("SELECT * FROM [Account] ORDER BY [Code]");
        }

        public AccountBook GetAccountBook()
        {
            return new AccountBook { AccountCode = (string)this.accountComboBox.SelectedValue, LedgerName = this.nameTextBox.Text };
        }

        private void accountComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ledger name defaults to the chosen account's name.
            Account account = this.accountComboBox.SelectedItem as Account;
            if (account != null)
            {
                this.nameTextBox.Text = account.Name;
            }
        }

        private void InitializeComponent()
        {
            this.accountLabel = new Label();
            this.nameLabel = new Label();
            this.accountComboBox = new ComboBox();
            this.nameTextBox = new TextBox();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.accountLabel.AutoSize = true;
            this.accountLabel.Location = new Point(12, 18);
            this.accountLabel.Text = "科目：";
            this.accountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.accountComboBox.Location = new Point(90, 15);
            this.accountComboBox.Size = new Size(220, 21);
            this.accountComboBox.TabIndex = 0;
            this.accountComboBox.SelectedIndexChanged += new EventHandler(this.accountComboBox_SelectedIndexChanged);
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 50);
            this.nameLabel.Text = "账簿名称：";
            this.nameTextBox.Location = new Point(90, 47);
            this.nameTextBox.Size = new Size(220, 20);
            this.nameTextBox.TabIndex = 1;
            this.okBut.Location = new Point(154, 85);
            this.okBut.Size = new Size(75, 25);
            this.okBut.TabIndex = 2;
            this.okBut.Text = "确定";
            this.okBut.DialogResult = DialogResult.OK;
            this.cancelBut.Location = new Point(235, 85);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.TabIndex = 3;
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(325, 122);
            base.Controls.Add(this.accountLabel);
            base.Controls.Add(this.accountComboBox);
            base.Controls.Add(this.nameLabel);
            base.Controls.Add(this.nameTextBox);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建账簿";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
