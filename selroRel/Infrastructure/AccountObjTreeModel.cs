/*
 * Builds an account hierarchy tree from a flat list of accounts. The roots are accounts with a
 * null or empty ParentCode. On each expansion, a node's children are found by scanning the list
 * for accounts whose ParentCode equals the parent's Code. BizObjNode pairs a business object with
 * its display text, and both tree models wrap their items in it.
 */
using System.Collections.Generic;
using Aga.Controls.Tree;
using selroRel.BLL;
using System.Collections;

namespace selroRel.Infrastructure
{
    public class AccountObjTreeModel : TreeModelBase
    {

        /// <summary>
        /// This is the same List instance the constructor received, so AddChild and DeleteChild
        /// also change the caller's list.
        /// </summary>
        private List<Account> accounts;
        /// <summary>
        /// The roots are computed once in the constructor; AddChild does not update them.
        /// </summary>
        private IList<BizObjNode> ns = new List<BizObjNode>();
        
        #region Constructor
        public AccountObjTreeModel(List<Account> accounts)
        {
            this.accounts = accounts;

            foreach (Account account in accounts)
            {
                if (string.IsNullOrEmpty(account.ParentCode))
                {
                    ns.Add(new BizObjNode(account, account.CodeAndName));
                }
            }
        }
        

        #endregion

        #region ITreeModel Members

        public override System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            if (treePath.IsEmpty())
                return ns;
            else
            {
                List<BizObjNode> ret = new List<BizObjNode>();
                BizObjNode objNode = treePath.LastNode as BizObjNode;

                Account parent = objNode.BizObj as Account;

                

                // A fresh BizObjNode is created on every call, so child node objects are not the
                // same instances across expansions.
                List<Account> children = accounts.FindAll(delegate(Account a) { return a.ParentCode == parent.Code; });
                foreach (Account child in children)
                {
                    ret.Add(new BizObjNode(child, child.CodeAndName));
                }

                return ret;
            }


        }

        public override bool IsLeaf(TreePath treePath)
        {
            return false;
        }


        #endregion

        /// <summary>
        /// The account appears under its parent the next time GetChildren runs for that parent's
        /// path.
        /// </summary>
        public void AddChild(TreePath parent, Account account)
        {
            accounts.Add(account);

            this.OnStructureChanged(new TreePathEventArgs(parent));

        }

        /// <summary>
        /// Removes the account from the list and the roots before deleting its record, then
        /// refreshes the parent.
        /// </summary>
        public void DeleteChild(TreePath parent, Account account)
        {           
            this.accounts.Remove(account);
            ((List<BizObjNode>)ns).RemoveAll(n => n.BizObj == account);
            account.Delete();
            this.OnStructureChanged(new TreePathEventArgs(parent));
        }
    }
    

    /// <summary>
    /// Text is the label the view shows, and BizObj is the payload whose type GetChildren tests.
    /// </summary>
    public class BizObjNode
    {
        public BizObjNode(object obj, string text)
        {
            bizObj = obj;
            this.text = text;
        }
        #region Properties

        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private System.Drawing.Image icon;
        public System.Drawing.Image Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        private object bizObj;
        public object BizObj
        {
            get { return bizObj; }
            set { bizObj = value; }
        }
        
        #endregion
    }
}
