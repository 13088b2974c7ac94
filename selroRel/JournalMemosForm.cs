using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// 常用摘要：编辑设置中的摘要列表，确定时写回设置（由调用者保存）。
    /// </summary>
    public class JournalMemosForm : Form
    {
        private SystemSettings _settings;
        private ListBox memoListBox;
        private TextBox memoTextBox;
        private Button addBut;
        private Button removeBut;
        private Button okBut;
        private Button cancelBut;

        public JournalMemosForm(SystemSettings settings)
        {
            InitializeComponent();
            this._settings = settings;
            foreach (string memo in settings.JournalMemos)
            {
                // An empty stored value reads as one empty memo, which is not listed.
                if (memo.Length > 0)
                {
                    this.memoListBox.Items.Add(memo);
                }
            }
        }

        private void addBut_Click(object sender, EventArgs e)
        {
            if (this.memoTextBox.Text.Trim().Length > 0)
            {
                this.memoListBox.Items.Add(this.memoTextBox.Text.Trim());
                this.memoTextBox.Clear();
            }
        }

        private void removeBut_Click(object sender, EventArgs e)
        {
            if (this.memoListBox.SelectedIndex >= 0)
            {
                this.memoListBox.Items.RemoveAt(this.memoListBox.SelectedIndex);
            }
        }

        private void okBut_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            foreach (object item in this.memoListBox.Items)
            {
                list.Add((string)item);
            }
            this._settings.JournalMemos = list;
        }

        private void InitializeComponent()
        {
            this.memoListBox = new ListBox();
            this.memoTextBox = new TextBox();
            this.addBut = new Button();
            this.removeBut = new Button();
            this.okBut = new Button();
            this.cancelBut = new Button();
            base.SuspendLayout();
            this.memoTextBox.Location = new Point(12, 12);
            this.memoTextBox.Size = new Size(200, 20);
            this.addBut.Location = new Point(222, 10);
            this.addBut.Size = new Size(75, 25);
            this.addBut.Text = "添加";
            this.addBut.Click += new EventHandler(this.addBut_Click);
            this.memoListBox.Location = new Point(12, 42);
            this.memoListBox.Size = new Size(200, 200);
            this.removeBut.Location = new Point(222, 42);
            this.removeBut.Size = new Size(75, 25);
            this.removeBut.Text = "删除";
            this.removeBut.Click += new EventHandler(this.removeBut_Click);
            this.okBut.Location = new Point(141, 255);
            this.okBut.Size = new Size(75, 25);
            this.okBut.Text = "确定";
            this.okBut.DialogResult = DialogResult.OK;
            this.okBut.Click += new EventHandler(this.okBut_Click);
            this.cancelBut.Location = new Point(222, 255);
            this.cancelBut.Size = new Size(75, 25);
            this.cancelBut.Text = "取消";
            this.cancelBut.DialogResult = DialogResult.Cancel;
            base.CancelButton = this.cancelBut;
            base.ClientSize = new Size(310, 292);
            base.Controls.Add(this.memoTextBox);
            base.Controls.Add(this.addBut);
            base.Controls.Add(this.memoListBox);
            base.Controls.Add(this.removeBut);
            base.Controls.Add(this.okBut);
            base.Controls.Add(this.cancelBut);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "常用摘要";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
