using System;
using System.Drawing;
using System.Web.Security;
using System.Windows.Forms;

namespace selroRel
{
    /// <summary>
    /// 用户：没有给出用户时新建一个用户，否则修改所给用户的电子邮件和备注。
    /// </summary>
    public class EditUserDialog : Form
    {
        private MembershipUser _user;
        private Label nameLabel;
        private Label passwordLabel;
        private Label emailLabel;
        private Label commentLabel;
        private TextBox nameTextBox;
        private TextBox passwordTextBox;
        private TextBox emailTextBox;
        private TextBox commentTextBox;
        private Button okBut;
        private Button cancelBut;

        public EditUserDialog(MembershipUser user)
        {
            InitializeComponent();
            this._user = user;
            if (user != null)
            {
                this.Text = "修改用户";
                this.nameTextBox.Text = user.UserName;
                this.nameTextBox.ReadOnly = true;
                this.passwordTextBox.Enabled = false;
                this.emailTextBox.Text = user.Email;
                this.commentTextBox.Text = user.Comment;
            }
        }

        public MembershipUser User
        {
            get { return this._user; }
        }

        private void okBut_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._user == null)
                {
                    this._user = Membership.CreateUser(this.nameTextBox.Text, this.passwordTextBox.Text, this.emailTextBox.Text);
                }
                else
                {
                    this._user.Email = this.emailTextBox.Text;
                }
                this._user.Comment = this.commentTextBox.Text;
                Membership.UpdateUser(this._user);
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                // The dialog stays open so the entry can be corrected.
                MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void AddRow(Form form, Label label, string text, TextBox textBox, int y)
        {
            label.AutoSize = true;
            label.Location = new Point(12, y + 3);
            label.Text = text;
            textBox.Location = new Point(90, y);
            textBox.Size = new Size(200, 20);
            form.Controls.Add(label);
            form.Controls.Add(textBox);
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.passwordLabel = new Label();
            this.emailLabel = new Label();
            this.commentLabel = new Label();
            this.nameTextBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.emailTextBox = new TextBox();
            this.commentTextBox = new TextBox();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            AddRow(this, this.nameLabel, "用户名：", this.nameTextBox, 15);
            AddRow(this, this.passwordLabel, "密码：", this.passwordTextBox, 45);
            AddRow(this, this.emailLabel, "电子邮件：", this.emailTextBox, 75);
            AddRow(this, this.commentLabel, "备注：", this.commentTextBox, 105);
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.okBut.Location = new Point(134, 145);
            this.okBut.Size = new Size(75, 25);
            this.okBut.Text = "确定";
            this.okBut.Click += new EventHandler(this.okBut_Click);
            this.cancelBut.Location = new Point(215, 145);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(305, 182);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建用户";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
