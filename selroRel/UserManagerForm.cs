/*
 * Creates the user and role manager window by building its controls.
 */
using System.Windows.Forms;

namespace selroRel
{
    public partial class UserManagerForm : System.Windows.Forms.Form
    {
        public UserManagerForm()
        {
            InitializeComponent();
        }
    }
}
