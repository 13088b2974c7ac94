using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// 结账：关闭当前期间，下一个打开的期间成为当前期间。
    /// </summary>
    public class PeriodClosingForm : CurrentPeriodForm
    {
        public PeriodClosingForm() : base("结账", "结账")
        {
        }

        protected override void Act()
        {
            this.Period.Status = PeriodStatus.Closed;
            this.Period.Save();
        }
    }
}
