// Stand-in for the SourceGrid library (not served here), written from this project's callers:
// positions and ranges, the enums, the value-change arguments, the cell context handed to
// controllers, the row/column collections and the selection.
using System;
using System.Collections.Generic;
using SourceGrid.Cells;

namespace SourceGrid
{
    public enum CellOptimizeMode { None, ForRows, ForRowsOnly }

    public enum GridSelectionMode { Cell, Row }

    [Flags]
    public enum EditableMode
    {
        None = 0, Focus = 1, F2Key = 2, SingleClick = 4, DoubleClick = 8, AnyKey = 16
    }

    public struct Position
    {
        public static readonly Position Empty = new Position(-1, -1);

        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row;
        public int Column;

        public bool IsEmpty { get { return Row < 0 || Column < 0; } }

        public override bool Equals(object obj)
        {
            return obj is Position && ((Position)obj).Row == Row && ((Position)obj).Column == Column;
        }

        public override int GetHashCode() { return Row * 4099 + Column; }

        public static bool operator ==(Position a, Position b) { return a.Equals(b); }

        public static bool operator !=(Position a, Position b) { return !a.Equals(b); }
    }

    /// <summary>Rows and columns from Start to End, both included.</summary>
    public struct Range
    {
        public Range(int startRow, int startCol, int endRow, int endCol)
        {
            Start = new Position(Math.Min(startRow, endRow), Math.Min(startCol, endCol));
            End = new Position(Math.Max(startRow, endRow), Math.Max(startCol, endCol));
        }

        public Position Start;
        public Position End;
    }

    public class RangeRegion
    {
        private readonly List<Range> m_Ranges = new List<Range>();

        public RangeRegion() { }

        public RangeRegion(Range range)
        {
            m_Ranges.Add(range);
        }

        internal List<Range> Ranges { get { return m_Ranges; } }

        public int[] GetRowsIndex()
        {
            SortedSet<int> rows = new SortedSet<int>();
            foreach (Range r in m_Ranges)
                for (int i = r.Start.Row; i <= r.End.Row; i++)
                    rows.Add(i);
            return new List<int>(rows).ToArray();
        }
    }

    public class ValueChangeEventArgs : EventArgs
    {
        public ValueChangeEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        /// <summary>Handlers may replace the value that is about to be stored.</summary>
        public object NewValue { get; set; }
    }

    public delegate void ValueChangeEventHandler(object sender, ValueChangeEventArgs e);

    /// <summary>A cell at a position of a grid; the sender of the controller events.</summary>
    public class CellContext
    {
        public CellContext(GridVirtual grid, Position position)
            : this(grid, position, grid == null ? null : grid.GetCell(position))
        {
        }

        internal CellContext(GridVirtual grid, Position position, Cell cell)
        {
            Grid = grid;
            Position = position;
            Cell = cell;
        }

        internal GridVirtual Grid { get; private set; }
        public Position Position { get; private set; }
        public Cell Cell { get; private set; }

        /// <summary>Setting it goes through the cell's ValueChanging and ValueChanged controllers.</summary>
        public object Value
        {
            get { return Cell == null ? null : Cell.Value; }
            set { if (Cell != null) Cell.Value = value; }
        }

        /// <summary>Ends the grid's current edit, storing the typed value unless cancel is true.</summary>
        public bool EndEdit(bool cancel)
        {
            return Grid == null || Grid.EndEdit(cancel);
        }
    }

    public class RowInfo
    {
        private readonly GridVirtual m_Grid;
        private int m_Height;

        internal RowInfo(GridVirtual grid, int height)
        {
            m_Grid = grid;
            m_Height = height;
        }

        public int Height
        {
            get { return m_Height; }
            set { m_Height = Math.Max(0, value); m_Grid.OnLayoutChanged(); }
        }
    }

    public class ColumnInfo
    {
        private readonly GridVirtual m_Grid;
        private int m_Width;

        internal ColumnInfo(GridVirtual grid, int width)
        {
            m_Grid = grid;
            m_Width = width;
        }

        public int Width
        {
            get { return m_Width; }
            set { m_Width = Math.Max(0, value); m_Grid.OnLayoutChanged(); }
        }
    }

    public class RowInfoCollection
    {
        private readonly GridVirtual m_Grid;
        internal readonly List<RowInfo> List = new List<RowInfo>();

        internal RowInfoCollection(GridVirtual grid) { m_Grid = grid; }

        public int Count { get { return List.Count; } }

        public RowInfo this[int index] { get { return List[index]; } }

        public void SetCount(int count)
        {
            m_Grid.SetSize(count, m_Grid.ColumnsCount);
        }
    }

    public class ColumnInfoCollection
    {
        private readonly GridVirtual m_Grid;
        internal readonly List<ColumnInfo> List = new List<ColumnInfo>();

        internal ColumnInfoCollection(GridVirtual grid) { m_Grid = grid; }

        public int Count { get { return List.Count; } }

        public ColumnInfo this[int index] { get { return List[index]; } }
    }

    public class Selection
    {
        private readonly GridVirtual m_Grid;

        internal Selection(GridVirtual grid)
        {
            m_Grid = grid;
            ActivePosition = Position.Empty;
        }

        /// <summary>The focused cell, or Position.Empty.</summary>
        public Position ActivePosition { get; internal set; }

        /// <summary>Makes pos the active cell, raising FocusLeft and FocusEntered.</summary>
        public bool Focus(Position pos, bool resetSelection)
        {
            return m_Grid.SetActive(pos);
        }

        /// <summary>The active cell, or its whole row when the grid selects rows.</summary>
        public RangeRegion GetSelectionRegion()
        {
            Position p = ActivePosition;
            if (p.IsEmpty)
                return new RangeRegion();
            if (m_Grid.SelectionMode == GridSelectionMode.Row)
                return new RangeRegion(new Range(p.Row, 0, p.Row, Math.Max(0, m_Grid.ColumnsCount - 1)));
            return new RangeRegion(new Range(p.Row, p.Column, p.Row, p.Column));
        }
    }
}

namespace SourceGrid.Conditions
{
    // The print documents import this namespace but use nothing from it.
    internal static class ConditionsNamespace { }
}
