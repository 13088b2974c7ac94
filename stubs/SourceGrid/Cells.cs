// Stand-in for the SourceGrid library (not served here), written from this project's callers:
// cells, their views (colours, font, alignment, border), editors (typed text box, combo box of
// standard values) and the CustomEvents controller.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevAge.ComponentModel.Validator;
using SourceGrid.Cells.Controllers;

namespace SourceGrid.Cells
{
    public class Cell
    {
        private object m_Value;
        private int m_RowSpan = 1, m_ColumnSpan = 1;
        private readonly List<ControllerBase> m_Controllers = new List<ControllerBase>();

        public Cell() { }

        public Cell(object value)
        {
            m_Value = value;
        }

        internal GridVirtual Grid;
        internal Position Position = SourceGrid.Position.Empty;

        public Views.Cell View { get; set; }
        public Editors.EditorBase Editor { get; set; }

        /// <summary>Setting it runs the controllers' ValueChanging (which may replace the value) and ValueChanged.</summary>
        public object Value
        {
            get { return m_Value; }
            set
            {
                CellContext context = new CellContext(Grid, Position, this);
                ValueChangeEventArgs args = new ValueChangeEventArgs(value);
                foreach (ControllerBase c in m_Controllers.ToArray())
                    c.OnValueChanging(context, args);
                m_Value = args.NewValue;
                if (Grid != null)
                    Grid.Invalidate();
                foreach (ControllerBase c in m_Controllers.ToArray())
                    c.OnValueChanged(context, EventArgs.Empty);
            }
        }

        public int RowSpan
        {
            get { return m_RowSpan; }
            set { m_RowSpan = Math.Max(1, value); if (Grid != null) Grid.OnLayoutChanged(); }
        }

        public int ColumnSpan
        {
            get { return m_ColumnSpan; }
            set { m_ColumnSpan = Math.Max(1, value); if (Grid != null) Grid.OnLayoutChanged(); }
        }

        /// <summary>The grid column the cell is in (null while the cell is in no grid).</summary>
        public ColumnInfo Column
        {
            get { return Grid == null ? null : Grid.Columns[Position.Column]; }
        }

        public void AddController(ControllerBase controller)
        {
            m_Controllers.Add(controller);
        }

        internal IEnumerable<ControllerBase> Controllers { get { return m_Controllers.ToArray(); } }

        /// <summary>The text shown: the editor's display string when there is an editor.</summary>
        internal string DisplayText
        {
            get { return Editor != null ? Editor.ToDisplayString(m_Value) : Convert.ToString(m_Value, CultureInfo.CurrentCulture); }
        }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>How a cell is drawn. One view may be shared by many cells.</summary>
    public class Cell
    {
        internal static readonly Cell Default = new Cell();

        public Cell()
        {
            ForeColor = Color.Black;
            BackColor = Color.White;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            DevAge.Drawing.BorderLine line = new DevAge.Drawing.BorderLine(Color.LightGray);
            Border = new DevAge.Drawing.RectangleBorder(line, line);
        }

        public DevAge.Drawing.RectangleBorder Border { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }

        /// <summary>
        /// Fills r, writes the text and draws the border on r's edges; the right and bottom lines
        /// fall on the next cell's left and top, so neighbouring cells share one line.
        /// </summary>
        internal void Draw(Graphics g, RectangleF r, string text, Font defaultFont, float fontScale)
        {
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, r);
            Font font = Font ?? defaultFont;
            Font scaled = fontScale == 1f ? font : new Font(font.FontFamily, Math.Max(1f, font.Size * fontScale), font.Style);
            int a = (int)TextAlignment;
            using (StringFormat sf = new StringFormat())
            using (SolidBrush fore = new SolidBrush(ForeColor))
            {
                sf.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                sf.LineAlignment = a < 16 ? StringAlignment.Near : a < 256 ? StringAlignment.Center : StringAlignment.Far;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.LineLimit;
                RectangleF tr = RectangleF.Inflate(r, -2f, -1f);
                if (!string.IsNullOrEmpty(text) && tr.Width > 0 && tr.Height > 0)
                    g.DrawString(text, scaled, fore, tr, sf);
            }
            if (scaled != font)
                scaled.Dispose();
            DevAge.Drawing.RectangleBorder b = Border;
            Line(g, b.Top, r.Left, r.Top, r.Right, r.Top);
            Line(g, b.Bottom, r.Left, r.Bottom, r.Right, r.Bottom);
            Line(g, b.Left, r.Left, r.Top, r.Left, r.Bottom);
            Line(g, b.Right, r.Right, r.Top, r.Right, r.Bottom);
        }

        private static void Line(Graphics g, DevAge.Drawing.BorderLine line, float x1, float y1, float x2, float y2)
        {
            if (line.Width <= 0)
                return;
            using (Pen pen = new Pen(line.Color, line.Width))
                g.DrawLine(pen, x1, y1, x2, y2);
        }
    }
}

namespace SourceGrid.Cells.Editors
{
    /// <summary>
    /// Edits a cell's value through a Windows Forms control laid over the cell. The typed text is
    /// converted to ValueType (through a bound ValueMapping first); text that cannot be converted
    /// leaves the cell as it was.
    /// </summary>
    public abstract class EditorBase
    {
        private object m_Pending;
        private bool m_HasPending;

        protected EditorBase(Type type)
        {
            ValueType = type;
            EnableEdit = true;
            EditableMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.AnyKey;
        }

        internal Type ValueType { get; private set; }
        public bool EnableEdit { get; set; }
        public bool AllowNull { get; set; }
        public EditableMode EditableMode { get; set; }

        /// <summary>Shown when editing a cell that holds null, and stored for empty text when null is not allowed.</summary>
        public object DefaultValue { get; set; }

        internal ValueMapping Mapping;
        internal GridVirtual EditingGrid;

        /// <summary>Puts a value into the editor: now if it is editing, else when it next starts editing.</summary>
        public void SetEditValue(object value)
        {
            if (EditingGrid != null)
            {
                SetControlValue(value);
            }
            else
            {
                m_Pending = value;
                m_HasPending = true;
            }
        }

        internal object TakeStartValue(object cellValue)
        {
            object v = m_HasPending ? m_Pending : (cellValue ?? DefaultValue);
            m_HasPending = false;
            m_Pending = null;
            return v;
        }

        internal void DropPending()
        {
            m_HasPending = false;
            m_Pending = null;
        }

        internal abstract System.Windows.Forms.Control EditControl { get; }
        internal abstract void SetControlValue(object value);
        internal abstract bool GetControlValue(out object value);

        internal string ToDisplayString(object value)
        {
            string s;
            if (value == null)
                return string.Empty;
            if (Mapping != null && Mapping.TryGetDisplay(value, out s))
                return s;
            TypeConverter conv = TypeDescriptor.GetConverter(ValueType);
            if (ValueType.IsInstanceOfType(value) && conv.CanConvertTo(typeof(string)))
                return conv.ConvertToString(null, CultureInfo.CurrentCulture, value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal bool TryParse(string text, out object value)
        {
            value = null;
            if (Mapping != null && Mapping.TryGetValue(text, out value))
                return true;
            if (string.IsNullOrEmpty(text))
            {
                if (AllowNull)
                    return true;
                value = DefaultValue ?? (ValueType == typeof(string) ? string.Empty : null);
                return value != null;
            }
            try
            {
                value = TypeDescriptor.GetConverter(ValueType).ConvertFromString(null, CultureInfo.CurrentCulture, text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class TextBox : EditorBase
    {
        private readonly System.Windows.Forms.TextBox m_Control = new System.Windows.Forms.TextBox();

        public TextBox(Type type) : base(type) { }

        internal override System.Windows.Forms.Control EditControl { get { return m_Control; } }

        internal override void SetControlValue(object value)
        {
            m_Control.Text = ToDisplayString(value);
            m_Control.SelectAll();
        }

        internal override bool GetControlValue(out object value)
        {
            return TryParse(m_Control.Text, out value);
        }
    }

    /// <summary>
    /// Offers the standard values (shown through a bound ValueMapping); when exclusive only they
    /// can be chosen, else any text converting to ValueType may be typed.
    /// </summary>
    public class ComboBox : EditorBase
    {
        private readonly IEnumerable m_StandardValues;
        private readonly List<object> m_Items = new List<object>();

        public ComboBox(Type type, IEnumerable standardValues, bool exclusive) : base(type)
        {
            m_StandardValues = standardValues;
            Control = new System.Windows.Forms.ComboBox();
            Control.DropDownStyle = exclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public System.Windows.Forms.ComboBox Control { get; private set; }

        internal override System.Windows.Forms.Control EditControl { get { return Control; } }

        internal override void SetControlValue(object value)
        {
            // The values are read again each time, as callers add to their lists after construction.
            m_Items.Clear();
            Control.Items.Clear();
            if (m_StandardValues != null)
            {
                foreach (object v in m_StandardValues)
                {
                    m_Items.Add(v);
                    Control.Items.Add(ToDisplayString(v));
                }
            }
            int index = m_Items.IndexOf(value);
            Control.SelectedIndex = index;
            if (index < 0 && Control.DropDownStyle != ComboBoxStyle.DropDownList)
                Control.Text = ToDisplayString(value);
        }

        internal override bool GetControlValue(out object value)
        {
            int index = Control.SelectedIndex;
            if (index >= 0 && index < m_Items.Count && Control.Text == (string)Control.Items[index])
            {
                value = m_Items[index];
                return true;
            }
            return TryParse(Control.Text, out value);
        }
    }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>Receives a cell's events; the CellContext is passed as sender.</summary>
    public abstract class ControllerBase
    {
        public virtual void OnFocusEntered(CellContext sender, EventArgs e) { }
        public virtual void OnFocusLeft(CellContext sender, EventArgs e) { }
        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e) { }
        public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
    }

    public class CustomEvents : ControllerBase
    {
        public event EventHandler FocusEntered;
        public event EventHandler FocusLeft;
        public event ValueChangeEventHandler ValueChanging;
        public event EventHandler ValueChanged;

        public override void OnFocusEntered(CellContext sender, EventArgs e)
        {
            if (FocusEntered != null) FocusEntered(sender, e);
        }

        public override void OnFocusLeft(CellContext sender, EventArgs e)
        {
            if (FocusLeft != null) FocusLeft(sender, e);
        }

        public override void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
            if (ValueChanging != null) ValueChanging(sender, e);
        }

        public override void OnValueChanged(CellContext sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(sender, e);
        }
    }
}
