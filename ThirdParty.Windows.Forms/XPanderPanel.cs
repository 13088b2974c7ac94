using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// A panel of an <see cref="XPanderPanelList"/>. A click on its caption expands it (collapsing
    /// the others of its list) or collapses it to its caption.
    /// </summary>
    public class XPanderPanel : BasePanel
    {
        private readonly CustomXPanderPanelColors customColors = new CustomXPanderPanelColors();
        private bool expand;
        private bool hot;
        private bool pressed;

        public CustomXPanderPanelColors CustomColors
        {
            get { return customColors; }
        }

        public bool Expand
        {
            get { return expand; }
            set
            {
                if (expand == value)
                    return;
                expand = value;
                XPanderPanelList list = Parent as XPanderPanelList;
                if (list != null)
                {
                    if (value)
                        list.CollapseOthers(this);
                    list.PerformLayout();
                }
                Invalidate();
            }
        }

        protected override bool IsExpanded
        {
            get { return expand; }
        }

        /// <summary>
        /// Caption colours come from the list's PanelColors when it has them, else from
        /// CustomColors; the state colours (pressed, expanded, under the mouse) always from
        /// CustomColors.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            XPanderPanelList list = Parent as XPanderPanelList;
            PanelColors colors = list != null && list.PanelColors != null ? list.PanelColors : customColors;
            Rectangle content = DisplayRectangle;
            using (SolidBrush brush = new SolidBrush(customColors.BackColor))
                e.Graphics.FillRectangle(brush, content);

            CustomXPanderPanelColors c = customColors;
            if (pressed)
                DrawCaption(e.Graphics, c.CaptionPressedGradientBegin, c.CaptionPressedGradientMiddle, c.CaptionPressedGradientEnd, LinearGradientMode.Vertical, c.CaptionSelectedText, colors);
            else if (expand)
                DrawCaption(e.Graphics, c.CaptionCheckedGradientBegin, c.CaptionCheckedGradientMiddle, c.CaptionCheckedGradientEnd, LinearGradientMode.Vertical, c.CaptionSelectedText, colors);
            else if (hot)
                DrawCaption(e.Graphics, colors.CaptionSelectedGradientBegin, c.CaptionSelectedGradientMiddle, colors.CaptionSelectedGradientEnd, LinearGradientMode.Vertical, c.CaptionSelectedText, colors);
            else if (list != null && list.CaptionStyle == CaptionStyle.Flat)
                DrawCaption(e.Graphics, c.FlatCaptionGradientBegin, Color.Empty, c.FlatCaptionGradientEnd, LinearGradientMode.Vertical, colors.CaptionText, colors);
            else
                DrawCaption(e.Graphics, colors.CaptionGradientBegin, colors.CaptionGradientMiddle, colors.CaptionGradientEnd, LinearGradientMode.Vertical, colors.CaptionText, colors);
        }

        protected override void OnCaptionClick(bool onExpandIcon)
        {
            Expand = !expand;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetState(hot, e.Button == MouseButtons.Left && e.Y < CaptionHeight);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetState(hot, false);
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetState(e.Y < CaptionHeight, pressed);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            SetState(false, false);
        }

        private void SetState(bool hot, bool pressed)
        {
            if (this.hot == hot && this.pressed == pressed)
                return;
            this.hot = hot;
            this.pressed = pressed;
            Invalidate(new Rectangle(0, 0, Width, CaptionHeight));
        }
    }
}
