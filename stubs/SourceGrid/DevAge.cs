// Stand-in for the DevAge library that comes with SourceGrid (not served here), written from this
// project's callers: cell text alignment, cell borders, and the value/display-text mapping that a
// combo box editor is bound to.
using System;
using System.Collections;
using System.Drawing;

namespace DevAge.Drawing
{
    // Same numbers as System.Drawing.ContentAlignment.
    public enum ContentAlignment
    {
        TopLeft = 1, TopCenter = 2, TopRight = 4,
        MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
        BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
    }

    public struct BorderLine
    {
        public BorderLine(Color color) : this(color, 1) { }

        public BorderLine(Color color, int width)
        {
            Color = color;
            Width = width;
        }

        public Color Color;
        public int Width;
    }

    /// <summary>The first line is used for the top and bottom edges, the second for the left and right.</summary>
    public struct RectangleBorder
    {
        public RectangleBorder(BorderLine horizontal, BorderLine vertical)
        {
            Top = Bottom = horizontal;
            Left = Right = vertical;
        }

        public BorderLine Top, Bottom, Left, Right;
    }
}

namespace DevAge.ComponentModel.Validator
{
    /// <summary>
    /// Pairs ValueList[i] with DisplayStringList[i]: an editor bound to it shows the display string
    /// for a value, and turns a chosen display string back into its value. A text of SpecialType
    /// found in SpecialList is turned into the value at the same index.
    /// </summary>
    public class ValueMapping
    {
        public IList ValueList { get; set; }
        public IList DisplayStringList { get; set; }
        public IList SpecialList { get; set; }
        public Type SpecialType { get; set; }

        public void BindValidator(SourceGrid.Cells.Editors.EditorBase editor)
        {
            editor.Mapping = this;
        }

        internal bool TryGetDisplay(object value, out string display)
        {
            display = null;
            int i = ValueList == null ? -1 : ValueList.IndexOf(value);
            if (i < 0 || DisplayStringList == null || i >= DisplayStringList.Count)
                return false;
            display = Convert.ToString(DisplayStringList[i]);
            return true;
        }

        internal bool TryGetValue(object display, out object value)
        {
            value = null;
            if (ValueList == null)
                return false;
            int i = DisplayStringList == null ? -1 : DisplayStringList.IndexOf(display);
            if (i < 0 && SpecialList != null && SpecialType != null && SpecialType.IsInstanceOfType(display))
                i = SpecialList.IndexOf(display);
            if (i < 0 || i >= ValueList.Count)
                return false;
            value = ValueList[i];
            return true;
        }
    }
}
