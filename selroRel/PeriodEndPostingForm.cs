using System.Windows.Forms;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// 转账结帐：把当前期间所有已审核的凭证记账。
    /// </summary>
    public class PeriodEndPostingForm : CurrentPeriodForm
    {
        public PeriodEndPostingForm() : base("转账结帐", "记账")
        {
        }

        protected override void Act()
        {
            int count = 0;
            foreach (JE je in JE.GetJEsOfCurrentPeriod(DocStatus.Approved))
            {
                je.Save(DocStatus.Posted);
                count++;
            }
            MessageBox.Show(string.Format("已记账 {0} 张凭证。", count), this.Text);
        }
    }
}
