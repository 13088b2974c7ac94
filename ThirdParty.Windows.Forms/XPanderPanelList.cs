using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// Stacks its <see cref="XPanderPanel"/>s top to bottom in the order they were added: collapsed
    /// ones show only their caption, the one expanded panel takes the remaining height. Its caption
    /// height, caption style, expand icon and panel colours apply to all its panels.
    /// </summary>
    public class XPanderPanelList : System.Windows.Forms.Panel
    {
        private int captionHeight = 25;
        private CaptionStyle captionStyle;
        private Color gradientBackground = Color.Empty;
        private PanelColors panelColors;
        private bool showExpandIcon;

        public XPanderPanelList()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int CaptionHeight
        {
            get { return captionHeight; }
            set
            {
                captionHeight = value;
                foreach (XPanderPanel panel in Panels)
                    panel.CaptionHeight = value;
                PerformLayout();
            }
        }

        public CaptionStyle CaptionStyle
        {
            get { return captionStyle; }
            set { captionStyle = value; InvalidatePanels(); }
        }

        /// <summary>
        /// When not Empty, the background is a vertical gradient from BackColor to this colour.
        /// </summary>
        public Color GradientBackground
        {
            get { return gradientBackground; }
            set { gradientBackground = value; Invalidate(); }
        }

        /// <summary>
        /// When not null, the caption colours of all panels of the list.
        /// </summary>
        public PanelColors PanelColors
        {
            get { return panelColors; }
            set { panelColors = value; InvalidatePanels(); }
        }

        public bool ShowExpandIcon
        {
            get { return showExpandIcon; }
            set
            {
                showExpandIcon = value;
                foreach (XPanderPanel panel in Panels)
                    panel.ShowExpandIcon = value;
            }
        }

        private IEnumerable<XPanderPanel> Panels
        {
            get
            {
                foreach (Control control in Controls)
                {
                    XPanderPanel panel = control as XPanderPanel;
                    if (panel != null)
                        yield return panel;
                }
            }
        }

        internal void CollapseOthers(XPanderPanel expanded)
        {
            foreach (XPanderPanel panel in Panels)
            {
                if (panel != expanded)
                    panel.Expand = false;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XPanderPanel panel = e.Control as XPanderPanel;
            if (panel == null)
                return;
            panel.CaptionHeight = captionHeight;
            panel.ShowExpandIcon = showExpandIcon;
            if (panel.Expand)
                CollapseOthers(panel);
            PerformLayout();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            PerformLayout();
        }

        /// <summary>
        /// Places the panels itself; their Dock and Location are not used.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            Rectangle area = DisplayRectangle;
            int rest = area.Height;
            foreach (XPanderPanel panel in Panels)
            {
                if (!panel.Expand)
                    rest -= panel.CaptionHeight;
            }
            int y = area.Top;
            foreach (XPanderPanel panel in Panels)
            {
                int height = panel.Expand ? Math.Max(panel.CaptionHeight, rest) : panel.CaptionHeight;
                panel.SetBounds(area.Left, y, area.Width, height);
                y += height;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (gradientBackground.IsEmpty || Width <= 0 || Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, gradientBackground, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        private void InvalidatePanels()
        {
            foreach (XPanderPanel panel in Panels)
                panel.Invalidate();
        }
    }
}
