/*
 * Prints a SourceGrid grid together with the form's Label and TextBox controls, scaled to fit the
 * page width. OnPrintPage computes zoomRatio for each page before delegating to the base class.
 * BeforePrintGrid then draws the controls above the grid and advances curY. AfterPrintGrid draws
 * the controls below the grid. The column-width and range-size overrides shrink the grid's widths
 * by the same zoomRatio.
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
    public class FormGridPrintDoc : GridPrintDocument
    {
        private Form m_Form;
        private Panel m_Panel;
        private Rectangle m_MarginBounds, m_PageBounds;
        private float zoomRatio;

        public FormGridPrintDoc(GridVirtual grid, Form frm, Panel panel)
            : base(grid)
        {
            m_Form = frm;
            m_Panel = panel;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            m_MarginBounds = e.MarginBounds;
            m_PageBounds = e.PageBounds;

            // Margin width over panel width, capped at 1 so output only ever shrinks. For example,
            // a 700 margin and a 1000 panel give 0.7, while a 500 panel gives 1.4, which is capped
            // to 1. zoomRatio must be set before base.OnPrintPage, because the overrides below
            // read it.
            zoomRatio = (float)e.MarginBounds.Width / (float)m_Panel.Width;
            if (zoomRatio > 1) zoomRatio = 1;

            base.OnPrintPage(e);
        }

        protected override void BeforePrintGrid(PrintPageEventArgs e, ref float curY)
        {
            Panel panel = m_Panel;

            StringFormat stringFormat = new StringFormat(StringFormat.GenericDefault);
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            float x, y;

            foreach (Control c in m_Form.Controls)
            {
                // Only controls lying wholly above the grid's top are drawn here; the grid itself
                // is skipped by this test.
                if (c.Bottom >= m_Grid.Top) continue;

                if (c is Label || c is TextBox)
                {
                    // The panel-relative left edge is scaled and then shifted to the page margin.
                    // For example, 200 from the panel's left at a ratio of 0.7 with a margin left
                    // of 100 gives 240.
                    x = c.Left - panel.Left;
                    x *= zoomRatio;
                    x += e.MarginBounds.Left;

                    // Only x and the font size are scaled; y and the rectangle size stay in
                    // control pixels, offset from the panel's top.
                    y = c.Top - panel.Top + curY;
                    float size = c.Font.Size * zoomRatio;

                    using (Font cFont = new System.Drawing.Font(c.Font.FontFamily, size, c.Font.Style))
                    using (Brush brush = new System.Drawing.SolidBrush(c.ForeColor))
                        e.Graphics.DrawString(c.Text, cFont, brush, new RectangleF(x, y, c.Width, c.Height), stringFormat);

                }
            }

            // Moves curY past the gap between the panel's top and the grid's top, so the grid
            // prints below the drawn controls.
            curY += m_Grid.Top - panel.Top;
        }

        protected override void AfterPrintGrid(PrintPageEventArgs e, ref float curY)
        {
            //fill controls which under grid

            Panel panel = m_Panel;

            StringFormat stringFormat = new StringFormat(StringFormat.GenericDefault);
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            foreach (Control c in m_Form.Controls)
            {
                // Controls starting strictly below the grid's bottom are drawn after it.
                if (c.Top > m_Grid.Bottom)
                {
                    float x, y;
                    
                    if (c is Label || c is TextBox)
                    {
                        x = c.Left - panel.Left;
                        x *= zoomRatio;
                        x += e.MarginBounds.Left;

                        // The offset is measured from the grid's bottom and added to curY after
                        // the grid is printed; curY is not advanced here.
                        y = c.Top - m_Grid.Bottom + curY;
                        
                        float size = c.Font.Size * zoomRatio;
                        using (Font cFont = new System.Drawing.Font(c.Font.FontFamily, size, c.Font.Style))
                        using (Brush brush = new System.Drawing.SolidBrush(c.ForeColor))
                            e.Graphics.DrawString(c.Text, cFont, brush, new RectangleF(x, y, c.Width + cFont.Height, c.Height), stringFormat);
                    }
                }
            }
        }


        /// <summary>
        /// Only widths are scaled; row heights stay as the base computes them.
        /// </summary>
        protected override float GetColumnWidth(Graphics g, int column)
        {
            return base.GetColumnWidth(g, column) * zoomRatio;
        }

        protected override Size GetRangeSize(Range range)
        {
            Size s = base.GetRangeSize(range);
            s.Width = (int)(s.Width * zoomRatio);
            return s;
        }
    }
}
