using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// A caption panel. The expand icon collapses it to its caption (narrowing it when docked left
    /// or right, lowering it otherwise; a filled panel keeps its size) and hides its controls; the
    /// close icon hides it. Both hide or disable the associated splitter with it.
    /// </summary>
    public class Panel : BasePanel
    {
        private readonly CustomPanelColors customColors = new CustomPanelColors();
        private bool showCloseIcon;
        private bool collapsed;
        private Size expandedSize;

        public Panel()
        {
            LinearGradientMode = LinearGradientMode.Vertical;
        }

        /// <summary>
        /// The splitter that resizes this panel; it is disabled while the panel is collapsed and
        /// hidden when the panel is closed.
        /// </summary>
        public Splitter AssociatedSplitter { get; set; }

        public CustomPanelColors CustomColors
        {
            get { return customColors; }
        }

        /// <summary>
        /// The direction of the caption gradient.
        /// </summary>
        public LinearGradientMode LinearGradientMode { get; set; }

        public bool ShowCloseIcon
        {
            get { return showCloseIcon; }
            set { showCloseIcon = value; Invalidate(); }
        }

        /// <summary>
        /// When false, the content area is filled with the content gradient.
        /// </summary>
        public bool ShowTransparentBackground { get; set; }

        protected override bool IsExpanded
        {
            get { return !collapsed; }
        }

        protected override bool HasCloseIcon
        {
            get { return showCloseIcon; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle content = DisplayRectangle;
            if (!ShowTransparentBackground && content.Width > 0 && content.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(content, customColors.ContentGradientBegin, customColors.ContentGradientEnd, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, content);
            }
            DrawCaption(e.Graphics, customColors.CaptionGradientBegin, customColors.CaptionGradientMiddle, customColors.CaptionGradientEnd,
                LinearGradientMode, collapsed ? customColors.CollapsedCaptionText : customColors.CaptionText, customColors);
        }

        protected override void OnCloseIconClick()
        {
            Visible = false;
            if (AssociatedSplitter != null)
                AssociatedSplitter.Visible = false;
        }

        protected override void OnCaptionClick(bool onExpandIcon)
        {
            if (!onExpandIcon)
                return;
            collapsed = !collapsed;
            bool sideways = Dock == DockStyle.Left || Dock == DockStyle.Right;
            if (collapsed)
                expandedSize = Size;
            if (sideways)
                Width = collapsed ? CaptionHeight : expandedSize.Width;
            else if (Dock != DockStyle.Fill)
                Height = collapsed ? CaptionHeight : expandedSize.Height;
            foreach (Control control in Controls)
                control.Visible = !collapsed;
            if (AssociatedSplitter != null)
                AssociatedSplitter.Enabled = !collapsed;
            Invalidate();
        }
    }
}
