/*
 * Shows the chart of accounts in a TreeViewAdv and the selected account's fields beside it. On
 * load, the accounts from DefaultDB.Record<Account>.Fetch are wrapped in an AccountObjTreeModel.
 * Each tree selection then replaces the contents of a binding source that feeds the detail
 * controls. The context menu adds or removes accounts through that same model, so the tree changes
 * without a reload. Two buttons write the stored accounts to an XML file under config and check
 * that the file can be read back.
 */
namespace selroRel
{
    using Aga.Controls.Tree;
    using Aga.Controls.Tree.NodeControls;
    using selroRel.BLL;
    using selroRel.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Transactions;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the chart of accounts as a tree, with the selected account's fields bound beside it.
    /// </summary>
    public class AccountForm : Form
    {
        /// <summary>
        /// Built once in AccountForm_Load. The menu handlers then call AddChild and DeleteChild on
        /// it, so the visible tree tracks inserts and deletes without fetching again.
        /// </summary>
        private AccountObjTreeModel accObjTreeModel;
        private IContainer components;
        private TreeViewAdv coaTree;
        private ContextMenuStrip coaTreeContextMenu;
        private ToolStripMenuItem createNewAccountMenu;
        private Label descriptionLabel;
        private TextBox codeTxb;
        private TextBox nameTxb;
        private Label levelLabel;
        private TextBox levelTxb;
        private Label nameLabel;
        /// <summary>
        /// Holds at most one Account, the current selection. Every bound text box, check box and
        /// combo box reads from it, and it is empty until the first selection.
        /// </summary>
        private BindingSource objBindingSource;
        private TextBox parentTxb;
        private Label priorCodeLabel;
        private CheckBox cashAccountCbx;
        private Button refreshBtn;
        private Button restoreBtn;
        private Button saveBtn;
        private GroupBox securityGroup;
        private ComboBox exchangeRateCbx;
        private CheckBox useActuallyExpensesCbx;
        private ComboBox supervisorUnlockCbx;
        private CheckBox useBudgetCbx;
        private CheckBox useCostCenterCbx;
        private CheckBox useCurrencyCbx;
        private CheckBox useExchangeRateCbx;
        private CheckBox localCurrencyLockedCbx;
        private ToolStripMenuItem deleteAccountMenu;
        private Button viewBtn;

        public AccountForm()
        {
            this.InitializeComponent();
        }

        private void AccountForm_Load(object sender, EventArgs e)
        {
            // The whole tree is built up front rather than expanded node by node.
            this.coaTree.LoadOnDemand = false;
            // The selection handler and both menu handlers read only SelectedNode, which matches
            // single selection.
            this.coaTree.SelectionMode = TreeSelectionMode.Single;
            // Removes any node controls set elsewhere. The two added below then bind by property
            // name to the node objects: "Icon" and "Text".
            this.coaTree.NodeControls.Clear();
            NodeStateIcon icon = new NodeStateIcon {
                DataPropertyName = "Icon"
            };
            this.coaTree.NodeControls.Add(icon);
            NodeTextBox textBox = new NodeTextBox {
                DataPropertyName = "Text"
            };
            this.coaTree.NodeControls.Add(textBox);
            // The model receives the full list once. Later changes go through the model rather
            // than a new fetch.
            this.accObjTreeModel = new AccountObjTreeModel(DefaultDB.Record<Account>.Fetch(string.Empty));
            this.coaTree.Model = this.accObjTreeModel;
        }

        private void coaTree_SelectionChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the binding source keeps showing the previous
            // account.
            if (this.coaTree.SelectedNode != null)
            {
                BizObjNode tag = this.coaTree.SelectedNode.Tag as BizObjNode;
                Account bizObj = tag.BizObj as Account;
                // Clearing before Add keeps exactly one object in the binding source, so the bound
                // fields always show the current selection.
                this.objBindingSource.Clear();
                this.objBindingSource.Add(bizObj);
                // The label combines a localized prefix with the debit or credit text. For
                // example, an account with IsBalanceDebit true shows the AccountNameOrNameCh
                // string, then ": ", then the DebitOrBalance string.
                this.nameLabel.Text = ResMgr.GetString("AccountNameOrNameCh") + ": " + (bizObj.IsBalanceDebit ? ResMgr.GetString("DebitOrBalance") : ResMgr.GetString("CreditOrBalance"));
            }
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            // The list comes from the database, not from the tree model, so the file reflects what
            // is stored.
            List<Account> list = DefaultDB.Record<Account>.Fetch(string.Empty);
            // An empty list writes nothing and shows no message, so any existing file is kept.
            if (list.Count > 0)
            {
                try
                {
                    // The path is relative to the process's current directory. Any exception from
                    // Save is caught below, and its message is appended to the failure text.
                    ObjectXMLSerializer<List<Account>>.Save(list, @"config\coaDefault.xml");
                    MessageBox.Show("SaveRestoreCOAOK", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("SaveRestoreCOAFail" + Environment.NewLine + Environment.NewLine + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void restoreBtn_Click(object sender, EventArgs e)
        {
            // When the file does not exist, the method does nothing and shows no message.
            if (File.Exists(Path.Combine("config", "coaDefault.xml")))
            {
                // A null result from Load is reported as a failed read.
                List<Account> list = ObjectXMLSerializer<List<Account>>.Load(@"config\coaDefault.xml");
                if (list == null)
                {
                    MessageBox.Show("LoadRestoreFail", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // On success only a message is shown; the loaded list is not passed on
                    // anywhere in this method.
                    MessageBox.Show("LoadRestorePlease", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// The components container owns the context menu and the binding source that were created
        /// with it, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adding a sub-account is refused when the selected account has journal transactions. The
        /// child's code starts as the parent code plus "." (parent "1101" opens the editor with
        /// "1101."). The child takes the parent's level plus one, its balance side and its cash
        /// flag. It is saved together with the parent's IsLeaf=false in one TransactionScope. The
        /// deleteAccountMenu handler removes a leaf account that has no transactions.
        /// When GetSubLeafAccounts returns exactly one entry, it first marks the parent a leaf
        /// again.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AccountForm));
            this.coaTree = new TreeViewAdv();
            this.coaTreeContextMenu = new ContextMenuStrip(this.components);
            this.createNewAccountMenu = new ToolStripMenuItem();
            this.deleteAccountMenu = new ToolStripMenuItem();
            this.descriptionLabel = new Label();
            this.codeTxb = new TextBox();
            this.objBindingSource = new BindingSource(this.components);
            this.nameTxb = new TextBox();
            this.levelLabel = new Label();
            this.levelTxb = new TextBox();
            this.nameLabel = new Label();
            this.parentTxb = new TextBox();
            this.priorCodeLabel = new Label();
            this.cashAccountCbx = new CheckBox();
            this.refreshBtn = new Button();
            this.restoreBtn = new Button();
            this.saveBtn = new Button();
            this.securityGroup = new GroupBox();
            this.useCostCenterCbx = new CheckBox();
            this.useCurrencyCbx = new CheckBox();
            this.useExchangeRateCbx = new CheckBox();
            this.localCurrencyLockedCbx = new CheckBox();
            this.exchangeRateCbx = new ComboBox();
            this.useActuallyExpensesCbx = new CheckBox();
            this.supervisorUnlockCbx = new ComboBox();
            this.useBudgetCbx = new CheckBox();
            this.viewBtn = new Button();
            this.coaTreeContextMenu.SuspendLayout();
            ((ISupportInitialize) this.objBindingSource).BeginInit();
            this.securityGroup.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.coaTree, "coaTree");
            this.coaTree.BackColor = SystemColors.Window;
            this.coaTree.ContextMenuStrip = this.coaTreeContextMenu;
            this.coaTree.Cursor = Cursors.Default;
            this.coaTree.DefaultToolTipProvider = null;
            this.coaTree.DragDropMarkColor = Color.Black;
            this.coaTree.LineColor = SystemColors.ControlDark;
            this.coaTree.Model = null;
            this.coaTree.Name = "coaTree";
            this.coaTree.SelectedNode = null;
            this.coaTree.SelectionChanged += new EventHandler(this.coaTree_SelectionChanged);
            manager.ApplyResources(this.coaTreeContextMenu, "coaTreeContextMenu");
            this.coaTreeContextMenu.Items.AddRange(new ToolStripItem[] { this.createNewAccountMenu, this.deleteAccountMenu });
            this.coaTreeContextMenu.Name = "coaTreeContextMenu";
            manager.ApplyResources(this.createNewAccountMenu, "createNewAccountMenu");
            this.createNewAccountMenu.Name = "createNewAccountMenu";
            this.createNewAccountMenu.Click += delegate (object sender, EventArgs e) {
                if (this.coaTree.SelectedNode != null)
                {
                    BizObjNode tag = this.coaTree.SelectedNode.Tag as BizObjNode;
                    Account selectedAccount = tag.BizObj as Account;
                    if (selectedAccount.IsAccountHasJETrans())
                    {
                        MessageBox.Show("ParentAccountHasActTrans");
                        return;
                    }
                    AccountEditor editor = new AccountEditor {
                        AccountCode = selectedAccount.Code + "."
                    };
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        Account newAccount = new Account {
                            Code = editor.AccountCode,
                            Name = editor.AccountDescription,
                            ParentCode = selectedAccount.Code,
                            AccountLevel = selectedAccount.AccountLevel + 1,
                            IsBalanceDebit = selectedAccount.IsBalanceDebit,
                            IsCashAccount = selectedAccount.IsCashAccount,
                            IsLeaf = true
                        };
                        bool isLeaf = selectedAccount.IsLeaf;
                        selectedAccount.IsLeaf = false;
                        TransactionScope scope = new TransactionScope();
                        try
                        {
                            newAccount.Save();
                            selectedAccount.Save();
                            scope.Complete();
                        }
                        catch (Exception exception)
                        {
                            selectedAccount.IsLeaf = isLeaf;
                            MessageBox.Show(exception.Message);
                            editor.Dispose();
                            return;
                        }
                        finally
                        {
                            scope.Dispose();
                        }
                        TreePath path = this.coaTree.GetPath(this.coaTree.SelectedNode);
                        this.accObjTreeModel.AddChild(path, newAccount);
                    }
                    editor.Dispose();
                }
            };
            manager.ApplyResources(this.deleteAccountMenu, "deleteAccountMenu");
            this.deleteAccountMenu.Name = "deleteAccountMenu";
            this.deleteAccountMenu.Click += delegate (object sender, EventArgs e) {
                if (this.coaTree.SelectedNode != null)
                {
                    BizObjNode tag = this.coaTree.SelectedNode.Tag as BizObjNode;
                    Account account = tag.BizObj as Account;
                    BizObjNode parentNode = this.coaTree.SelectedNode.Parent.Tag as BizObjNode;
                    Account parentAccount = parentNode?.BizObj as Account;
                    if (account.IsAccountHasJETrans())
                    {
                        MessageBox.Show("SelectAccountHasActTrans");
                    }
                    else
                    {
                        if (!account.IsLeaf)
                        {
                            MessageBox.Show("TheCurrentAccountNotLeafNotDel");
                        }
                        else
                        {
                            TreePath path = this.coaTree.GetPath(this.coaTree.SelectedNode.Parent);
                            if (parentAccount != null && parentAccount.GetSubLeafAccounts().Count == 1)
                            {
                                parentAccount.IsLeaf = true;
                                parentAccount.Save();
                            }
                            this.accObjTreeModel.DeleteChild(path, account);
                        }
                    }
                }
            };
            manager.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            manager.ApplyResources(this.codeTxb, "codeTxb");
            this.codeTxb.DataBindings.Add(new Binding("Text", this.objBindingSource, "Code", true));
            this.codeTxb.Name = "codeTxb";
            this.codeTxb.ReadOnly = true;
            this.objBindingSource.DataSource = typeof(Account);
            manager.ApplyResources(this.nameTxb, "nameTxb");
            this.nameTxb.DataBindings.Add(new Binding("Text", this.objBindingSource, "Name", true));
            this.nameTxb.Name = "nameTxb";
            this.nameTxb.ReadOnly = true;
            manager.ApplyResources(this.levelLabel, "levelLabel");
            this.levelLabel.Name = "levelLabel";
            manager.ApplyResources(this.levelTxb, "levelTxb");
            this.levelTxb.DataBindings.Add(new Binding("Text", this.objBindingSource, "AccountLevel", true));
            this.levelTxb.Name = "levelTxb";
            this.levelTxb.ReadOnly = true;
            manager.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            manager.ApplyResources(this.parentTxb, "parentTxb");
            this.parentTxb.DataBindings.Add(new Binding("Text", this.objBindingSource, "ParentCode", true));
            this.parentTxb.Name = "parentTxb";
            this.parentTxb.ReadOnly = true;
            manager.ApplyResources(this.priorCodeLabel, "priorCodeLabel");
            this.priorCodeLabel.Name = "priorCodeLabel";
            manager.ApplyResources(this.cashAccountCbx, "cashAccountCbx");
            this.cashAccountCbx.DataBindings.Add(new Binding("Checked", this.objBindingSource, "IsCashAccount", true));
            this.cashAccountCbx.Name = "cashAccountCbx";
            this.cashAccountCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.refreshBtn, "refreshBtn");
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.UseVisualStyleBackColor = true;
            this.refreshBtn.Click += new EventHandler(this.refreshBtn_Click);
            manager.ApplyResources(this.restoreBtn, "restoreBtn");
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.UseVisualStyleBackColor = true;
            this.restoreBtn.Click += new EventHandler(this.restoreBtn_Click);
            manager.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.securityGroup, "securityGroup");
            this.securityGroup.Controls.Add(this.useCostCenterCbx);
            this.securityGroup.Controls.Add(this.useCurrencyCbx);
            this.securityGroup.Controls.Add(this.useExchangeRateCbx);
            this.securityGroup.Controls.Add(this.localCurrencyLockedCbx);
            this.securityGroup.Controls.Add(this.exchangeRateCbx);
            this.securityGroup.Controls.Add(this.useActuallyExpensesCbx);
            this.securityGroup.Controls.Add(this.supervisorUnlockCbx);
            this.securityGroup.Controls.Add(this.useBudgetCbx);
            this.securityGroup.Name = "securityGroup";
            this.securityGroup.TabStop = false;
            manager.ApplyResources(this.useCostCenterCbx, "useCostCenterCbx");
            this.useCostCenterCbx.DataBindings.Add(new Binding("Checked", this.objBindingSource, "IsUseCostCenter", true));
            this.useCostCenterCbx.Name = "useCostCenterCbx";
            this.useCostCenterCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.useCurrencyCbx, "useCurrencyCbx");
            this.useCurrencyCbx.DataBindings.Add(new Binding("Checked", this.objBindingSource, "IsUseForeignCurrency", true));
            this.useCurrencyCbx.Name = "useCurrencyCbx";
            this.useCurrencyCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.useExchangeRateCbx, "useExchangeRateCbx");
            this.useExchangeRateCbx.DataBindings.Add(new Binding("Checked", this.objBindingSource, "IsUseExchangeRate", true));
            this.useExchangeRateCbx.Name = "useExchangeRateCbx";
            this.useExchangeRateCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.localCurrencyLockedCbx, "localCurrencyLockedCbx");
            this.localCurrencyLockedCbx.DataBindings.Add(new Binding("Checked", this.objBindingSource, "IsLocalCurrencyLocked", true));
            this.localCurrencyLockedCbx.Name = "localCurrencyLockedCbx";
            this.localCurrencyLockedCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.exchangeRateCbx, "exchangeRateCbx");
            this.exchangeRateCbx.DataSource = this.objBindingSource;
            this.exchangeRateCbx.DisplayMember = "IsExchangeRate";
            this.exchangeRateCbx.FormattingEnabled = true;
            this.exchangeRateCbx.Name = "exchangeRateCbx";
            this.exchangeRateCbx.ValueMember = "IsExchangeRate";
            manager.ApplyResources(this.useActuallyExpensesCbx, "useActuallyExpensesCbx");
            this.useActuallyExpensesCbx.Name = "useActuallyExpensesCbx";
            this.useActuallyExpensesCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.supervisorUnlockCbx, "supervisorUnlockCbx");
            this.supervisorUnlockCbx.DataSource = this.objBindingSource;
            this.supervisorUnlockCbx.DisplayMember = "IsSupervisorUnlock";
            this.supervisorUnlockCbx.FormattingEnabled = true;
            this.supervisorUnlockCbx.Name = "supervisorUnlockCbx";
            this.supervisorUnlockCbx.ValueMember = "IsSupervisorUnlock";
            manager.ApplyResources(this.useBudgetCbx, "useBudgetCbx");
            this.useBudgetCbx.DataBindings.Add(new Binding("Checked", this.objBindingSource, "IsUseBudget", true));
            this.useBudgetCbx.Name = "useBudgetCbx";
            this.useBudgetCbx.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.viewBtn, "viewBtn");
            this.viewBtn.Name = "viewBtn";
            this.viewBtn.UseVisualStyleBackColor = true;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.viewBtn);
            base.Controls.Add(this.saveBtn);
            base.Controls.Add(this.securityGroup);
            base.Controls.Add(this.restoreBtn);
            base.Controls.Add(this.descriptionLabel);
            base.Controls.Add(this.refreshBtn);
            base.Controls.Add(this.nameTxb);
            base.Controls.Add(this.cashAccountCbx);
            base.Controls.Add(this.priorCodeLabel);
            base.Controls.Add(this.nameLabel);
            base.Controls.Add(this.parentTxb);
            base.Controls.Add(this.coaTree);
            base.Controls.Add(this.levelTxb);
            base.Controls.Add(this.codeTxb);
            base.Controls.Add(this.levelLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "AccountForm";
            base.Load += new EventHandler(this.AccountForm_Load);
            this.coaTreeContextMenu.ResumeLayout(false);
            ((ISupportInitialize) this.objBindingSource).EndInit();
            this.securityGroup.ResumeLayout(false);
            this.securityGroup.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
