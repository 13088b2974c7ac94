using System;
using System.Drawing;
using System.Web.Security;
using System.Windows.Forms;

namespace selroRel
{
    /// <summary>
    /// 新建角色。
    /// </summary>
    public class EditRoleDialog : Form
    {
        private string _role;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Button okBut;
        private Button cancelBut;

        public EditRoleDialog()
        {
            InitializeComponent();
        }

        public string Role
        {
            get { return this._role; }
        }

        private void okBut_Click(object sender, EventArgs e)
        {
            try
            {
                Roles.CreateRole(this.nameTextBox.Text);
                this._role = this.nameTextBox.Text;
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 18);
            this.nameLabel.Text = "角色名：";
            this.nameTextBox.Location = new Point(90, 15);
            this.nameTextBox.Size = new Size(200, 20);
            this.okBut.Location = new Point(134, 55);
            this.okBut.Size = new Size(75, 25);
            this.okBut.Text = "确定";
            this.okBut.Click += new EventHandler(this.okBut_Click);
            this.cancelBut.Location = new Point(215, 55);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.AcceptButton = this.okBut;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(305, 92);
            base.Controls.Add(this.nameLabel);
            base.Controls.Add(this.nameTextBox);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建角色";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
