using System;
using System.IO;
using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    static class Program
    {
        /// <summary>
        /// Sets the data folder beside the program, creates the database from the shipped script
        /// when its file is missing, and runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            AppDomain.CurrentDomain.SetData("DataDirectory", data);
            if (!File.Exists(Path.Combine(data, "selroRel.db")))
                new BLL.DefaultDB().Execute(File.ReadAllText(Path.Combine(data, "selroRel.sql")));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainLiteForm());
        }
    }
}
