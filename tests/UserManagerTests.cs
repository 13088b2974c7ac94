using System.Linq;
using System.Web.Security;
using System.Windows.Forms;
using Xunit;

namespace selroRel.Tests
{
    public class UserManagerTests : WindowTest
    {
        private static void Fill(Form dialog, params string[] fieldsAndTexts)
        {
            for (int i = 0; i < fieldsAndTexts.Length; i += 2)
                Field<TextBox>(dialog, fieldsAndTexts[i]).Text = fieldsAndTexts[i + 1];
            Click(dialog, "okBut");
        }

        [Fact]
        public void UserAddedShowsInTheListAndARemovedOneGoes()
        {
            using (var form = Show(new UserManagerForm()))
            {
                var list = Field<ListView>(form, "usersListView");
                WithDialogs(() => Click(form, "toolStripSyterexPro"), dialog =>
                    Fill(dialog, "nameTextBox", "ann", "passwordTextBox", "secret", "emailTextBox", "ann@example.com", "commentTextBox", "出纳"));

                ListViewItem item = list.Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "ann", "ann@example.com", "出纳" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));

                item.Focused = item.Selected = true;
                WithDialogs(() => Click(form, "toolStripPOS"));

                Assert.Empty(list.Items);
                Assert.Null(Membership.GetUser("ann"));
            }
        }

        [Fact]
        public void UserModifiedFromTheListsMenuTakesTheNewEmail()
        {
            using (var form = Show(new UserManagerForm()))
            {
                var list = Field<ListView>(form, "usersListView");
                WithDialogs(() => Click(form, "toolStripSyterexPro"), dialog =>
                    Fill(dialog, "nameTextBox", "ann", "passwordTextBox", "secret", "emailTextBox", "ann@example.com"));
                ListViewItem item = list.Items.Cast<ListViewItem>().Single();
                item.Focused = item.Selected = true;

                WithDialogs(() => Click(form, "modifyToolStripMenuItem1"), dialog =>
                {
                    if (Field<TextBox>(dialog, "nameTextBox").Text == "ann")
                        Fill(dialog, "emailTextBox", "ann@example.org");
                    else
                        dialog.DialogResult = DialogResult.Cancel;
                });

                Assert.Equal("ann@example.org", list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
                Assert.Equal("ann@example.org", Membership.GetUser("ann").Email);
            }
        }

        [Fact]
        public void RoleAddedShowsInTheListAndARemovedOneGoes()
        {
            using (var form = Show(new UserManagerForm()))
            {
                Field<TabControl>(form, "tabControl1").SelectedTab = Field<TabPage>(form, "roles");
                var list = Field<ListBox>(form, "rolesListBox");
                WithDialogs(() => Click(form, "toolStripDataEntry"), dialog => Fill(dialog, "nameTextBox", "会计"));

                Assert.Equal(new object[] { "会计" }, list.Items.Cast<object>());

                list.SelectedItem = "会计";
                WithDialogs(() => Click(form, "toolStripPOS"));

                Assert.Empty(list.Items);
                Assert.Empty(Roles.GetAllRoles());
            }
        }
    }
}
