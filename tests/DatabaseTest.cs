using System;
using System.IO;
using selroRel.BLL;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace selroRel.Tests
{
    /// <summary>
    /// Each test starts on a fresh database made from the script the program ships.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            string data = Path.Combine(Path.GetDirectoryName(typeof(BLL.DefaultDB).Assembly.Location), "Data");
            AppDomain.CurrentDomain.SetData("DataDirectory", data);
            File.Delete(Path.Combine(data, "selroRel.db"));
            new BLL.DefaultDB().Execute(File.ReadAllText(Path.Combine(data, "selroRel.sql")));
        }

        protected static JE SaveVoucher(DocStatus status, params object[][] lines)
        {
            return SaveVoucher(DateTime.Today, status, lines);
        }

        /// <summary>
        /// Saves a voucher of the day with one line per (account, debit, credit).
        /// </summary>
        protected static JE SaveVoucher(DateTime day, DocStatus status, params object[][] lines)
        {
            var je = new JE { DocumentDate = day };
            foreach (var line in lines)
                je.Lines.Add(new JELine { AccountCode = (string)line[0], DebitAmt = Convert.ToDecimal(line[1]), CreditAmt = Convert.ToDecimal(line[2]) });
            je.Save(status);
            return je;
        }
    }
}
