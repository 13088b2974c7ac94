/*
 * Prints a grid scaled horizontally to fit the page width, drawing no surrounding controls.
 * OnPrintPage computes zoomRatio for each page, and the width overrides apply it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SourceGrid;
using System.Drawing.Printing;
using SourceGrid.Exporter;
using SourceGrid.Conditions;

namespace selroRel.Infrastructure
{
    public class LedgerCNGridPrintDoc : GridPrintDocument
    {
        private Panel m_Panel;
        private Rectangle m_MarginBounds, m_PageBounds;
        private float zoomRatio;

        public LedgerCNGridPrintDoc(GridVirtual grid, Panel panel)
            : base(grid)
        {
            m_Panel = panel;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            m_MarginBounds = e.MarginBounds;
            m_PageBounds = e.PageBounds;

            // Capped at 1, so a panel narrower than the margins prints at its real size; for
            // example, an 800 margin and a 1000 panel give 0.8.
            zoomRatio = (float)e.MarginBounds.Width / (float)m_Panel.Width;
            if (zoomRatio > 1) zoomRatio = 1;

            base.OnPrintPage(e);
        }

        protected override float GetColumnWidth(Graphics g, int column)
        {
            return base.GetColumnWidth(g, column) * zoomRatio;
        }

        /// <summary>
        /// Only the width is scaled and then truncated to an int, so 101 at 0.5 becomes 50.
        /// </summary>
        protected override Size GetRangeSize(Range range)
        {
            Size s = base.GetRangeSize(range);
            s.Width = (int)(s.Width * zoomRatio);
            return s;
        }
    }
}
