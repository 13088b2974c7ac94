using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using selroRel.BLL;
using selroRel.Core;
using System.Diagnostics;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ThirdParty.Windows.Forms;
using System.Drawing;
using selroRel.Infrastructure;
using System.Diagnostics.CodeAnalysis;

namespace selroRel
{
    /// <summary>
    /// 程序主表单 半精简模式
    /// </summary>
    public class MainLiteForm : Form
    {
        /// <summary>
        /// This is created in MainForm_Load. Every tree handler assumes Load has already run.
        /// </summary>
        private AccountBookTreeModel accountBookTreeModel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripSeparator fileToolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator fileToolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator fileToolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator editToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem pageSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator editToolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator helpToolStripSeparator;
        private System.Windows.Forms.ToolStripStatusLabel statusToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem companyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schoolToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripButton accountToolStripButton;
        private ThirdParty.Windows.Forms.Panel navigationPanel;
        private ThirdParty.Windows.Forms.XPanderPanelList navigationXPanderPanelList;
        private ThirdParty.Windows.Forms.XPanderPanel functionXPanderPanel;
        private ThirdParty.Windows.Forms.XPanderPanel accountBookXPanderPanel;
        private ThirdParty.Windows.Forms.Splitter navigationSplitter;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private Pabo.MozBar.MozPane functionMozPane;
        private Pabo.MozBar.MozItem accountMozItem;
        private Pabo.MozBar.MozItem journalEntryMozItem;
        private System.Windows.Forms.ToolStripButton ledgerToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem userManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton userToolStripButton;
        private System.Windows.Forms.ToolStripButton systemSettingToolStripButton;
        private Pabo.MozBar.MozItem ledgerMozItem;
        private System.Windows.Forms.ToolStripButton aboutToolStripButton;
        private Aga.Controls.Tree.TreeViewAdv accountBookTreeView;
        private ThirdParty.Windows.Forms.Panel ledgerPanel;
        private LedgerCNControl ledgerCNControl;
        private System.Windows.Forms.ContextMenuStrip accountBookContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.ToolStripMenuItem systemSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton reportToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem balanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amountReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yearReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton journalEntryToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem journalEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem journalEntryExToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton periodEndToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem periodEndPostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem periodClosingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchApproveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchPostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newAccountBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAccountBookToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider;
        private ThirdParty.Windows.Forms.XPanderPanel reportXPanderPanel;
        private ThirdParty.Windows.Forms.XPanderPanelList reportXPanderPanelList;
        private ThirdParty.Windows.Forms.XPanderPanel reportListXPanderPanel;
        private Pabo.MozBar.MozPane reportMozPane;
        private Pabo.MozBar.MozItem reportMozItem;

        public MainLiteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is wired to both the New menu item and the New Window menu item. Both open the
        /// extended voucher form as a modeless window that is not disposed here; it lives until the
        /// user closes it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 现金日记帐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every handler follows the same pattern: a wait cursor while the form is created,
            // then the default cursor again.
            Cursor.Current = Cursors.WaitCursor;
            JournalEntryCNExForm JECN = new JournalEntryCNExForm();
            JECN.Show();
            Cursor.Current = Cursors.Default;
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This closes every open form, including modeless report and voucher windows, and ends
            // the message loop.
            Application.Exit();
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "成员公开，不能改成静态，以免引起反射异常")]
        private void 选项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With CheckOnClick, the item flips Checked before Click is raised, so visibility follows
        /// the new state.
        /// </summary>
        private void 状态条ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainStatusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        private void 水平平铺ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void 图标排列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void 全部关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array, so closing children inside the loop does not disturb
            // the iteration.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        /// <summary>
        /// This is wired to the account item in the navigation pane.
        /// </summary>
        private void 科目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            AccountForm AF = new AccountForm();
            // Setting MdiParent makes this form a child of the main window, so Close All and the
            // tile and cascade commands act on it. The other handlers that call Show without a
            // parent open top-level windows that those commands do not touch.
            AF.MdiParent = this;
            AF.Show();
            Cursor.Current = Cursors.Default;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "控制台程序")]
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", Justification="需要")]
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The system and company names are appended to whatever title the resources already
            // set.
            this.Text += strings.SystemName + SystemSettings.Instance.CompanyName;
            // Every start raises the stored connection timeout by one and writes it back to the
            // settings file, so the value grows with each launch.
            CommonSettings.Instance.ConnectionTimeOut += 1;
            CommonSettings.Instance.Save(CommonSettings.SettingFilename);
            //执行简单的发送邮件
            MailSender.QuickSend();

            // The whole tree is built at once rather than expanded on demand. The node controls
            // are cleared and then re-added in order, icon first and text second. Their
            // DataPropertyName values must match property names on the model's nodes, or that
            // column renders empty.
            accountBookTreeView.LoadOnDemand = false;
            accountBookTreeView.SelectionMode = TreeSelectionMode.Single;
            accountBookTreeView.NodeControls.Clear();
            NodeStateIcon icon = new NodeStateIcon();
            icon.DataPropertyName = "IconIndex";
            accountBookTreeView.NodeControls.Add(icon);
            NodeTextBox txt = new NodeTextBox();
            txt.DataPropertyName = "Text";
            accountBookTreeView.NodeControls.Add(txt);
            accountBookTreeModel = new AccountBookTreeModel(BLL.DefaultDB.Record<AccountBook>.Fetch(String.Empty));
            // The model is assigned only after the node controls exist, so the first paint already
            // has both the icon and text columns.
            accountBookTreeView.Model = accountBookTreeModel;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="Start instance")]
        private void 现金日记帐FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            JournalEntryCNExForm JECN = new JournalEntryCNExForm();
            try
            {
                JECN.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            finally
            {
                JECN.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void AccountGBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            AccountDeterminationForm ADF = new AccountDeterminationForm();
            ADF.Show();
            Cursor.Current = Cursors.Default;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 现金日记帐ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            JournalEntryCNExForm JECN = new JournalEntryCNExForm();
            try
            {
                JECN.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            finally
            {
                JECN.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="Start instance")]
        private void 系统设置ToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SystemSettingForm SSF = new SystemSettingForm();
            SSF.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 科目AToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            AccountForm AF = new AccountForm();
            try
            {
                AF.ShowDialog();
            }
            finally
            {
                AF.Dispose();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This is wired to the ledger toolbar button. It opens a modeless ledger window with no
        /// MDI parent.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 日记帐CToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LedgerCNForm LCNF = new LedgerCNForm();
            LCNF.Show();
            Cursor.Current = Cursors.Default;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 用户UToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            UserManagerForm UMF = new UserManagerForm();
            try
            {
                UMF.ShowDialog();
            }
            finally
            {
                UMF.Dispose();
            }
            Cursor.Current = Cursors.Default;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 系统设置ToolStripButton_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SystemSettingForm SSF = new SystemSettingForm();
            try
            {
                SSF.ShowDialog();

                Cursor.Current = Cursors.Default;
            }
            finally
            {
                SSF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 余额表ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ReportParaForm RPF = new ReportParaForm("报表 > 余额表>","报表名称：余额表(选择列印期)，报表之设置对象为：当前账簿");
            try
            {
                if (RPF.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ReportForm RF = new ReportForm("报表 > 余额表>", "报表名称：余额表(选择列印期)，报表之设置对象为：当前账簿",
                        RPF.ReportDate);
                    RF.Show();
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                RPF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Start instance")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "School project;")]
        [SuppressMessage("Microsoft.Design", "CA2000:Dispose objects before losing scope", Justification = "同资产负债表")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification = "误报")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "start", Justification = "instance")]
        private void YearLedgerAmountandBalanceRToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        [SuppressMessage("Microsoft.Design", "CA2000:Dispose objects before losing scope", Justification = "简单处理")]
        private void 结账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PeriodClosingForm PCF = new PeriodClosingForm();
            try
            {
                PCF.ShowDialog();
            }
            finally
            {
                PCF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        [SuppressMessage("Microsoft.Design", "CA2000:Dispose objects before losing scope", Justification = "简单处理")]
        private void 批量审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchApproveForm BAF = new BatchApproveForm();
            try
            {
                BAF.ShowDialog();
            }
            finally
            {
                BAF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        [SuppressMessage("Microsoft.Design", "CA2000:Dispose objects before losing scope", Justification = "简单处理")]
        private void 批量记账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchPostingForm BPF = new BatchPostingForm();
            try
            {
                BPF.ShowDialog();
            }
            finally
            {
                BPF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        [SuppressMessage("Microsoft.Design", "CA2000:Dispose objects before losing scope", Justification = "简单处理")]
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm AF = new AboutForm();
            try
            {
                AF.ShowDialog();
            }
            finally
            {
                AF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 新建ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AccountBookForm ABF = new AccountBookForm();
            try
            {
                if (ABF.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    AccountBook AB = ABF.GetAccountBook();
                    // A duplicate name is rejected before anything is saved. The cursor is reset
                    // before the early return because the finally block only disposes the dialog.
                    if (accountBookTreeModel.IsAccountBookExistis(AB))
                    {
                        MessageBox.Show(strings.AccountBookNameExist, ABF.Text);
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // The book is persisted first, so the tree only ever gains books that were
                    // actually inserted.
                    AB.Insert();
                    TreePath TP = accountBookTreeView.GetPath(accountBookTreeView.Root);
                    accountBookTreeModel.AddAccountBook(TP, AB);
                    // The new node is assumed to be the root's last child. The count check keeps
                    // the index valid when the root has no children.
                    int count = accountBookTreeView.Root.Children.Count;
                    if (count > 0)
                    {
                        accountBookTreeView.SelectedNode = accountBookTreeView.Root.Children[count - 1];
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                ABF.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "布局异常暂时忽略")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Start instance")]
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With nothing selected, the command does nothing.
            if (accountBookTreeView.SelectedNode != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                BizObjNode BON = accountBookTreeView.SelectedNode.Tag as BizObjNode;
                AccountBook AB = BON.BizObj as AccountBook;
                // The book is deleted from storage before its node is removed from the tree.
                AccountBook.Delete(AB);
                TreePath TP = accountBookTreeView.GetPath(accountBookTreeView.Root);
                accountBookTreeModel.RemoveAccountBook(TP, BON);
                int count = accountBookTreeView.Root.Children.Count;
                // When books remain, selection moves to the first one. When none remain, this code
                // selects nothing.
                if (count > 0)
                {
                    accountBookTreeView.SelectedNode = accountBookTreeView.Root.Children[0];
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            OFD.Filter = "";
            if (OFD.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = OFD.FileName;
            }
        }

        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SFD.Filter = "";
            if (SFD.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = SFD.FileName;
            }
        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Print, preview and page setup all use the ledger control's PrintDocument. They
            // therefore act on the ledger currently shown, and page settings chosen here carry
            // over to printing.
            printDialog.Document = ledgerCNControl.PrintDocument;
            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                printDialog.Document.Print();
            }
        }

        private void 打印预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ledgerCNControl.PrintPreview(this);
        }

        private void 页面设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page setup writes into the same PrintDocument that Print sends, so its settings
            // apply to the next print.
            pageSetupDialog.Document = ledgerCNControl.PrintDocument;
            pageSetupDialog.ShowDialog(this);
        }

        private void 选项ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }

        private void 选项ToolStripMenuItem_Click_2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With CheckOnClick, Checked is already toggled when this runs, so the toolbar follows the
        /// new state.
        /// </summary>
        private void 工具条ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainToolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// This is wired to the user manager item in the Tools menu and has the same behaviour as
        /// the toolbar button.
        /// </summary>
        private void 选项UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            UserManagerForm UMF = new UserManagerForm();
            try
            {
                UMF.ShowDialog();
            }
            finally
            {
                UMF.Dispose();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This is wired to the system setting item in the Tools menu and opens a modal dialog.
        /// </summary>
        private void 选项NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SystemSettingForm SSF = new SystemSettingForm();
            SSF.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        private void 层叠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void 垂直平铺ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void CompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.company.example/");
        }

        private void ProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.company.example/");
        }

        private void SchoolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.company.example/");
        }

        /// <summary>
        /// This is wired to the About item in the Help menu.
        /// </summary>
        private void 关于i会计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            AboutForm AF = new AboutForm();
            try
            {
                AF.ShowDialog();
            }
            finally
            {
                AF.Dispose();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This is wired to the voucher drop-down button itself. Clicking the button face opens the
        /// plain voucher form modelessly, while the drop-down items open vouchers modally.
        /// </summary>
        private void 专家凭证ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            JournalEntryCNForm JECN = new JournalEntryCNForm();
            JECN.Show();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Any exception from creating or showing the voucher form is caught and dropped. The inner
        /// finally still disposes the form before the catch runs.
        /// </summary>
        private void 凭证ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                JournalEntryCNForm JECN = new JournalEntryCNForm();
                try
                {
                    JECN.ShowDialog();
                    Cursor.Current = Cursors.Default;
                }
                finally
                {
                    JECN.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        private void 专家凭证FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            JournalEntryCNExForm JECN = new JournalEntryCNExForm();
            try
            {
                JECN.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            finally
            {
                JECN.Dispose();
            }
        }

        /// <summary>
        /// This is wired to the period-end posting item. The dialog is modal and disposed
        /// afterwards.
        /// </summary>
        private void 转账结帐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PeriodEndPostingForm PEPF = new PeriodEndPostingForm();
            try
            {
                PEPF.ShowDialog();
            }
            finally
            {
                PEPF.Dispose();
            }
        }

        /// <summary>
        /// This follows the same flow as the balance report, but passes empty caption and
        /// description texts.
        /// </summary>
        private void AmountReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportParaForm RPF = new ReportParaForm("", "");
            try
            {
                if (RPF.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ReportForm RF = new ReportForm("", "", RPF.ReportDate);
                    RF.Show();
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                RPF.Dispose();
            }
        }

        /// <summary>
        /// This is the same flow as the amount report, with empty texts as well.
        /// </summary>
        private void YearReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportParaForm RPF = new ReportParaForm("", "");
            try
            {
                if (RPF.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ReportForm RF = new ReportForm("", "", RPF.ReportDate);
                    RF.Show();
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                RPF.Dispose();
            }
        }

        /// <summary>
        /// This is wired to the About toolbar button and matches the Help menu item.
        /// </summary>
        private void 关于AToolStripButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            AboutForm AF = new AboutForm();
            try
            {
                AF.ShowDialog();
            }
            finally
            {
                AF.Dispose();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Each tree selection rebuilds the ledger grid and its caption. A balance node has three
        /// cases, tested in this order: Month 0 shows the whole year as months 1 to 12, a valid
        /// monthly balance shows that single month, and anything else is shown as a single day. A
        /// book node only sets the caption and clears the grid. Other node types leave both the
        /// grid and the caption unchanged.
        /// </summary>
        private void AccountBookTreeView_SelectionChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (accountBookTreeView.SelectedNode != null)
            {
                BizObjNode BON = accountBookTreeView.SelectedNode.Tag as BizObjNode;
                if (BON.BizObj is AccumuBalance)
                {
                    AccumuBalance balance = BON.BizObj as AccumuBalance;
                    string period;
                    ledgerCNControl.AccountBook = balance.AccountBook;
                    // This test has to come before IsValidMonthlyBalance, so that a year node is
                    // never treated as a month or a day.
                    if (balance.Month == 0)
                    {
                        ledgerCNControl.DisplayReport(balance.Year, 1, 12);
                        // Each period label ends in a space. For month 3 of a year Y it reads "Y 3
                        // ", and for day 15 of that month it reads "Y 3 15 ".
                        period = balance.Year.ToString() + " ";
                    }
                    else if (balance.IsValidMonthlyBalance())
                    {
                        ledgerCNControl.DisplayReport(balance.Year, balance.Month);
                        period = balance.Year.ToString() + " " + balance.Month.ToString() + " ";
                    }
                    else
                    {
                        int day;
                        // Days is stored as text. When it does not parse, day stays 0, and the
                        // DateTime constructor below accepts only a day from 1 to the length of
                        // that month.
                        int.TryParse(balance.Days, out day);
                        DateTime date = new DateTime(balance.Year, balance.Month, day);
                        ledgerCNControl.DisplayReport(date);
                        period = balance.Year.ToString() + " " + balance.Month.ToString() + " " + balance.Days + " ";
                    }
                    // The caption is "ledger name, account code and name, period", each part
                    // separated by a single space.
                    ledgerPanel.Text = string.Format("{0} {1} {2}", balance.AccountBook.LedgerName, balance.Account.CodeAndName, period);
                }
                else if (BON.BizObj is AccountBook)
                {
                    AccountBook AB = BON.BizObj as AccountBook;
                    ledgerPanel.Text = string.Format("{0} {1}", AB.LedgerName, AB.Account.CodeAndName);
                    // The grid is cleared so that figures from a previously selected balance do
                    // not stay under this book's caption.
                    ledgerCNControl.ClearGrid();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void AccountBookContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delete is hidden first and then shown only for account book nodes. Balance nodes and
            // empty selections therefore never offer it.
            deleteAccountBookToolStripMenuItem.Visible = false;
            if (accountBookTreeView.SelectedNode != null)
            {
                BizObjNode BON = accountBookTreeView.SelectedNode.Tag as BizObjNode;
                deleteAccountBookToolStripMenuItem.Visible = BON.BizObj is AccountBook;
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the subtree at the selected node's path is refreshed.
            accountBookTreeModel.Refresh(accountBookTreeView.GetPath(accountBookTreeView.SelectedNode));
        }

        /// <summary>
        /// This is wired to the ledger item in the navigation pane and behaves the same as the
        /// toolbar button.
        /// </summary>
        private void 日记帐CToolStripButton_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LedgerCNForm LCNF = new LedgerCNForm();
            LCNF.Show();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The components container holds the tooltip, the image list and the tree's context menu.
        /// The controls themselves are disposed by the base class through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is resolved from the last-added control backwards, so the menu strip and tool
        /// strip, added last, take their edges before the status strip, navigation panel, splitter
        /// and ledger panel. Reordering the Controls.Add calls changes which control claims an edge
        /// first. The Windows menu is also set as MdiWindowListItem here, so every MDI child is
        /// listed under it automatically.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainLiteForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schoolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.accountToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.journalEntryToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.journalEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.journalEntryExToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.periodEndToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.periodEndPostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchApproveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchPostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.periodClosingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.balanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amountReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yearReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.userToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.systemSettingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.aboutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.statusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.navigationPanel = new ThirdParty.Windows.Forms.Panel();
            this.navigationXPanderPanelList = new ThirdParty.Windows.Forms.XPanderPanelList();
            this.accountBookXPanderPanel = new ThirdParty.Windows.Forms.XPanderPanel();
            this.accountBookTreeView = new Aga.Controls.Tree.TreeViewAdv();
            this.accountBookContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newAccountBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAccountBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionXPanderPanel = new ThirdParty.Windows.Forms.XPanderPanel();
            this.functionMozPane = new Pabo.MozBar.MozPane();
            this.accountMozItem = new Pabo.MozBar.MozItem();
            this.journalEntryMozItem = new Pabo.MozBar.MozItem();
            this.ledgerMozItem = new Pabo.MozBar.MozItem();
            this.navigationSplitter = new ThirdParty.Windows.Forms.Splitter();
            this.ledgerPanel = new ThirdParty.Windows.Forms.Panel();
            this.ledgerCNControl = new LedgerCNControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.reportXPanderPanel = new ThirdParty.Windows.Forms.XPanderPanel();
            this.reportXPanderPanelList = new ThirdParty.Windows.Forms.XPanderPanelList();
            this.reportListXPanderPanel = new ThirdParty.Windows.Forms.XPanderPanel();
            this.reportMozPane = new Pabo.MozBar.MozPane();
            this.reportMozItem = new Pabo.MozBar.MozItem();
            this.mainMenuStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.navigationPanel.SuspendLayout();
            this.navigationXPanderPanelList.SuspendLayout();
            this.accountBookXPanderPanel.SuspendLayout();
            this.accountBookContextMenuStrip.SuspendLayout();
            this.functionXPanderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.functionMozPane)).BeginInit();
            this.functionMozPane.SuspendLayout();
            this.ledgerPanel.SuspendLayout();
            this.reportXPanderPanel.SuspendLayout();
            this.reportXPanderPanelList.SuspendLayout();
            this.reportListXPanderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportMozPane)).BeginInit();
            this.reportMozPane.SuspendLayout();
            this.SuspendLayout();
            //
            // mainMenuStrip
            //
            resources.ApplyResources(this.mainMenuStrip, "yo");
            this.helpProvider.SetHelpKeyword(this.mainMenuStrip, resources.GetString("yo.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.mainMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("yo.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.mainMenuStrip, resources.GetString("yo.HelpString"));
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.MdiWindowListItem = this.windowsToolStripMenuItem;
            this.mainMenuStrip.Name = "yo";
            this.helpProvider.SetShowHelp(this.mainMenuStrip, ((bool)(resources.GetObject("yo.ShowHelp"))));
            this.toolTip.SetToolTip(this.mainMenuStrip, resources.GetString("yo.ToolTip"));
            //
            // fileToolStripMenuItem
            //
            resources.ApplyResources(this.fileToolStripMenuItem, "zb");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.fileToolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.fileToolStripSeparator2,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.pageSetupToolStripMenuItem,
            this.fileToolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "zb";
            //
            // newToolStripMenuItem
            //
            resources.ApplyResources(this.newToolStripMenuItem, "zc");
            this.newToolStripMenuItem.Name = "zc";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.现金日记帐ToolStripMenuItem_Click);
            //
            // openToolStripMenuItem
            //
            resources.ApplyResources(this.openToolStripMenuItem, "zd");
            this.openToolStripMenuItem.Name = "zd";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
            //
            // fileToolStripSeparator1
            //
            resources.ApplyResources(this.fileToolStripSeparator1, "yr");
            this.fileToolStripSeparator1.Name = "yr";
            //
            // saveToolStripMenuItem
            //
            resources.ApplyResources(this.saveToolStripMenuItem, "ze");
            this.saveToolStripMenuItem.Name = "ze";
            //
            // saveAsToolStripMenuItem
            //
            resources.ApplyResources(this.saveAsToolStripMenuItem, "zf");
            this.saveAsToolStripMenuItem.Name = "zf";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.另存为ToolStripMenuItem_Click);
            //
            // fileToolStripSeparator2
            //
            resources.ApplyResources(this.fileToolStripSeparator2, "ys");
            this.fileToolStripSeparator2.Name = "ys";
            //
            // printToolStripMenuItem
            //
            resources.ApplyResources(this.printToolStripMenuItem, "zg");
            this.printToolStripMenuItem.Name = "zg";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.打印ToolStripMenuItem_Click);
            //
            // printPreviewToolStripMenuItem
            //
            resources.ApplyResources(this.printPreviewToolStripMenuItem, "zh");
            this.printPreviewToolStripMenuItem.Name = "zh";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.打印预览ToolStripMenuItem_Click);
            //
            // pageSetupToolStripMenuItem
            //
            resources.ApplyResources(this.pageSetupToolStripMenuItem, "yv");
            this.pageSetupToolStripMenuItem.Name = "yv";
            this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.页面设置ToolStripMenuItem_Click);
            //
            // fileToolStripSeparator3
            //
            resources.ApplyResources(this.fileToolStripSeparator3, "yt");
            this.fileToolStripSeparator3.Name = "yt";
            //
            // exitToolStripMenuItem
            //
            resources.ApplyResources(this.exitToolStripMenuItem, "zi");
            this.exitToolStripMenuItem.Name = "zi";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            //
            // editToolStripMenuItem
            //
            resources.ApplyResources(this.editToolStripMenuItem, "zj");
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.editToolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.editToolStripSeparator2,
            this.selectAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "zj";
            //
            // undoToolStripMenuItem
            //
            resources.ApplyResources(this.undoToolStripMenuItem, "zk");
            this.undoToolStripMenuItem.Name = "zk";
            //
            // redoToolStripMenuItem
            //
            resources.ApplyResources(this.redoToolStripMenuItem, "zl");
            this.redoToolStripMenuItem.Name = "zl";
            //
            // editToolStripSeparator1
            //
            resources.ApplyResources(this.editToolStripSeparator1, "yu");
            this.editToolStripSeparator1.Name = "yu";
            //
            // cutToolStripMenuItem
            //
            resources.ApplyResources(this.cutToolStripMenuItem, "zm");
            this.cutToolStripMenuItem.Name = "zm";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.选项ToolStripMenuItem_Click);
            //
            // copyToolStripMenuItem
            //
            resources.ApplyResources(this.copyToolStripMenuItem, "zn");
            this.copyToolStripMenuItem.Name = "zn";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.选项ToolStripMenuItem_Click_1);
            //
            // pasteToolStripMenuItem
            //
            resources.ApplyResources(this.pasteToolStripMenuItem, "zo");
            this.pasteToolStripMenuItem.Name = "zo";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.选项ToolStripMenuItem_Click_2);
            //
            // editToolStripSeparator2
            //
            resources.ApplyResources(this.editToolStripSeparator2, "yw");
            this.editToolStripSeparator2.Name = "yw";
            //
            // selectAllToolStripMenuItem
            //
            resources.ApplyResources(this.selectAllToolStripMenuItem, "zp");
            this.selectAllToolStripMenuItem.Name = "zp";
            //
            // viewToolStripMenuItem
            //
            resources.ApplyResources(this.viewToolStripMenuItem, "zq");
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "zq";
            //
            // toolBarToolStripMenuItem
            //
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.toolBarToolStripMenuItem, "zr");
            this.toolBarToolStripMenuItem.Name = "zr";
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.工具条ToolStripMenuItem_Click);
            //
            // statusBarToolStripMenuItem
            //
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.statusBarToolStripMenuItem, "zs");
            this.statusBarToolStripMenuItem.Name = "zs";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.状态条ToolStripMenuItem_Click);
            //
            // toolsToolStripMenuItem
            //
            resources.ApplyResources(this.toolsToolStripMenuItem, "zt");
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManagerToolStripMenuItem,
            this.systemSettingToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "zt";
            //
            // userManagerToolStripMenuItem
            //
            resources.ApplyResources(this.userManagerToolStripMenuItem, "aar");
            this.userManagerToolStripMenuItem.Name = "aar";
            this.userManagerToolStripMenuItem.Click += new System.EventHandler(this.选项UToolStripMenuItem_Click);
            //
            // systemSettingToolStripMenuItem
            //
            resources.ApplyResources(this.systemSettingToolStripMenuItem, "abd");
            this.systemSettingToolStripMenuItem.Name = "abd";
            this.systemSettingToolStripMenuItem.Click += new System.EventHandler(this.选项NToolStripMenuItem_Click);
            //
            // windowsToolStripMenuItem
            //
            resources.ApplyResources(this.windowsToolStripMenuItem, "zu");
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newWindowToolStripMenuItem,
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem});
            this.windowsToolStripMenuItem.Name = "zu";
            //
            // newWindowToolStripMenuItem
            //
            resources.ApplyResources(this.newWindowToolStripMenuItem, "zv");
            this.newWindowToolStripMenuItem.Name = "zv";
            this.newWindowToolStripMenuItem.Click += new System.EventHandler(this.现金日记帐ToolStripMenuItem_Click);
            //
            // cascadeToolStripMenuItem
            //
            resources.ApplyResources(this.cascadeToolStripMenuItem, "zw");
            this.cascadeToolStripMenuItem.Name = "zw";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.层叠ToolStripMenuItem_Click);
            //
            // tileVerticalToolStripMenuItem
            //
            resources.ApplyResources(this.tileVerticalToolStripMenuItem, "zx");
            this.tileVerticalToolStripMenuItem.Name = "zx";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.垂直平铺ToolStripMenuItem_Click);
            //
            // tileHorizontalToolStripMenuItem
            //
            resources.ApplyResources(this.tileHorizontalToolStripMenuItem, "za");
            this.tileHorizontalToolStripMenuItem.Name = "za";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.水平平铺ToolStripMenuItem_Click);
            //
            // closeAllToolStripMenuItem
            //
            resources.ApplyResources(this.closeAllToolStripMenuItem, "zy");
            this.closeAllToolStripMenuItem.Name = "zy";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.全部关闭ToolStripMenuItem_Click);
            //
            // arrangeIconsToolStripMenuItem
            //
            resources.ApplyResources(this.arrangeIconsToolStripMenuItem, "zz");
            this.arrangeIconsToolStripMenuItem.Name = "zz";
            this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.图标排列ToolStripMenuItem_Click);
            //
            // helpToolStripMenuItem
            //
            resources.ApplyResources(this.helpToolStripMenuItem, "aaa");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.companyToolStripMenuItem,
            this.productToolStripMenuItem,
            this.schoolToolStripMenuItem,
            this.helpToolStripSeparator,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "aaa";
            //
            // companyToolStripMenuItem
            //
            resources.ApplyResources(this.companyToolStripMenuItem, "aab");
            this.companyToolStripMenuItem.Name = "aab";
            this.companyToolStripMenuItem.Click += new System.EventHandler(this.CompanyToolStripMenuItem_Click);
            //
            // productToolStripMenuItem
            //
            resources.ApplyResources(this.productToolStripMenuItem, "aac");
            this.productToolStripMenuItem.Name = "aac";
            this.productToolStripMenuItem.Click += new System.EventHandler(this.ProductToolStripMenuItem_Click);
            //
            // schoolToolStripMenuItem
            //
            resources.ApplyResources(this.schoolToolStripMenuItem, "aad");
            this.schoolToolStripMenuItem.Name = "aad";
            this.schoolToolStripMenuItem.Click += new System.EventHandler(this.SchoolToolStripMenuItem_Click);
            //
            // helpToolStripSeparator
            //
            resources.ApplyResources(this.helpToolStripSeparator, "yx");
            this.helpToolStripSeparator.Name = "yx";
            //
            // aboutToolStripMenuItem
            //
            resources.ApplyResources(this.aboutToolStripMenuItem, "yz");
            this.aboutToolStripMenuItem.Name = "yz";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.关于i会计ToolStripMenuItem_Click);
            //
            // mainToolStrip
            //
            resources.ApplyResources(this.mainToolStrip, "yp");
            this.helpProvider.SetHelpKeyword(this.mainToolStrip, resources.GetString("yp.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.mainToolStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("yp.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.mainToolStrip, resources.GetString("yp.HelpString"));
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountToolStripButton,
            this.journalEntryToolStripDropDownButton,
            this.ledgerToolStripButton,
            this.periodEndToolStripDropDownButton,
            this.reportToolStripDropDownButton,
            this.toolStripSeparator,
            this.userToolStripButton,
            this.systemSettingToolStripButton,
            this.aboutToolStripButton});
            this.mainToolStrip.Name = "yp";
            this.helpProvider.SetShowHelp(this.mainToolStrip, ((bool)(resources.GetObject("yp.ShowHelp"))));
            this.toolTip.SetToolTip(this.mainToolStrip, resources.GetString("yp.ToolTip"));
            //
            // accountToolStripButton
            //
            resources.ApplyResources(this.accountToolStripButton, "aaf");
            this.accountToolStripButton.Image = global::selroRel.Properties.Resources.Account;
            this.accountToolStripButton.Name = "aaf";
            this.accountToolStripButton.Click += new System.EventHandler(this.科目AToolStripButton_Click);
            //
            // journalEntryToolStripDropDownButton
            //
            resources.ApplyResources(this.journalEntryToolStripDropDownButton, "abi");
            this.journalEntryToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.journalEntryToolStripMenuItem,
            this.journalEntryExToolStripMenuItem});
            this.journalEntryToolStripDropDownButton.Image = global::selroRel.Properties.Resources.Account;
            this.journalEntryToolStripDropDownButton.Name = "abi";
            this.journalEntryToolStripDropDownButton.Click += new System.EventHandler(this.专家凭证ToolStripMenuItem_Click);
            //
            // journalEntryToolStripMenuItem
            //
            resources.ApplyResources(this.journalEntryToolStripMenuItem, "abj");
            this.journalEntryToolStripMenuItem.Name = "abj";
            this.journalEntryToolStripMenuItem.Click += new System.EventHandler(this.凭证ToolStripMenuItem_Click);
            //
            // journalEntryExToolStripMenuItem
            //
            resources.ApplyResources(this.journalEntryExToolStripMenuItem, "abk");
            this.journalEntryExToolStripMenuItem.Name = "abk";
            this.journalEntryExToolStripMenuItem.Click += new System.EventHandler(this.专家凭证FToolStripMenuItem_Click);
            //
            // ledgerToolStripButton
            //
            resources.ApplyResources(this.ledgerToolStripButton, "aaq");
            this.ledgerToolStripButton.Image = global::selroRel.Properties.Resources.Account;
            this.ledgerToolStripButton.Name = "aaq";
            this.ledgerToolStripButton.Click += new System.EventHandler(this.日记帐CToolStripButton_Click);
            //
            // periodEndToolStripDropDownButton
            //
            resources.ApplyResources(this.periodEndToolStripDropDownButton, "abl");
            this.periodEndToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.periodEndPostingToolStripMenuItem,
            this.batchApproveToolStripMenuItem,
            this.batchPostingToolStripMenuItem,
            this.periodClosingToolStripMenuItem});
            this.periodEndToolStripDropDownButton.Image = global::selroRel.Properties.Resources.Account;
            this.periodEndToolStripDropDownButton.Name = "abl";
            //
            // periodEndPostingToolStripMenuItem
            //
            resources.ApplyResources(this.periodEndPostingToolStripMenuItem, "abm");
            this.periodEndPostingToolStripMenuItem.Name = "abm";
            this.periodEndPostingToolStripMenuItem.Click += new System.EventHandler(this.转账结帐ToolStripMenuItem_Click);
            //
            // batchApproveToolStripMenuItem
            //
            resources.ApplyResources(this.batchApproveToolStripMenuItem, "abo");
            this.batchApproveToolStripMenuItem.Name = "abo";
            this.batchApproveToolStripMenuItem.Click += new System.EventHandler(this.批量审核ToolStripMenuItem_Click);
            //
            // batchPostingToolStripMenuItem
            //
            resources.ApplyResources(this.batchPostingToolStripMenuItem, "abp");
            this.batchPostingToolStripMenuItem.Name = "abp";
            this.batchPostingToolStripMenuItem.Click += new System.EventHandler(this.批量记账ToolStripMenuItem_Click);
            //
            // periodClosingToolStripMenuItem
            //
            resources.ApplyResources(this.periodClosingToolStripMenuItem, "abn");
            this.periodClosingToolStripMenuItem.Name = "abn";
            this.periodClosingToolStripMenuItem.Click += new System.EventHandler(this.结账ToolStripMenuItem_Click);
            //
            // reportToolStripDropDownButton
            //
            resources.ApplyResources(this.reportToolStripDropDownButton, "abe");
            this.reportToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.balanceToolStripMenuItem,
            this.amountReportToolStripMenuItem,
            this.yearReportToolStripMenuItem});
            this.reportToolStripDropDownButton.Image = global::selroRel.Properties.Resources.Account;
            this.reportToolStripDropDownButton.Name = "abe";
            //
            // balanceToolStripMenuItem
            //
            resources.ApplyResources(this.balanceToolStripMenuItem, "abf");
            this.balanceToolStripMenuItem.Name = "abf";
            this.balanceToolStripMenuItem.Click += new System.EventHandler(this.余额表ToolStripMenuItem_Click_1);
            //
            // amountReportToolStripMenuItem
            //
            resources.ApplyResources(this.amountReportToolStripMenuItem, "abg");
            this.amountReportToolStripMenuItem.Name = "abg";
            this.amountReportToolStripMenuItem.Click += new System.EventHandler(this.AmountReportToolStripMenuItem_Click);
            //
            // yearReportToolStripMenuItem
            //
            resources.ApplyResources(this.yearReportToolStripMenuItem, "abh");
            this.yearReportToolStripMenuItem.Name = "abh";
            this.yearReportToolStripMenuItem.Click += new System.EventHandler(this.YearReportToolStripMenuItem_Click);
            //
            // toolStripSeparator
            //
            resources.ApplyResources(this.toolStripSeparator, "aam");
            this.toolStripSeparator.Name = "aam";
            //
            // userToolStripButton
            //
            resources.ApplyResources(this.userToolStripButton, "aas");
            this.userToolStripButton.Image = global::selroRel.Properties.Resources.Account;
            this.userToolStripButton.Name = "aas";
            this.userToolStripButton.Click += new System.EventHandler(this.用户UToolStripButton_Click);
            //
            // systemSettingToolStripButton
            //
            resources.ApplyResources(this.systemSettingToolStripButton, "aat");
            this.systemSettingToolStripButton.Image = global::selroRel.Properties.Resources.Account;
            this.systemSettingToolStripButton.Name = "aat";
            this.systemSettingToolStripButton.Click += new System.EventHandler(this.系统设置ToolStripButton_Click_1);
            //
            // aboutToolStripButton
            //
            resources.ApplyResources(this.aboutToolStripButton, "aav");
            this.aboutToolStripButton.Image = global::selroRel.Properties.Resources.Account;
            this.aboutToolStripButton.Name = "aav";
            this.aboutToolStripButton.Click += new System.EventHandler(this.关于AToolStripButton_Click);
            //
            // mainStatusStrip
            //
            resources.ApplyResources(this.mainStatusStrip, "yq");
            this.helpProvider.SetHelpKeyword(this.mainStatusStrip, resources.GetString("yq.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.mainStatusStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("yq.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.mainStatusStrip, resources.GetString("yq.HelpString"));
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripStatusLabel});
            this.mainStatusStrip.Name = "yq";
            this.helpProvider.SetShowHelp(this.mainStatusStrip, ((bool)(resources.GetObject("yq.ShowHelp"))));
            this.toolTip.SetToolTip(this.mainStatusStrip, resources.GetString("yq.ToolTip"));
            //
            // statusToolStripStatusLabel
            //
            resources.ApplyResources(this.statusToolStripStatusLabel, "yy");
            this.statusToolStripStatusLabel.Name = "yy";
            //
            // navigationPanel
            //
            resources.ApplyResources(this.navigationPanel, "aag");
            this.navigationPanel.AssociatedSplitter = null;
            this.navigationPanel.BackColor = System.Drawing.Color.Transparent;
            this.navigationPanel.CaptionFont = new System.Drawing.Font(resources.GetString("aag.CaptionFont.FontFamily"), 11.75F, System.Drawing.FontStyle.Bold);
            this.navigationPanel.CaptionHeight = 27;
            this.navigationPanel.Controls.Add(this.navigationXPanderPanelList);
            this.navigationPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.navigationPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.navigationPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.navigationPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.navigationPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.navigationPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.navigationPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.navigationPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.navigationPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.navigationPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.navigationPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.navigationPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.navigationPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.navigationPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider.SetHelpKeyword(this.navigationPanel, resources.GetString("aag.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.navigationPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aag.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.navigationPanel, resources.GetString("aag.HelpString"));
            this.navigationPanel.Image = null;
            this.navigationPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.navigationPanel.MinimumSize = new System.Drawing.Size(27, 27);
            this.navigationPanel.Name = "aag";
            this.navigationPanel.PanelStyle = ThirdParty.Windows.Forms.PanelStyle.Default;
            this.navigationPanel.ShowExpandIcon = true;
            this.helpProvider.SetShowHelp(this.navigationPanel, ((bool)(resources.GetObject("aag.ShowHelp"))));
            this.navigationPanel.ShowTransparentBackground = false;
            this.toolTip.SetToolTip(this.navigationPanel, resources.GetString("aag.ToolTip"));
            this.navigationPanel.ToolTipTextCloseIcon = null;
            this.navigationPanel.ToolTipTextExpandIconPanelCollapsed = resources.GetString("aag.ToolTipTextExpandIconPanelCollapsed");
            this.navigationPanel.ToolTipTextExpandIconPanelExpanded = resources.GetString("aag.ToolTipTextExpandIconPanelExpanded");
            //
            // navigationXPanderPanelList
            //
            resources.ApplyResources(this.navigationXPanderPanelList, "aah");
            this.navigationXPanderPanelList.CaptionStyle = ThirdParty.Windows.Forms.CaptionStyle.Normal;
            this.navigationXPanderPanelList.Controls.Add(this.accountBookXPanderPanel);
            this.navigationXPanderPanelList.Controls.Add(this.functionXPanderPanel);
            this.navigationXPanderPanelList.Controls.Add(this.reportXPanderPanel);
            this.navigationXPanderPanelList.GradientBackground = System.Drawing.Color.Empty;
            this.helpProvider.SetHelpKeyword(this.navigationXPanderPanelList, resources.GetString("aah.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.navigationXPanderPanelList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aah.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.navigationXPanderPanelList, resources.GetString("aah.HelpString"));
            this.navigationXPanderPanelList.Name = "aah";
            this.navigationXPanderPanelList.PanelColors = null;
            this.helpProvider.SetShowHelp(this.navigationXPanderPanelList, ((bool)(resources.GetObject("aah.ShowHelp"))));
            this.toolTip.SetToolTip(this.navigationXPanderPanelList, resources.GetString("aah.ToolTip"));
            //
            // accountBookXPanderPanel
            //
            this.accountBookXPanderPanel.CaptionFont = new System.Drawing.Font(resources.GetString("aaj.CaptionFont.FontFamily"), 8F, System.Drawing.FontStyle.Bold);
            this.accountBookXPanderPanel.Controls.Add(this.accountBookTreeView);
            this.accountBookXPanderPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.accountBookXPanderPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.accountBookXPanderPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.accountBookXPanderPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.accountBookXPanderPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.accountBookXPanderPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.accountBookXPanderPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.accountBookXPanderPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.accountBookXPanderPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.accountBookXPanderPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.accountBookXPanderPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.accountBookXPanderPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.accountBookXPanderPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.accountBookXPanderPanel.Expand = true;
            resources.ApplyResources(this.accountBookXPanderPanel, "aaj");
            this.accountBookXPanderPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider.SetHelpKeyword(this.accountBookXPanderPanel, resources.GetString("aaj.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.accountBookXPanderPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aaj.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.accountBookXPanderPanel, resources.GetString("aaj.HelpString"));
            this.accountBookXPanderPanel.Image = global::selroRel.Properties.Resources.Account1;
            this.accountBookXPanderPanel.Name = "aaj";
            this.accountBookXPanderPanel.PanelStyle = ThirdParty.Windows.Forms.PanelStyle.Default;
            this.helpProvider.SetShowHelp(this.accountBookXPanderPanel, ((bool)(resources.GetObject("aaj.ShowHelp"))));
            this.toolTip.SetToolTip(this.accountBookXPanderPanel, resources.GetString("aaj.ToolTip"));
            this.accountBookXPanderPanel.ToolTipTextCloseIcon = null;
            this.accountBookXPanderPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.accountBookXPanderPanel.ToolTipTextExpandIconPanelExpanded = null;
            //
            // accountBookTreeView
            //
            resources.ApplyResources(this.accountBookTreeView, "aaw");
            this.accountBookTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.accountBookTreeView.ContextMenuStrip = this.accountBookContextMenuStrip;
            this.accountBookTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.accountBookTreeView.DefaultToolTipProvider = null;
            this.accountBookTreeView.DragDropMarkColor = System.Drawing.Color.Black;
            this.helpProvider.SetHelpKeyword(this.accountBookTreeView, resources.GetString("aaw.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.accountBookTreeView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aaw.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.accountBookTreeView, resources.GetString("aaw.HelpString"));
            this.accountBookTreeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.accountBookTreeView.Model = null;
            this.accountBookTreeView.Name = "aaw";
            this.accountBookTreeView.SelectedNode = null;
            this.helpProvider.SetShowHelp(this.accountBookTreeView, ((bool)(resources.GetObject("aaw.ShowHelp"))));
            this.toolTip.SetToolTip(this.accountBookTreeView, resources.GetString("aaw.ToolTip"));
            this.accountBookTreeView.SelectionChanged += new System.EventHandler(this.AccountBookTreeView_SelectionChanged);
            //
            // accountBookContextMenuStrip
            //
            resources.ApplyResources(this.accountBookContextMenuStrip, "aaz");
            this.helpProvider.SetHelpKeyword(this.accountBookContextMenuStrip, resources.GetString("aaz.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.accountBookContextMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aaz.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.accountBookContextMenuStrip, resources.GetString("aaz.HelpString"));
            this.accountBookContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.newAccountBookToolStripMenuItem,
            this.deleteAccountBookToolStripMenuItem});
            this.accountBookContextMenuStrip.Name = "aaz";
            this.helpProvider.SetShowHelp(this.accountBookContextMenuStrip, ((bool)(resources.GetObject("aaz.ShowHelp"))));
            this.toolTip.SetToolTip(this.accountBookContextMenuStrip, resources.GetString("aaz.ToolTip"));
            this.accountBookContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.AccountBookContextMenuStrip_Opening);
            //
            // refreshToolStripMenuItem
            //
            resources.ApplyResources(this.refreshToolStripMenuItem, "aba");
            this.refreshToolStripMenuItem.Name = "aba";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            //
            // newAccountBookToolStripMenuItem
            //
            resources.ApplyResources(this.newAccountBookToolStripMenuItem, "abq");
            this.newAccountBookToolStripMenuItem.Name = "abq";
            this.newAccountBookToolStripMenuItem.Click += new System.EventHandler(this.新建ToolStripMenuItem_Click);
            //
            // deleteAccountBookToolStripMenuItem
            //
            resources.ApplyResources(this.deleteAccountBookToolStripMenuItem, "abr");
            this.deleteAccountBookToolStripMenuItem.Name = "abr";
            this.deleteAccountBookToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            //
            // functionXPanderPanel
            //
            this.functionXPanderPanel.CaptionFont = new System.Drawing.Font(resources.GetString("aai.CaptionFont.FontFamily"), 8F, System.Drawing.FontStyle.Bold);
            this.functionXPanderPanel.Controls.Add(this.functionMozPane);
            this.functionXPanderPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.functionXPanderPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.functionXPanderPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.functionXPanderPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.functionXPanderPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.functionXPanderPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.functionXPanderPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.functionXPanderPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.functionXPanderPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.functionXPanderPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.functionXPanderPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.functionXPanderPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.functionXPanderPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.functionXPanderPanel, "aai");
            this.functionXPanderPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider.SetHelpKeyword(this.functionXPanderPanel, resources.GetString("aai.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.functionXPanderPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aai.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.functionXPanderPanel, resources.GetString("aai.HelpString"));
            this.functionXPanderPanel.Image = global::selroRel.Properties.Resources.Account1;
            this.functionXPanderPanel.Name = "aai";
            this.functionXPanderPanel.PanelStyle = ThirdParty.Windows.Forms.PanelStyle.Default;
            this.helpProvider.SetShowHelp(this.functionXPanderPanel, ((bool)(resources.GetObject("aai.ShowHelp"))));
            this.toolTip.SetToolTip(this.functionXPanderPanel, resources.GetString("aai.ToolTip"));
            this.functionXPanderPanel.ToolTipTextCloseIcon = null;
            this.functionXPanderPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.functionXPanderPanel.ToolTipTextExpandIconPanelExpanded = null;
            //
            // functionMozPane
            //
            resources.ApplyResources(this.functionMozPane, "aan");
            this.functionMozPane.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.functionMozPane, resources.GetString("aan.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.functionMozPane, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aan.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.functionMozPane, resources.GetString("aan.HelpString"));
            this.functionMozPane.ImageList = null;
            this.functionMozPane.ItemColors.Background = System.Drawing.Color.Transparent;
            this.functionMozPane.Items.AddRange(new Pabo.MozBar.MozItem[] {
            this.accountMozItem,
            this.journalEntryMozItem,
            this.ledgerMozItem});
            this.functionMozPane.Name = "aan";
            this.helpProvider.SetShowHelp(this.functionMozPane, ((bool)(resources.GetObject("aan.ShowHelp"))));
            this.toolTip.SetToolTip(this.functionMozPane, resources.GetString("aan.ToolTip"));
            //
            // accountMozItem
            //
            resources.ApplyResources(this.accountMozItem, "aao");
            this.helpProvider.SetHelpKeyword(this.accountMozItem, resources.GetString("aao.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.accountMozItem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aao.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.accountMozItem, resources.GetString("aao.HelpString"));
            this.accountMozItem.Images.Focus = -1;
            this.accountMozItem.Images.FocusImage = null;
            this.accountMozItem.Images.Normal = -1;
            this.accountMozItem.Images.NormalImage = null;
            this.accountMozItem.Images.Selected = -1;
            this.accountMozItem.Images.SelectedImage = null;
            this.accountMozItem.Name = "aao";
            this.helpProvider.SetShowHelp(this.accountMozItem, ((bool)(resources.GetObject("aao.ShowHelp"))));
            this.toolTip.SetToolTip(this.accountMozItem, resources.GetString("aao.ToolTip"));
            this.accountMozItem.Click += new System.EventHandler(this.科目ToolStripMenuItem_Click);
            //
            // journalEntryMozItem
            //
            resources.ApplyResources(this.journalEntryMozItem, "aap");
            this.helpProvider.SetHelpKeyword(this.journalEntryMozItem, resources.GetString("aap.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.journalEntryMozItem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aap.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.journalEntryMozItem, resources.GetString("aap.HelpString"));
            this.journalEntryMozItem.Images.Focus = -1;
            this.journalEntryMozItem.Images.FocusImage = null;
            this.journalEntryMozItem.Images.Normal = -1;
            this.journalEntryMozItem.Images.NormalImage = null;
            this.journalEntryMozItem.Images.Selected = -1;
            this.journalEntryMozItem.Images.SelectedImage = null;
            this.journalEntryMozItem.Name = "aap";
            this.helpProvider.SetShowHelp(this.journalEntryMozItem, ((bool)(resources.GetObject("aap.ShowHelp"))));
            this.toolTip.SetToolTip(this.journalEntryMozItem, resources.GetString("aap.ToolTip"));
            this.journalEntryMozItem.Click += new System.EventHandler(this.现金日记帐ToolStripMenuItem_Click_1);
            //
            // ledgerMozItem
            //
            resources.ApplyResources(this.ledgerMozItem, "aau");
            this.helpProvider.SetHelpKeyword(this.ledgerMozItem, resources.GetString("aau.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.ledgerMozItem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aau.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.ledgerMozItem, resources.GetString("aau.HelpString"));
            this.ledgerMozItem.Images.Focus = -1;
            this.ledgerMozItem.Images.FocusImage = null;
            this.ledgerMozItem.Images.Normal = -1;
            this.ledgerMozItem.Images.NormalImage = null;
            this.ledgerMozItem.Images.Selected = -1;
            this.ledgerMozItem.Images.SelectedImage = null;
            this.ledgerMozItem.Name = "aau";
            this.helpProvider.SetShowHelp(this.ledgerMozItem, ((bool)(resources.GetObject("aau.ShowHelp"))));
            this.toolTip.SetToolTip(this.ledgerMozItem, resources.GetString("aau.ToolTip"));
            this.ledgerMozItem.Click += new System.EventHandler(this.日记帐CToolStripButton_Click_1);
            //
            // navigationSplitter
            //
            resources.ApplyResources(this.navigationSplitter, "aak");
            this.navigationSplitter.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.navigationSplitter, resources.GetString("aak.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.navigationSplitter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aak.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.navigationSplitter, resources.GetString("aak.HelpString"));
            this.navigationSplitter.Name = "aak";
            this.helpProvider.SetShowHelp(this.navigationSplitter, ((bool)(resources.GetObject("aak.ShowHelp"))));
            this.navigationSplitter.TabStop = false;
            this.toolTip.SetToolTip(this.navigationSplitter, resources.GetString("aak.ToolTip"));
            //
            // ledgerPanel
            //
            resources.ApplyResources(this.ledgerPanel, "aax");
            this.ledgerPanel.AssociatedSplitter = null;
            this.ledgerPanel.BackColor = System.Drawing.Color.Transparent;
            this.ledgerPanel.CaptionFont = new System.Drawing.Font(resources.GetString("aax.CaptionFont.FontFamily"), 11.75F, System.Drawing.FontStyle.Bold);
            this.ledgerPanel.CaptionHeight = 27;
            this.ledgerPanel.Controls.Add(this.ledgerCNControl);
            this.ledgerPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.ledgerPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.ledgerPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.ledgerPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ledgerPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.ledgerPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ledgerPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.ledgerPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.ledgerPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.ledgerPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.ledgerPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.ledgerPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ledgerPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.ledgerPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider.SetHelpKeyword(this.ledgerPanel, resources.GetString("aax.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.ledgerPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aax.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.ledgerPanel, resources.GetString("aax.HelpString"));
            this.ledgerPanel.Image = null;
            this.ledgerPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ledgerPanel.MinimumSize = new System.Drawing.Size(27, 27);
            this.ledgerPanel.Name = "aax";
            this.ledgerPanel.PanelStyle = ThirdParty.Windows.Forms.PanelStyle.Default;
            this.ledgerPanel.ShowCloseIcon = true;
            this.ledgerPanel.ShowExpandIcon = true;
            this.helpProvider.SetShowHelp(this.ledgerPanel, ((bool)(resources.GetObject("aax.ShowHelp"))));
            this.ledgerPanel.ShowTransparentBackground = false;
            this.toolTip.SetToolTip(this.ledgerPanel, resources.GetString("aax.ToolTip"));
            this.ledgerPanel.ToolTipTextCloseIcon = null;
            this.ledgerPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.ledgerPanel.ToolTipTextExpandIconPanelExpanded = null;
            //
            // ledgerCNControl
            //
            resources.ApplyResources(this.ledgerCNControl, "aay");
            this.ledgerCNControl.AccountBook = null;
            this.helpProvider.SetHelpKeyword(this.ledgerCNControl, resources.GetString("aay.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.ledgerCNControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("aay.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.ledgerCNControl, resources.GetString("aay.HelpString"));
            this.ledgerCNControl.Name = "aay";
            this.helpProvider.SetShowHelp(this.ledgerCNControl, ((bool)(resources.GetObject("aay.ShowHelp"))));
            this.toolTip.SetToolTip(this.ledgerCNControl, resources.GetString("aay.ToolTip"));
            //
            // imageList
            //
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("aal.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            //
            // helpProvider
            //
            resources.ApplyResources(this.helpProvider, "abs");
            //
            // reportXPanderPanel
            //
            this.reportXPanderPanel.CaptionFont = new System.Drawing.Font(resources.GetString("abt.CaptionFont.FontFamily"), 8F, System.Drawing.FontStyle.Bold);
            this.reportXPanderPanel.Controls.Add(this.reportXPanderPanelList);
            this.reportXPanderPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.reportXPanderPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.reportXPanderPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.reportXPanderPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.reportXPanderPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.reportXPanderPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.reportXPanderPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.reportXPanderPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.reportXPanderPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.reportXPanderPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.reportXPanderPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.reportXPanderPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.reportXPanderPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.reportXPanderPanel, "abt");
            this.reportXPanderPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider.SetHelpKeyword(this.reportXPanderPanel, resources.GetString("abt.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.reportXPanderPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("abt.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.reportXPanderPanel, resources.GetString("abt.HelpString"));
            this.reportXPanderPanel.Image = global::selroRel.Properties.Resources.DataSet;
            this.reportXPanderPanel.Name = "abt";
            this.reportXPanderPanel.PanelStyle = ThirdParty.Windows.Forms.PanelStyle.Default;
            this.helpProvider.SetShowHelp(this.reportXPanderPanel, ((bool)(resources.GetObject("abt.ShowHelp"))));
            this.toolTip.SetToolTip(this.reportXPanderPanel, resources.GetString("abt.ToolTip"));
            this.reportXPanderPanel.ToolTipTextCloseIcon = null;
            this.reportXPanderPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.reportXPanderPanel.ToolTipTextExpandIconPanelExpanded = null;
            //
            // reportXPanderPanelList
            //
            resources.ApplyResources(this.reportXPanderPanelList, "abu");
            this.reportXPanderPanelList.CaptionHeight = 18;
            this.reportXPanderPanelList.CaptionStyle = ThirdParty.Windows.Forms.CaptionStyle.Flat;
            this.reportXPanderPanelList.Controls.Add(this.reportListXPanderPanel);
            this.reportXPanderPanelList.GradientBackground = System.Drawing.Color.Empty;
            this.helpProvider.SetHelpKeyword(this.reportXPanderPanelList, resources.GetString("abu.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.reportXPanderPanelList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("abu.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.reportXPanderPanelList, resources.GetString("abu.HelpString"));
            this.reportXPanderPanelList.Name = "abu";
            this.reportXPanderPanelList.PanelColors = null;
            this.reportXPanderPanelList.ShowExpandIcon = true;
            this.helpProvider.SetShowHelp(this.reportXPanderPanelList, ((bool)(resources.GetObject("abu.ShowHelp"))));
            this.toolTip.SetToolTip(this.reportXPanderPanelList, resources.GetString("abu.ToolTip"));
            //
            // reportListXPanderPanel
            //
            this.reportListXPanderPanel.CaptionFont = new System.Drawing.Font(resources.GetString("abv.CaptionFont.FontFamily"), 8F, System.Drawing.FontStyle.Bold);
            this.reportListXPanderPanel.CaptionHeight = 18;
            this.reportListXPanderPanel.Controls.Add(this.reportMozPane);
            this.reportListXPanderPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.reportListXPanderPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.reportListXPanderPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.reportListXPanderPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.reportListXPanderPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.reportListXPanderPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.reportListXPanderPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.reportListXPanderPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.reportListXPanderPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.reportListXPanderPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.reportListXPanderPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.reportListXPanderPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.reportListXPanderPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.reportListXPanderPanel.Expand = true;
            resources.ApplyResources(this.reportListXPanderPanel, "abv");
            this.reportListXPanderPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider.SetHelpKeyword(this.reportListXPanderPanel, resources.GetString("abv.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.reportListXPanderPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("abv.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.reportListXPanderPanel, resources.GetString("abv.HelpString"));
            this.reportListXPanderPanel.Image = null;
            this.reportListXPanderPanel.Name = "abv";
            this.reportListXPanderPanel.PanelStyle = ThirdParty.Windows.Forms.PanelStyle.Default;
            this.helpProvider.SetShowHelp(this.reportListXPanderPanel, ((bool)(resources.GetObject("abv.ShowHelp"))));
            this.toolTip.SetToolTip(this.reportListXPanderPanel, resources.GetString("abv.ToolTip"));
            this.reportListXPanderPanel.ToolTipTextCloseIcon = null;
            this.reportListXPanderPanel.ToolTipTextExpandIconPanelCollapsed = resources.GetString("abv.ToolTipTextExpandIconPanelCollapsed");
            this.reportListXPanderPanel.ToolTipTextExpandIconPanelExpanded = resources.GetString("abv.ToolTipTextExpandIconPanelExpanded");
            //
            // reportMozPane
            //
            resources.ApplyResources(this.reportMozPane, "abw");
            this.reportMozPane.BackColor = System.Drawing.Color.Transparent;
            this.reportMozPane.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(228)))));
            this.helpProvider.SetHelpKeyword(this.reportMozPane, resources.GetString("abw.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.reportMozPane, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("abw.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.reportMozPane, resources.GetString("abw.HelpString"));
            this.reportMozPane.ImageList = null;
            this.reportMozPane.ItemColors.Background = System.Drawing.Color.Transparent;
            this.reportMozPane.Items.AddRange(new Pabo.MozBar.MozItem[] {
            this.reportMozItem});
            this.reportMozPane.Name = "abw";
            this.helpProvider.SetShowHelp(this.reportMozPane, ((bool)(resources.GetObject("abw.ShowHelp"))));
            this.toolTip.SetToolTip(this.reportMozPane, resources.GetString("abw.ToolTip"));
            //
            // reportMozItem
            //
            resources.ApplyResources(this.reportMozItem, "abx");
            this.helpProvider.SetHelpKeyword(this.reportMozItem, resources.GetString("abx.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.reportMozItem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("abx.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.reportMozItem, resources.GetString("abx.HelpString"));
            this.reportMozItem.Images.Focus = -1;
            this.reportMozItem.Images.FocusImage = null;
            this.reportMozItem.Images.Normal = -1;
            this.reportMozItem.Images.NormalImage = null;
            this.reportMozItem.Images.Selected = -1;
            this.reportMozItem.Images.SelectedImage = null;
            this.reportMozItem.Name = "abx";
            this.helpProvider.SetShowHelp(this.reportMozItem, ((bool)(resources.GetObject("abx.ShowHelp"))));
            this.toolTip.SetToolTip(this.reportMozItem, resources.GetString("abx.ToolTip"));
            //
            // MainLiteForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ledgerPanel);
            this.Controls.Add(this.navigationSplitter);
            this.Controls.Add(this.navigationPanel);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainLiteForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.navigationPanel.ResumeLayout(false);
            this.navigationXPanderPanelList.ResumeLayout(false);
            this.accountBookXPanderPanel.ResumeLayout(false);
            this.accountBookContextMenuStrip.ResumeLayout(false);
            this.functionXPanderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.functionMozPane)).EndInit();
            this.functionMozPane.ResumeLayout(false);
            this.ledgerPanel.ResumeLayout(false);
            this.reportXPanderPanel.ResumeLayout(false);
            this.reportXPanderPanelList.ResumeLayout(false);
            this.reportListXPanderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportMozPane)).EndInit();
            this.reportMozPane.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
