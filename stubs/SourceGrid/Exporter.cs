// Stand-in for the SourceGrid library (not served here), written from this project's callers:
// a PrintDocument that prints a grid's RangeToPrint row by row over as many pages as it needs,
// with a title and footer, and hooks that subclasses override to scale columns and to print
// around the grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace SourceGrid.Exporter
{
    public class GridPrintDocument : PrintDocument
    {
        protected GridVirtual m_Grid;
        private Range? m_Range;
        private int m_NextRow;

        public GridPrintDocument(GridVirtual grid)
        {
            m_Grid = grid;
            PageTitleText = string.Empty;
            PageFooterText = string.Empty;
        }

        /// <summary>The cells to print; the whole grid unless set.</summary>
        public Range RangeToPrint
        {
            get { return m_Range ?? new Range(0, 0, m_Grid.RowsCount - 1, m_Grid.ColumnsCount - 1); }
            set { m_Range = value; }
        }

        /// <summary>Printed centred above the grid on every page.</summary>
        public string PageTitleText { get; set; }

        /// <summary>Printed centred at the bottom of every page.</summary>
        public string PageFooterText { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            m_NextRow = -1;
        }

        /// <summary>
        /// Mono's print preview and print dialog leave their controllers on the document, so the
        /// next preview or print would go to the last preview's pages; the document takes a
        /// controller that ends this print and sends the next one to the printer.
        /// </summary>
        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            PrintController = new NextPrintController(PrintController);
        }

        private sealed class NextPrintController : StandardPrintController
        {
            private PrintController m_Ending;

            public NextPrintController(PrintController ending)
            {
                m_Ending = ending;
            }

            public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
            {
                PrintController ending = m_Ending;
                m_Ending = null;
                if (ending != null)
                    ending.OnEndPrint(document, e);
                else
                    base.OnEndPrint(document, e);
            }
        }

        /// <summary>
        /// Prints the title, BeforePrintGrid, the rows that fit, AfterPrintGrid and the footer.
        /// Columns are GetColumnWidth wide, centred by GetRangeSize's width; cell fonts shrink with
        /// the columns.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Range range = RangeToPrint;
            int r0 = Math.Max(0, range.Start.Row), r1 = Math.Min(m_Grid.RowsCount - 1, range.End.Row);
            int c0 = Math.Max(0, range.Start.Column), c1 = Math.Min(m_Grid.ColumnsCount - 1, range.End.Column);
            if (m_NextRow < r0)
                m_NextRow = r0;
            Graphics g = e.Graphics;
            // Mono's printer graphics take text in points, whatever the page unit, while lines
            // follow the page unit: drawing in points, scaled to hundredths of an inch, puts both
            // where the preview has them.
            if (!PrintController.IsPreview && Type.GetType("Mono.Runtime") != null)
            {
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(0.72f, 0.72f);
            }
            Rectangle m = e.MarginBounds;
            float curY = m.Top;
            using (StringFormat center = new StringFormat())
            using (Font titleFont = new Font(m_Grid.Font.FontFamily, 14f, FontStyle.Bold))
            using (Font footerFont = new Font(m_Grid.Font.FontFamily, 9f))
            {
                center.Alignment = StringAlignment.Center;
                if (!string.IsNullOrEmpty(PageTitleText))
                {
                    SizeF s = g.MeasureString(PageTitleText, titleFont, m.Width);
                    g.DrawString(PageTitleText, titleFont, Brushes.Black, new RectangleF(m.Left, curY, m.Width, s.Height), center);
                    curY += s.Height + 8;
                }
                float footerHeight = string.IsNullOrEmpty(PageFooterText) ? 0f : footerFont.GetHeight(g) + 4;
                BeforePrintGrid(e, ref curY);

                int last = m_NextRow - 1;
                if (c0 <= c1)
                {
                    float[] x = new float[c1 - c0 + 2];
                    x[0] = m.Left + Math.Max(0f, (m.Width - GetRangeSize(range).Width) / 2f);
                    float gridWidth = 0;
                    for (int c = c0; c <= c1; c++)
                    {
                        x[c - c0 + 1] = x[c - c0] + GetColumnWidth(g, c);
                        gridWidth += m_Grid.Columns[c].Width;
                    }
                    float fontScale = gridWidth > 0 ? Math.Min(1f, (x[x.Length - 1] - x[0]) / gridWidth) : 1f;

                    // Rows that fit above the footer; at least one per page.
                    List<float> y = new List<float> { curY };
                    while (last < r1 && (last < m_NextRow || y[y.Count - 1] + m_Grid.Rows[last + 1].Height <= m.Bottom - footerHeight))
                    {
                        last++;
                        y.Add(y[y.Count - 1] + m_Grid.Rows[last].Height);
                    }
                    HashSet<Position> drawn = new HashSet<Position>();
                    for (int r = m_NextRow; r <= last; r++)
                        for (int c = c0; c <= c1; c++)
                        {
                            Position o = m_Grid.GetOrigin(r, c);
                            if (!drawn.Add(o))
                                continue;
                            Size span = m_Grid.GetSpan(o);
                            int ra = Math.Max(o.Row, m_NextRow), rb = Math.Min(o.Row + span.Height - 1, last);
                            int ca = Math.Max(o.Column, c0), cb = Math.Min(o.Column + span.Width - 1, c1);
                            RectangleF rect = RectangleF.FromLTRB(x[ca - c0], y[ra - m_NextRow], x[cb - c0 + 1], y[rb - m_NextRow + 1]);
                            m_Grid.GetView(o).Draw(g, rect, m_Grid.GetDisplayText(o), m_Grid.Font, fontScale);
                        }
                    curY = y[y.Count - 1];
                }

                AfterPrintGrid(e, ref curY);
                if (footerHeight > 0)
                    g.DrawString(PageFooterText, footerFont, Brushes.Black, new RectangleF(m.Left, m.Bottom - footerHeight + 4, m.Width, footerHeight), center);
                m_NextRow = last + 1;
                e.HasMorePages = m_NextRow <= r1;
            }
        }

        /// <summary>Called on every page before the rows are printed; curY is where they would start.</summary>
        protected virtual void BeforePrintGrid(PrintPageEventArgs e, ref float curY) { }

        /// <summary>Called on every page after the rows; curY is the bottom of the printed rows.</summary>
        protected virtual void AfterPrintGrid(PrintPageEventArgs e, ref float curY) { }

        /// <summary>The printed width of a column: its width in the grid.</summary>
        protected virtual float GetColumnWidth(Graphics g, int column)
        {
            return m_Grid.Columns[column].Width;
        }

        /// <summary>The grid's width and height of the range (used to centre it on the page).</summary>
        protected virtual Size GetRangeSize(Range range)
        {
            Size s = Size.Empty;
            for (int c = Math.Max(0, range.Start.Column); c <= Math.Min(m_Grid.ColumnsCount - 1, range.End.Column); c++)
                s.Width += m_Grid.Columns[c].Width;
            for (int r = Math.Max(0, range.Start.Row); r <= Math.Min(m_Grid.RowsCount - 1, range.End.Row); r++)
                s.Height += m_Grid.Rows[r].Height;
            return s;
        }
    }
}
