using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace selroRel
{
    partial class UserManagerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            Application.Idle -= new EventHandler(OnCheckControls);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManagerForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSyterexPro = new System.Windows.Forms.ToolStripButton();
            this.toolStripDataEntry = new System.Windows.Forms.ToolStripButton();
            this.toolStripPOS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRemove = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.users = new System.Windows.Forms.TabPage();
            this.rolesListView = new System.Windows.Forms.ListView();
            this.usersListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.userContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.roles = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.rolesListBox = new System.Windows.Forms.ListBox();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.users.SuspendLayout();
            this.userContextMenuStrip.SuspendLayout();
            this.roles.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSyterexPro,
            this.toolStripDataEntry,
            this.toolStripPOS,
            this.toolStripSeparator2,
            this.toolStripAdd,
            this.toolStripSeparator5,
            this.toolStripRemove});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripSyterexPro
            // 
            resources.ApplyResources(this.toolStripSyterexPro, "toolStripSyterexPro");
            this.toolStripSyterexPro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSyterexPro.Name = "toolStripSyterexPro";
            this.toolStripSyterexPro.Click += new System.EventHandler(this.OnUserAdd);
            // 
            // toolStripDataEntry
            // 
            resources.ApplyResources(this.toolStripDataEntry, "toolStripDataEntry");
            this.toolStripDataEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDataEntry.Name = "toolStripDataEntry";
            this.toolStripDataEntry.Click += new System.EventHandler(this.OnRoleAdd);
            // 
            // toolStripPOS
            // 
            resources.ApplyResources(this.toolStripPOS, "toolStripPOS");
            this.toolStripPOS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPOS.Name = "toolStripPOS";
            this.toolStripPOS.Click += new System.EventHandler(this.OnContextMenuRemove);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripAdd
            // 
            resources.ApplyResources(this.toolStripAdd, "toolStripAdd");
            this.toolStripAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAdd.Name = "toolStripAdd";
            this.toolStripAdd.Click += new System.EventHandler(this.OnRefresh);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripRemove
            // 
            resources.ApplyResources(this.toolStripRemove, "toolStripRemove");
            this.toolStripRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRemove.Name = "toolStripRemove";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ContextMenuStrip = this.contextMenuStrip;
            this.tabControl1.Controls.Add(this.users);
            this.tabControl1.Controls.Add(this.roles);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem,
            this.toolStripSeparator3,
            this.removeToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // modifyToolStripMenuItem
            // 
            resources.ApplyResources(this.modifyToolStripMenuItem, "modifyToolStripMenuItem");
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.OnContextMenuAdd);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // removeToolStripMenuItem
            // 
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.OnContextMenuRemove);
            // 
            // users
            // 
            resources.ApplyResources(this.users, "users");
            this.users.Controls.Add(this.rolesListView);
            this.users.Controls.Add(this.usersListView);
            this.users.Name = "users";
            this.users.UseVisualStyleBackColor = true;
            // 
            // rolesListView
            // 
            resources.ApplyResources(this.rolesListView, "rolesListView");
            this.rolesListView.Name = "rolesListView";
            this.rolesListView.UseCompatibleStateImageBehavior = false;
            this.rolesListView.View = System.Windows.Forms.View.Tile;
            // 
            // usersListView
            // 
            resources.ApplyResources(this.usersListView, "usersListView");
            this.usersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3});
            this.usersListView.ContextMenuStrip = this.userContextMenuStrip;
            this.usersListView.FullRowSelect = true;
            this.usersListView.MultiSelect = false;
            this.usersListView.Name = "usersListView";
            this.usersListView.SmallImageList = this.imageList1;
            this.usersListView.UseCompatibleStateImageBehavior = false;
            this.usersListView.View = System.Windows.Forms.View.Details;
            this.usersListView.SelectedIndexChanged += new System.EventHandler(this.OnUsersSelectedChanged);
            this.usersListView.DoubleClick += new System.EventHandler(this.OnUserModify);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // userContextMenuStrip
            // 
            resources.ApplyResources(this.userContextMenuStrip, "userContextMenuStrip");
            this.userContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem1,
            this.unlockToolStripMenuItem,
            this.toolStripSeparator4,
            this.removeToolStripMenuItem1});
            this.userContextMenuStrip.Name = "userContextMenuStrip";
            // 
            // modifyToolStripMenuItem1
            // 
            resources.ApplyResources(this.modifyToolStripMenuItem1, "modifyToolStripMenuItem1");
            this.modifyToolStripMenuItem1.Name = "modifyToolStripMenuItem1";
            this.modifyToolStripMenuItem1.Click += new System.EventHandler(this.OnUserModify);
            // 
            // unlockToolStripMenuItem
            // 
            resources.ApplyResources(this.unlockToolStripMenuItem, "unlockToolStripMenuItem");
            this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
            this.unlockToolStripMenuItem.Click += new System.EventHandler(this.OnUnLockOut);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // removeToolStripMenuItem1
            // 
            resources.ApplyResources(this.removeToolStripMenuItem1, "removeToolStripMenuItem1");
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.OnContextMenuRemove);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // roles
            // 
            resources.ApplyResources(this.roles, "roles");
            this.roles.Controls.Add(this.label1);
            this.roles.Controls.Add(this.rolesListBox);
            this.roles.Name = "roles";
            this.roles.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rolesListBox
            // 
            resources.ApplyResources(this.rolesListBox, "rolesListBox");
            this.rolesListBox.FormattingEnabled = true;
            this.rolesListBox.Name = "rolesListBox";
            // 
            // UserManagerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UserManagerForm";
            this.Load += new System.EventHandler(delegate(object sender, EventArgs e)
            {
                if (this.DesignMode) 
                    return;

                OnTabChanged(this, EventArgs.Empty);
                Application.Idle += new EventHandler(OnCheckSecurity);
                Application.Idle += new EventHandler(OnCheckControls);
            });
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.users.ResumeLayout(false);
            this.userContextMenuStrip.ResumeLayout(false);
            this.roles.ResumeLayout(false);
            this.roles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        void OnCheckControls(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.users)
            {
                if (this.usersListView.SelectedItems.Count > 0)
                {
                    // some user is selected
                }
                else
                { }
            }
            else
            {
                if (this.rolesListBox.SelectedIndex >= 0)
                {
                    // role is selected
                }
                else
                {
                }
            }
        }

        void OnCheckSecurity(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(OnCheckSecurity);
            OnRefresh(this, EventArgs.Empty);
        }

        void OnRefresh(object sender, EventArgs e)
        {
            Cursor perv = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (System.Web.Security.MembershipUser user in System.Web.Security.Membership.GetAllUsers())
                {
                    this.usersListView.Items.Add(user.UserName);
                }

                AddUsers(0);
                OnRolesRefresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("some errors: " + ex.Message, System.Windows.Forms.Application.ProductName);
            }
            finally
            {
                Cursor.Current = perv;
            }
        }

        void OnTabChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.users)
            {
            }
            else
            {
            }
        }

        void OnUserAdd(object sender, EventArgs e)
        {
            EditUserDialog dialog = new EditUserDialog(null);
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                AddUserToListView(dialog.User);
            }
        }

        void OnUserModify(object sender, EventArgs e)
        {
            if (this.usersListView.FocusedItem == null)
                return;


            System.Web.Security.MembershipUser user =
                (System.Web.Security.MembershipUser)this.usersListView.FocusedItem.Tag;

            EditUserDialog dialog = new EditUserDialog(user);
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                System.Windows.Forms.ListViewItem item = this.usersListView.FocusedItem;
                item.ImageIndex = GetUserImageIndex(user);
                item.SubItems[2].Text = user.Email;
                item.SubItems[3].Text = user.Comment;

                // raise a user select to refresh the roles
                OnUsersSelectedChanged(this, EventArgs.Empty);
            }
        }

        void AddUsers(int selectedIndex)
        {
            // reset the user
            this.usersListView.Items.Clear();
            System.Web.Security.MembershipUserCollection users = System.Web.Security.Membership.GetAllUsers();
            foreach (System.Web.Security.MembershipUser item in users)
            {
                AddUserToListView(item);
            }
            //	ensure that the first one is selected
            if (this.usersListView.Items.Count > selectedIndex)
            {
                this.usersListView.Focus();
                this.usersListView.Items[selectedIndex].Focused = true;
                this.usersListView.Items[selectedIndex].Selected = true;
            }
        }

        private void AddUserToListView(System.Web.Security.MembershipUser user)
        {
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.ImageIndex = GetUserImageIndex(user);
            item.Tag = user;
            item.SubItems.Add(user.UserName);
            item.SubItems.Add(user.Email);
            item.SubItems.Add(user.Comment);
            this.usersListView.Items.Add(item);
        }

        void UserRemove()
        {
            if (this.usersListView.FocusedItem == null)
                return;
            System.Web.Security.MembershipUser user = (System.Web.Security.MembershipUser)this.usersListView.FocusedItem.Tag;

            if (MessageBox.Show("Are you sure you want to remove " + user.UserName + "?", System.Windows.Forms.Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            try
            {
                System.Web.Security.Membership.DeleteUser(user.UserName);
                this.usersListView.Items.Remove(this.usersListView.FocusedItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to delete the user: " + ex.Message);
            }
        }

        private static int GetUserImageIndex(System.Web.Security.MembershipUser user)
        {
            if (user.IsLockedOut)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        void OnUsersSelectedChanged(object sender, EventArgs e)
        {
            if (this.usersListView.FocusedItem == null)
                return;

            System.Web.Security.MembershipUser user = (System.Web.Security.MembershipUser)this.usersListView.FocusedItem.Tag;
            this.rolesListView.Items.Clear();

            // get the role
            foreach( string role in System.Web.Security.Roles.GetRolesForUser(user.UserName))
            {
                this.rolesListView.Items.Add(role);
            }
        }

        void OnUnLockOut(object sender, EventArgs e)
        {
            if (this.usersListView.FocusedItem == null)
                return;

            System.Web.Security.MembershipUser user = (System.Web.Security.MembershipUser)this.usersListView.FocusedItem.Tag;
            user.UnlockUser();
            System.Windows.Forms.ListViewItem item = this.usersListView.FocusedItem;
            item.ImageIndex = GetUserImageIndex(user);
        }

         void OnRoleAdd(object sender, EventArgs e)
        {
            EditRoleDialog dialog = new EditRoleDialog();
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.rolesListBox.Items.Add(dialog.Role);
            }
        }

        void OnRolesRefresh()
        {
            Cursor perv = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.rolesListBox.Items.Clear();
                foreach (string role in System.Web.Security.Roles.GetAllRoles())
                {
                    this.rolesListBox.Items.Add(role);
                }
            }
            finally
            {
                Cursor.Current = perv;
            }
        }

        void RoleRemove()
        {
            if (this.rolesListBox.SelectedItem == null)
                return;

            string role = (string)this.rolesListBox.SelectedItem;

            if (MessageBox.Show("Are you sure you want to remove the role " + role + "?", System.Windows.Forms.Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            try
            {
                System.Web.Security.Roles.DeleteRole(role);

                int selected = this.rolesListBox.Items.IndexOf(role);
                this.rolesListBox.Items.Remove(role);

                if (selected >= this.rolesListBox.Items.Count)
                    selected -= 1;
                this.rolesListBox.SelectedIndex = selected;
            }
            catch (Exception ex) {
                MessageBox.Show("Failed to remove role: "+ex.Message); }
        }

        void OnContextMenuAdd(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.users)
            {
                this.OnUserAdd(sender, e);
            }
            else
            {
                this.OnRoleAdd(sender, e);
            }
        }

        void OnContextMenuRemove(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.users)
            {
                this.UserRemove();
            }
            else
            {
                this.RoleRemove();
            }
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripSyterexPro;
        private System.Windows.Forms.ToolStripButton toolStripDataEntry;
        private System.Windows.Forms.ToolStripButton toolStripPOS;
        private ToolStripButton toolStripAdd;
        #endregion
        private TabControl tabControl1;
        private TabPage users;
        private TabPage roles;
        private ListView usersListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ImageList imageList1;
        private ColumnHeader columnHeader4;
        private Label label1;
        private ListBox rolesListBox;
        private ListView rolesListView;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ContextMenuStrip userContextMenuStrip;
        private ToolStripMenuItem modifyToolStripMenuItem1;
        private ToolStripMenuItem unlockToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem1;
        private ToolStripButton toolStripRemove;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;

    }
}
