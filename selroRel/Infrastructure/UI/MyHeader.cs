using System.Drawing;

namespace selroRel.Infrastructure.UI
{
    /// <summary>
    /// A header cell of the grid: its caption, centred and bold on a grey ground.
    /// </summary>
    public class MyHeader : SourceGrid.Cells.Cell
    {
        private static readonly SourceGrid.Cells.Views.Cell HeaderView = new SourceGrid.Cells.Views.Cell
        {
            BackColor = SystemColors.Control,
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold),
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
        };

        public MyHeader(object caption) : base(caption)
        {
            View = HeaderView;
        }
    }
}
