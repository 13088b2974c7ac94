// Stand-in for the Pabo MozBar library (not served here), written from this project's callers.
// A pane that stacks its items top to bottom; each item is a Control whose Click is raised by a mouse click.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.MozBar
{
    public class MozPane : Control, ISupportInitialize
    {
        private readonly MozItemCollection items;
        private readonly MozItemColors itemColors = new MozItemColors();
        private Color borderColor = SystemColors.ControlDark;

        public MozPane()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            items = new MozItemCollection(this);
        }

        public MozItemCollection Items
        {
            get { return items; }
        }

        public MozItemColors ItemColors
        {
            get { return itemColors; }
        }

        public ImageList ImageList { get; set; }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = 4;
            foreach (MozItem item in items)
            {
                item.SetBounds(4, y, Math.Max(0, ClientSize.Width - 8), item.Height);
                y += item.Height + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(borderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    public class MozItemCollection : Collection<MozItem>
    {
        private readonly MozPane pane;

        internal MozItemCollection(MozPane pane)
        {
            this.pane = pane;
        }

        public void AddRange(MozItem[] items)
        {
            foreach (MozItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, MozItem item)
        {
            base.InsertItem(index, item);
            pane.Controls.Add(item);
            pane.PerformLayout();
        }
    }

    public class MozItemColors
    {
        public Color Background { get; set; } = Color.Transparent;
    }

    /// <summary>An image index into the pane's ImageList (-1 for none) or an image, per item state.</summary>
    public class MozItemImages
    {
        public int Normal { get; set; } = -1;
        public int Focus { get; set; } = -1;
        public int Selected { get; set; } = -1;
        public Image NormalImage { get; set; }
        public Image FocusImage { get; set; }
        public Image SelectedImage { get; set; }
    }

    public class MozItem : Control
    {
        private readonly MozItemImages images = new MozItemImages();
        private bool hot;

        public MozItem()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        public MozItemImages Images
        {
            get { return images; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 24); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            MozPane pane = Parent as MozPane;
            Color background = pane == null ? Color.Transparent : pane.ItemColors.Background;
            Rectangle r = ClientRectangle;
            if (hot)
                background = SystemColors.GradientInactiveCaption;
            if (background.A > 0)
                using (SolidBrush brush = new SolidBrush(background))
                    e.Graphics.FillRectangle(brush, r);
            if (hot)
                e.Graphics.DrawRectangle(SystemPens.Highlight, 0, 0, r.Width - 1, r.Height - 1);
            int x = 4;
            Image image = hot ? (images.FocusImage ?? ImageAt(pane, images.Focus)) : null;
            image = image ?? images.NormalImage ?? ImageAt(pane, images.Normal);
            if (image != null)
            {
                int size = Math.Min(image.Height, r.Height - 4);
                e.Graphics.DrawImage(image, x, (r.Height - size) / 2, size, size);
                x += size + 4;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, r.Width - x, r.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hot = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = false;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        private static Image ImageAt(MozPane pane, int index)
        {
            return pane != null && pane.ImageList != null && index >= 0 && index < pane.ImageList.Images.Count
                ? pane.ImageList.Images[index] : null;
        }
    }
}
