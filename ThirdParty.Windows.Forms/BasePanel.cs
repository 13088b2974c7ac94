using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// A panel with a caption bar at its top: the image, the Text, and at the right an expand icon
    /// and, where the derived panel has one, a close icon. Child controls are laid out below the
    /// caption (see DisplayRectangle).
    /// </summary>
    public abstract class BasePanel : System.Windows.Forms.Panel
    {
        private Font captionFont;
        private int captionHeight = 25;
        private Image image;
        private bool showExpandIcon;
        private ToolTip iconToolTip;
        private string iconToolTipText;

        protected BasePanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The caption font; the control's Font while none is set.
        /// </summary>
        public Font CaptionFont
        {
            get { return captionFont ?? Font; }
            set { captionFont = value; Invalidate(); }
        }

        public int CaptionHeight
        {
            get { return captionHeight; }
            set
            {
                captionHeight = value;
                PerformLayout();
                if (Parent != null)
                    Parent.PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// Drawn at the left of the caption, scaled down to the caption height.
        /// </summary>
        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public PanelStyle PanelStyle { get; set; }

        public bool ShowExpandIcon
        {
            get { return showExpandIcon; }
            set { showExpandIcon = value; Invalidate(); }
        }

        public string ToolTipTextCloseIcon { get; set; }
        public string ToolTipTextExpandIconPanelCollapsed { get; set; }
        public string ToolTipTextExpandIconPanelExpanded { get; set; }

        /// <summary>
        /// The area below the caption, inside the one-pixel border.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Size size = ClientSize;
                return new Rectangle(1, captionHeight, Math.Max(0, size.Width - 2), Math.Max(0, size.Height - captionHeight - 1));
            }
        }

        /// <summary>
        /// Whether the content is shown; the expand icon points up while it is.
        /// </summary>
        protected abstract bool IsExpanded { get; }

        protected virtual bool HasCloseIcon
        {
            get { return false; }
        }

        protected Rectangle CloseIconBounds
        {
            get { return HasCloseIcon ? new Rectangle(Width - captionHeight, 0, captionHeight, captionHeight) : Rectangle.Empty; }
        }

        protected Rectangle ExpandIconBounds
        {
            get
            {
                int right = HasCloseIcon ? Width - captionHeight : Width;
                return showExpandIcon ? new Rectangle(right - captionHeight, 0, captionHeight, captionHeight) : Rectangle.Empty;
            }
        }

        /// <summary>
        /// Fills the caption with a gradient from begin to end (through middle unless it is Empty),
        /// then draws the image, the text, the icons and the border.
        /// </summary>
        protected void DrawCaption(Graphics graphics, Color begin, Color middle, Color end, LinearGradientMode mode, Color textColor, PanelColors colors)
        {
            Rectangle caption = new Rectangle(0, 0, Width, captionHeight);
            if (caption.Width <= 2 || caption.Height <= 2)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(caption, begin, end, mode))
            {
                if (!middle.IsEmpty)
                {
                    ColorBlend blend = new ColorBlend(3);
                    blend.Colors = new Color[] { begin, middle, end };
                    blend.Positions = new float[] { 0f, 0.5f, 1f };
                    brush.InterpolationColors = blend;
                }
                graphics.FillRectangle(brush, caption);
            }
            using (Pen pen = new Pen(colors.InnerBorderColor))
                graphics.DrawRectangle(pen, 1, 1, caption.Width - 3, caption.Height - 3);

            int x = 4;
            if (image != null)
            {
                int size = Math.Min(image.Height, caption.Height - 4);
                graphics.DrawImage(image, x, (caption.Height - size) / 2, size, size);
                x += size + 4;
            }
            int right = showExpandIcon ? ExpandIconBounds.Left : HasCloseIcon ? CloseIconBounds.Left : caption.Width - 2;
            TextRenderer.DrawText(graphics, Text, CaptionFont, new Rectangle(x, 0, Math.Max(0, right - x), caption.Height), textColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            using (new UseAntiAlias(graphics))
            {
                if (showExpandIcon)
                {
                    Rectangle r = ExpandIconBounds;
                    int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2, d = IsExpanded ? -2 : 2;
                    using (Pen pen = new Pen(colors.CaptionExpandIcon, 2f))
                        graphics.DrawLines(pen, new Point[] { new Point(cx - 4, cy - d), new Point(cx, cy + d), new Point(cx + 4, cy - d) });
                }
                if (HasCloseIcon)
                {
                    Rectangle r = CloseIconBounds;
                    int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                    using (Pen pen = new Pen(colors.CaptionCloseIcon, 2f))
                    {
                        graphics.DrawLine(pen, cx - 4, cy - 4, cx + 4, cy + 4);
                        graphics.DrawLine(pen, cx - 4, cy + 4, cx + 4, cy - 4);
                    }
                }
            }
            using (Pen pen = new Pen(colors.BorderColor))
                graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        protected virtual void OnCloseIconClick()
        {
        }

        protected virtual void OnCaptionClick(bool onExpandIcon)
        {
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (CloseIconBounds.Contains(e.Location))
                OnCloseIconClick();
            else if (e.Y < captionHeight)
                OnCaptionClick(ExpandIconBounds.Contains(e.Location));
        }

        /// <summary>
        /// Shows the tool tip text of the icon under the mouse, if any.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = null;
            if (CloseIconBounds.Contains(e.Location))
                text = ToolTipTextCloseIcon;
            else if (ExpandIconBounds.Contains(e.Location))
                text = IsExpanded ? ToolTipTextExpandIconPanelExpanded : ToolTipTextExpandIconPanelCollapsed;
            if (text == iconToolTipText)
                return;
            iconToolTipText = text;
            if (iconToolTip == null)
                iconToolTip = new ToolTip();
            iconToolTip.SetToolTip(this, text);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && iconToolTip != null)
            {
                iconToolTip.Dispose();
                iconToolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
