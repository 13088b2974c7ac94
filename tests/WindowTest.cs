using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace selroRel.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: their own buttons and menu items, with modal
    /// dialogs answered and message boxes read and closed as they come up.
    /// </summary>
    public abstract class WindowTest : DatabaseTest
    {
        /// <summary>The texts of the message boxes closed so far.</summary>
        protected readonly List<string> Messages = new List<string>();

        protected static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        /// <summary>
        /// Runs the action; each modal dialog that opens meanwhile goes to answer (which sets its
        /// DialogResult), and each message box is read into Messages and answered Yes.
        /// </summary>
        protected void WithDialogs(Action action, Action<Form> answer = null)
        {
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            Messages.Add(string.Join("\n", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form))));
                            form.DialogResult = DialogResult.Yes;
                        }
                        else
                            answer(form);
                    }
                };
                timer.Start();
                action();
            }
        }

        protected static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
