// Stand-in for the SourceGrid library (not served here), written from this project's callers:
// the grid control. It draws its cells (views, spans, fixed rows and columns that do not scroll),
// selects a cell by mouse or keyboard, edits it with the cell's editor laid over it, and raises the
// cells' controller events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace SourceGrid
{
    public class GridVirtual : Control
    {
        private const int DefaultHeight = 20;
        private Cell[,] m_Cells = new Cell[0, 0];
        private int[,] m_Cover; // per position: 0, or 1 + index of the spanning cell that covers it
        private readonly VScrollBar m_VBar = new VScrollBar();
        private readonly HScrollBar m_HBar = new HScrollBar();
        private bool m_NeedV, m_NeedH;
        private int m_FixedRows, m_FixedColumns;
        private BorderStyle m_BorderStyle;
        private GridSelectionMode m_SelectionMode;
        private Cell m_EditCell;
        private EditorBase m_Editor;
        private Position m_EditPos;
        private readonly HashSet<Control> m_Hooked = new HashSet<Control>();

        public GridVirtual()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Rows = new RowInfoCollection(this);
            Columns = new ColumnInfoCollection(this);
            Selection = new Selection(this);
            DefaultWidth = 80;
            ToolTipText = string.Empty;
            m_VBar.Visible = m_HBar.Visible = false;
            m_VBar.Scroll += OnScrollBar;
            m_HBar.Scroll += OnScrollBar;
            Controls.Add(m_VBar);
            Controls.Add(m_HBar);
        }

        public RowInfoCollection Rows { get; private set; }
        public ColumnInfoCollection Columns { get; private set; }
        public Selection Selection { get; private set; }
        public VScrollBar VScrollBar { get { return m_VBar; } }
        public HScrollBar HScrollBar { get { return m_HBar; } }

        public int RowsCount
        {
            get { return Rows.Count; }
            set { SetSize(value, ColumnsCount); }
        }

        public int ColumnsCount
        {
            get { return Columns.Count; }
        }

        /// <summary>The first FixedRows rows stay at the top while the others scroll.</summary>
        public int FixedRows
        {
            get { return m_FixedRows; }
            set { m_FixedRows = Math.Max(0, value); OnLayoutChanged(); }
        }

        public int FixedColumns
        {
            get { return m_FixedColumns; }
            set { m_FixedColumns = Math.Max(0, value); OnLayoutChanged(); }
        }

        /// <summary>Width of columns added later; 0 or less gives 80.</summary>
        public int DefaultWidth { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        public string ToolTipText { get; set; }

        public GridSelectionMode SelectionMode
        {
            get { return m_SelectionMode; }
            set { m_SelectionMode = value; Invalidate(); }
        }

        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set { m_BorderStyle = value; OnLayoutChanged(); }
        }

        internal Cell GetCell(Position p)
        {
            if (p.Row < 0 || p.Column < 0 || p.Row >= RowsCount || p.Column >= ColumnsCount)
                return null;
            return m_Cells[p.Row, p.Column];
        }

        internal void SetCell(int row, int col, Cell cell)
        {
            Cell old = m_Cells[row, col];
            if (old == cell)
                return;
            if (old != null)
            {
                if (old == m_EditCell)
                    EndEdit(true);
                old.Grid = null;
            }
            if (cell != null)
            {
                cell.Grid = this;
                cell.Position = new Position(row, col);
            }
            m_Cells[row, col] = cell;
            OnLayoutChanged();
        }

        internal void SetSize(int rows, int cols)
        {
            rows = Math.Max(0, rows);
            cols = Math.Max(0, cols);
            if (m_EditCell != null && (m_EditPos.Row >= rows || m_EditPos.Column >= cols))
                EndEdit(true);
            Cell[,] cells = new Cell[rows, cols];
            for (int r = 0; r < RowsCount; r++)
                for (int c = 0; c < ColumnsCount; c++)
                    if (r < rows && c < cols)
                        cells[r, c] = m_Cells[r, c];
                    else if (m_Cells[r, c] != null)
                        m_Cells[r, c].Grid = null;
            m_Cells = cells;
            while (Rows.List.Count < rows)
                Rows.List.Add(new RowInfo(this, DefaultHeight));
            Rows.List.RemoveRange(rows, Rows.List.Count - rows);
            while (Columns.List.Count < cols)
                Columns.List.Add(new ColumnInfo(this, DefaultWidth > 0 ? DefaultWidth : 80));
            Columns.List.RemoveRange(cols, Columns.List.Count - cols);
            Position a = Selection.ActivePosition;
            if (a.Row >= rows || a.Column >= cols)
                Selection.ActivePosition = Position.Empty;
            OnLayoutChanged();
        }

        internal void OnLayoutChanged()
        {
            m_Cover = null;
            LayoutScrollBars();
            PlaceEditor();
            Invalidate();
        }

        /// <summary>The cell whose span covers (row, col); a position no span covers is its own origin.</summary>
        internal Position GetOrigin(int row, int col)
        {
            int rows = RowsCount, cols = ColumnsCount;
            if (m_Cover == null)
            {
                m_Cover = new int[rows, cols];
                for (int r = 0; r < rows; r++)
                    for (int c = 0; c < cols; c++)
                    {
                        Cell cell = m_Cells[r, c];
                        if (cell == null || (cell.RowSpan == 1 && cell.ColumnSpan == 1))
                            continue;
                        for (int i = r; i < Math.Min(rows, r + cell.RowSpan); i++)
                            for (int j = c; j < Math.Min(cols, c + cell.ColumnSpan); j++)
                                if (i != r || j != c)
                                    m_Cover[i, j] = 1 + r * cols + c;
                    }
            }
            int v = m_Cover[row, col] - 1;
            return v < 0 ? new Position(row, col) : new Position(v / cols, v % cols);
        }

        // ---- geometry: fixed rows/columns in place, the others shifted by the scroll offset ----

        private class Geometry
        {
            public int[] RowCum, ColCum;
            public int FixedRows, FixedCols, ScrollY, ScrollX, FirstRow, FirstCol;
            public Rectangle Area;

            public int Top(int r) { return Area.Y + RowCum[r] - (r >= FixedRows ? ScrollY : 0); }
            public int Bottom(int r) { return Area.Y + RowCum[r + 1] - (r >= FixedRows ? ScrollY : 0); }
            public int Left(int c) { return Area.X + ColCum[c] - (c >= FixedCols ? ScrollX : 0); }
            public int Right(int c) { return Area.X + ColCum[c + 1] - (c >= FixedCols ? ScrollX : 0); }
        }

        private int Inset
        {
            get { return m_BorderStyle == BorderStyle.None ? 0 : m_BorderStyle == BorderStyle.FixedSingle ? 1 : 2; }
        }

        private static int[] Cumulate(List<int> sizes)
        {
            int[] cum = new int[sizes.Count + 1];
            for (int i = 0; i < sizes.Count; i++)
                cum[i + 1] = cum[i] + sizes[i];
            return cum;
        }

        private Geometry GetGeometry()
        {
            Geometry g = new Geometry();
            g.RowCum = Cumulate(Rows.List.ConvertAll(r => r.Height));
            g.ColCum = Cumulate(Columns.List.ConvertAll(c => c.Width));
            g.FixedRows = Math.Min(m_FixedRows, RowsCount);
            g.FixedCols = Math.Min(m_FixedColumns, ColumnsCount);
            int b = Inset;
            g.Area = new Rectangle(b, b, Math.Max(0, ClientSize.Width - 2 * b - (m_NeedV ? m_VBar.Width : 0)),
                Math.Max(0, ClientSize.Height - 2 * b - (m_NeedH ? m_HBar.Height : 0)));
            g.FirstRow = g.FixedRows + (m_NeedV ? Math.Min(m_VBar.Value, RowsCount - g.FixedRows) : 0);
            g.FirstCol = g.FixedCols + (m_NeedH ? Math.Min(m_HBar.Value, ColumnsCount - g.FixedCols) : 0);
            g.ScrollY = g.RowCum[g.FirstRow] - g.RowCum[g.FixedRows];
            g.ScrollX = g.ColCum[g.FirstCol] - g.ColCum[g.FixedCols];
            return g;
        }

        private static IEnumerable<int> VisibleIndices(int fixedCount, int first, int count, Func<int, int> start, int end)
        {
            for (int i = 0; i < fixedCount; i++)
                yield return i;
            for (int i = first; i < count && start(i) < end; i++)
                yield return i;
        }

        private IEnumerable<int> VisibleRows(Geometry g) { return VisibleIndices(g.FixedRows, g.FirstRow, RowsCount, g.Top, g.Area.Bottom); }
        private IEnumerable<int> VisibleCols(Geometry g) { return VisibleIndices(g.FixedCols, g.FirstCol, ColumnsCount, g.Left, g.Area.Right); }

        private Rectangle CellRect(Geometry g, Position o)
        {
            Cell cell = m_Cells[o.Row, o.Column];
            int r1 = Math.Min(RowsCount, o.Row + (cell == null ? 1 : cell.RowSpan)) - 1;
            int c1 = Math.Min(ColumnsCount, o.Column + (cell == null ? 1 : cell.ColumnSpan)) - 1;
            return Rectangle.FromLTRB(g.Left(o.Column), g.Top(o.Row), g.Right(c1), g.Bottom(r1));
        }

        // The part of the area a cell may paint in: fixed cells never over scrolled ones and back.
        private static Rectangle ClipFor(Geometry g, Position o)
        {
            int fixedBottom = g.Area.Y + g.RowCum[g.FixedRows], fixedRight = g.Area.X + g.ColCum[g.FixedCols];
            int top = o.Row < g.FixedRows ? g.Area.Y : fixedBottom, bottom = o.Row < g.FixedRows ? fixedBottom : g.Area.Bottom;
            int left = o.Column < g.FixedCols ? g.Area.X : fixedRight, right = o.Column < g.FixedCols ? fixedRight : g.Area.Right;
            return Rectangle.Intersect(g.Area, Rectangle.FromLTRB(left, top, right + 1, bottom + 1));
        }

        private void LayoutScrollBars()
        {
            int b = Inset, fr = Math.Min(m_FixedRows, RowsCount), fc = Math.Min(m_FixedColumns, ColumnsCount);
            int totalH = 0, totalW = 0, fixedH = 0, fixedW = 0;
            for (int r = 0; r < RowsCount; r++) { totalH += Rows[r].Height; if (r < fr) fixedH += Rows[r].Height; }
            for (int c = 0; c < ColumnsCount; c++) { totalW += Columns[c].Width; if (c < fc) fixedW += Columns[c].Width; }
            bool needV = false, needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = RowsCount > fr && totalH > ClientSize.Height - 2 * b - (needH ? m_HBar.Height : 0);
                needH = ColumnsCount > fc && totalW > ClientSize.Width - 2 * b - (needV ? m_VBar.Width : 0);
            }
            m_NeedV = needV;
            m_NeedH = needH;
            int areaW = Math.Max(0, ClientSize.Width - 2 * b - (needV ? m_VBar.Width : 0));
            int areaH = Math.Max(0, ClientSize.Height - 2 * b - (needH ? m_HBar.Height : 0));
            SetBar(m_VBar, needV, RowsCount - fr, FitFromEnd(Rows.List.ConvertAll(r => r.Height), fr, areaH - fixedH));
            SetBar(m_HBar, needH, ColumnsCount - fc, FitFromEnd(Columns.List.ConvertAll(c => c.Width), fc, areaW - fixedW));
            m_VBar.SetBounds(ClientSize.Width - b - m_VBar.Width, b, m_VBar.Width, areaH);
            m_HBar.SetBounds(b, ClientSize.Height - b - m_HBar.Height, areaW, m_HBar.Height);
        }

        // How many of the last scrollable rows (or columns) fit in the space left by the fixed ones.
        private static int FitFromEnd(List<int> sizes, int first, int space)
        {
            int fit = 0;
            for (int i = sizes.Count - 1; i >= first && space >= sizes[i]; i--, fit++)
                space -= sizes[i];
            return Math.Max(1, fit);
        }

        private static void SetBar(ScrollBar bar, bool needed, int count, int fit)
        {
            int value = needed ? Math.Min(bar.Value, Math.Max(0, count - fit)) : 0;
            bar.Value = 0;
            bar.Minimum = 0;
            bar.Maximum = Math.Max(0, count - 1);
            bar.SmallChange = 1;
            bar.LargeChange = fit;
            bar.Value = value;
            bar.Visible = needed;
        }

        private static int MaxValue(ScrollBar bar)
        {
            return Math.Max(0, bar.Maximum - bar.LargeChange + 1);
        }

        private void OnScrollBar(object sender, ScrollEventArgs e)
        {
            EndEdit(false);
            Invalidate();
        }

        private void EnsureVisible(Position p)
        {
            Geometry g = GetGeometry();
            if (m_NeedV && p.Row >= g.FixedRows)
            {
                int off = m_VBar.Value;
                if (p.Row - g.FixedRows < off)
                    off = p.Row - g.FixedRows;
                while (off < MaxValue(m_VBar) && g.Area.Y + g.RowCum[p.Row + 1] - (g.RowCum[g.FixedRows + off] - g.RowCum[g.FixedRows]) > g.Area.Bottom)
                    off++;
                m_VBar.Value = off;
            }
            if (m_NeedH && p.Column >= g.FixedCols)
            {
                int off = m_HBar.Value;
                if (p.Column - g.FixedCols < off)
                    off = p.Column - g.FixedCols;
                while (off < MaxValue(m_HBar) && g.Area.X + g.ColCum[p.Column + 1] - (g.ColCum[g.FixedCols + off] - g.ColCum[g.FixedCols]) > g.Area.Right)
                    off++;
                m_HBar.Value = off;
            }
        }

        private Position HitTest(Point pt)
        {
            Geometry g = GetGeometry();
            if (!g.Area.Contains(pt))
                return Position.Empty;
            int row = -1, col = -1;
            foreach (int r in VisibleRows(g))
                if (pt.Y >= g.Top(r) && pt.Y < g.Bottom(r)) { row = r; break; }
            foreach (int c in VisibleCols(g))
                if (pt.X >= g.Left(c) && pt.X < g.Right(c)) { col = c; break; }
            return row < 0 || col < 0 ? Position.Empty : GetOrigin(row, col);
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            Geometry g = GetGeometry();
            HashSet<Position> drawn = new HashSet<Position>();
            foreach (int r in VisibleRows(g))
                foreach (int c in VisibleCols(g))
                {
                    Position o = GetOrigin(r, c);
                    if (!drawn.Add(o))
                        continue;
                    Cell cell = m_Cells[o.Row, o.Column];
                    gr.SetClip(ClipFor(g, o));
                    SourceGrid.Cells.Views.Cell view = cell == null || cell.View == null ? SourceGrid.Cells.Views.Cell.Default : cell.View;
                    view.Draw(gr, CellRect(g, o), cell == null ? null : cell.DisplayText, Font, 1f);
                }
            Position a = Selection.ActivePosition;
            if (!a.IsEmpty && drawn.Contains(a))
            {
                Rectangle rect = CellRect(g, a);
                gr.SetClip(g.Area);
                if (m_SelectionMode == GridSelectionMode.Row)
                {
                    Rectangle row = Rectangle.FromLTRB(g.Area.X, rect.Top, g.Right(ColumnsCount - 1), rect.Bottom);
                    using (SolidBrush sel = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
                        gr.FillRectangle(sel, row);
                }
                using (Pen pen = new Pen(Focused || m_EditCell != null ? SystemColors.Highlight : SystemColors.ControlDark, 2f))
                    gr.DrawRectangle(pen, rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
            }
            gr.ResetClip();
            if (m_BorderStyle == BorderStyle.FixedSingle)
                gr.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            else if (m_BorderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(gr, ClientRectangle);
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutScrollBars();
            PlaceEditor();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled)
                EndEdit(false);
            base.OnEnabledChanged(e);
        }

        // ---- focus and editing ----

        /// <summary>Moves the active cell: ends the edit, raises FocusLeft, then FocusEntered, then starts a Focus-mode editor.</summary>
        internal bool SetActive(Position p)
        {
            if (!p.IsEmpty)
            {
                if (p.Row >= RowsCount || p.Column >= ColumnsCount)
                    return false;
                p = GetOrigin(p.Row, p.Column);
            }
            Position old = Selection.ActivePosition;
            if (p == old)
                return true;
            EndEdit(false);
            Cell oldCell = GetCell(old);
            if (oldCell != null)
            {
                if (oldCell.Editor != null)
                    oldCell.Editor.DropPending();
                foreach (ControllerBase c in oldCell.Controllers)
                    c.OnFocusLeft(new CellContext(this, old, oldCell), EventArgs.Empty);
            }
            Selection.ActivePosition = p;
            Invalidate();
            if (!p.IsEmpty)
                EnsureVisible(p);
            Cell cell = GetCell(p);
            if (cell == null)
                return true;
            foreach (ControllerBase c in cell.Controllers)
                c.OnFocusEntered(new CellContext(this, p, cell), EventArgs.Empty);
            if (cell.Editor != null && (cell.Editor.EditableMode & EditableMode.Focus) != 0)
                BeginEdit(p, null);
            return true;
        }

        /// <summary>Lays the cell's editor control over the cell; text, when given, replaces the value shown.</summary>
        internal bool BeginEdit(Position p, string text)
        {
            Cell cell = GetCell(p);
            if (cell == null || cell.Editor == null || !cell.Editor.EnableEdit || !Enabled)
                return false;
            if (m_EditCell == cell)
                return true;
            EndEdit(false);
            EditorBase editor = cell.Editor;
            Control ctl = editor.EditControl;
            if (ctl.Parent != this)
                Controls.Add(ctl);
            if (m_Hooked.Add(ctl))
            {
                ctl.KeyDown += OnEditorKeyDown;
                ctl.Leave += delegate { if (m_Editor != null && m_Editor.EditControl == ctl) EndEdit(false, false); };
            }
            m_EditCell = cell;
            m_Editor = editor;
            m_EditPos = p;
            editor.EditingGrid = this;
            editor.SetControlValue(editor.TakeStartValue(cell.Value));
            if (text != null)
            {
                ctl.Text = text;
                if (ctl is TextBoxBase) ((TextBoxBase)ctl).Select(text.Length, 0);
                else if (ctl is System.Windows.Forms.ComboBox && ((System.Windows.Forms.ComboBox)ctl).DropDownStyle != ComboBoxStyle.DropDownList)
                    ((System.Windows.Forms.ComboBox)ctl).Select(text.Length, 0);
            }
            PlaceEditor();
            ctl.Visible = true;
            ctl.BringToFront();
            ctl.Focus();
            Invalidate();
            return true;
        }

        /// <summary>Stores the editor's converted value (unless cancel) and hides the editor; false when the text did not convert.</summary>
        internal bool EndEdit(bool cancel)
        {
            return EndEdit(cancel, true);
        }

        // refocus is false when the editor is losing focus to another control, which keeps it.
        private bool EndEdit(bool cancel, bool refocus)
        {
            Cell cell = m_EditCell;
            EditorBase editor = m_Editor;
            if (cell == null)
                return true;
            m_EditCell = null;
            m_Editor = null;
            editor.EditingGrid = null;
            bool ok = true;
            if (!cancel)
            {
                object value;
                ok = editor.GetControlValue(out value);
                if (ok && !Equals(value, cell.Value))
                    cell.Value = value;
            }
            Control ctl = editor.EditControl;
            bool hadFocus = refocus && ctl.ContainsFocus;
            ctl.Visible = false;
            if (hadFocus)
                Focus();
            Invalidate();
            return ok;
        }

        private void PlaceEditor()
        {
            if (m_EditCell == null)
                return;
            Rectangle r = CellRect(GetGeometry(), m_EditPos);
            m_Editor.EditControl.SetBounds(r.X + 1, r.Y + 1, Math.Max(1, r.Width - 1), Math.Max(1, r.Height - 1));
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                EndEdit(e.KeyCode == Keys.Escape);
                Focus();
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
                return;
            Position p = HitTest(e.Location);
            if (p.IsEmpty || !SetActive(p))
                return;
            Cell cell = GetCell(p);
            if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.SingleClick) != 0)
                BeginEdit(p, null);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Cell cell = GetCell(Selection.ActivePosition);
            if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.DoubleClick) != 0)
                BeginEdit(Selection.ActivePosition, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!m_NeedV)
                return;
            EndEdit(false);
            m_VBar.Value = Math.Max(0, Math.Min(MaxValue(m_VBar), m_VBar.Value - e.Delta / 120 * 3));
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Tab:
                    return (keyData & (Keys.Control | Keys.Alt)) == 0;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || RowsCount == 0 || ColumnsCount == 0)
                return;
            Position a = Selection.ActivePosition;
            Cell cell = GetCell(a);
            int rs = cell == null ? 1 : cell.RowSpan, cs = cell == null ? 1 : cell.ColumnSpan;
            Position to = Position.Empty;
            if (a.IsEmpty)
                to = new Position(0, 0);
            else if (e.KeyCode == Keys.Up) to = new Position(a.Row - 1, a.Column);
            else if (e.KeyCode == Keys.Down) to = new Position(a.Row + rs, a.Column);
            else if (e.KeyCode == Keys.Left) to = new Position(a.Row, a.Column - 1);
            else if (e.KeyCode == Keys.Right) to = new Position(a.Row, a.Column + cs);
            else if (e.KeyCode == Keys.Tab && e.Shift) to = a.Column > 0 ? new Position(a.Row, a.Column - 1) : new Position(a.Row - 1, ColumnsCount - 1);
            else if (e.KeyCode == Keys.Tab) to = a.Column + cs < ColumnsCount ? new Position(a.Row, a.Column + cs) : new Position(a.Row + rs, 0);
            else if (e.KeyCode == Keys.F2 && cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.F2Key) != 0)
                BeginEdit(a, null);
            if (to.Row >= 0 && to.Column >= 0 && to.Row < RowsCount && to.Column < ColumnsCount)
            {
                SetActive(to);
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            Cell cell = GetCell(Selection.ActivePosition);
            if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & EditableMode.AnyKey) != 0)
                e.Handled = BeginEdit(Selection.ActivePosition, e.KeyChar.ToString());
        }

        // ---- printing support ----

        internal string GetDisplayText(Position p)
        {
            Cell cell = GetCell(p);
            return cell == null ? null : cell.DisplayText;
        }

        internal SourceGrid.Cells.Views.Cell GetView(Position p)
        {
            Cell cell = GetCell(p);
            return cell == null || cell.View == null ? SourceGrid.Cells.Views.Cell.Default : cell.View;
        }

        internal Size GetSpan(Position p)
        {
            Cell cell = GetCell(p);
            return cell == null ? new Size(1, 1) : new Size(cell.ColumnSpan, cell.RowSpan);
        }
    }

    /// <summary>A grid that keeps a Cell object per position.</summary>
    public class Grid : GridVirtual
    {
        /// <summary>The cell placed at exactly this position (null where a span covers it and none was placed).</summary>
        public Cell this[int row, int column]
        {
            get { return GetCell(new Position(row, column)); }
            set
            {
                if (row < 0 || column < 0 || row >= RowsCount || column >= ColumnsCount)
                    throw new ArgumentOutOfRangeException();
                SetCell(row, column, value);
            }
        }

        public void Redim(int rowsCount, int columnsCount)
        {
            SetSize(rowsCount, columnsCount);
        }

        /// <summary>Sets the value of every cell in the region to null (through the cells' controllers).</summary>
        public void ClearValues(RangeRegion region)
        {
            foreach (Range r in region.Ranges)
                for (int i = r.Start.Row; i <= r.End.Row; i++)
                    for (int j = r.Start.Column; j <= r.End.Column; j++)
                    {
                        Cell cell = GetCell(new Position(i, j));
                        if (cell != null)
                            cell.Value = null;
                    }
        }
    }
}
