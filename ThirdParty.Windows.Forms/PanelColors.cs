using System.Drawing;

namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// Caption and border colours shared by <see cref="Panel"/> and <see cref="XPanderPanel"/>.
    /// </summary>
    public class PanelColors
    {
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color InnerBorderColor { get; set; } = SystemColors.Window;
        public Color CaptionCloseIcon { get; set; } = SystemColors.ControlText;
        public Color CaptionExpandIcon { get; set; } = SystemColors.ControlText;
        public Color CaptionGradientBegin { get; set; } = SystemColors.ControlLightLight;
        public Color CaptionGradientMiddle { get; set; } = SystemColors.ControlLight;
        public Color CaptionGradientEnd { get; set; } = SystemColors.Control;
        public Color CaptionSelectedGradientBegin { get; set; } = SystemColors.GradientInactiveCaption;
        public Color CaptionSelectedGradientEnd { get; set; } = SystemColors.GradientInactiveCaption;
        public Color CaptionText { get; set; } = SystemColors.ControlText;
    }

    /// <summary>
    /// The colours of a <see cref="Panel"/>.
    /// </summary>
    public class CustomPanelColors : PanelColors
    {
        public Color CollapsedCaptionText { get; set; } = SystemColors.ControlText;
        public Color ContentGradientBegin { get; set; } = SystemColors.Control;
        public Color ContentGradientEnd { get; set; } = SystemColors.ControlLightLight;
    }

    /// <summary>
    /// The colours of an <see cref="XPanderPanel"/>: Selected is used under the mouse, Pressed while
    /// the mouse button is down on the caption, Checked while the panel is expanded.
    /// </summary>
    public class CustomXPanderPanelColors : PanelColors
    {
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color CaptionCheckedGradientBegin { get; set; } = SystemColors.GradientActiveCaption;
        public Color CaptionCheckedGradientMiddle { get; set; } = SystemColors.GradientActiveCaption;
        public Color CaptionCheckedGradientEnd { get; set; } = SystemColors.GradientActiveCaption;
        public Color CaptionPressedGradientBegin { get; set; } = SystemColors.GradientActiveCaption;
        public Color CaptionPressedGradientMiddle { get; set; } = SystemColors.GradientActiveCaption;
        public Color CaptionPressedGradientEnd { get; set; } = SystemColors.GradientActiveCaption;
        public Color CaptionSelectedGradientMiddle { get; set; } = SystemColors.GradientInactiveCaption;
        public Color CaptionSelectedText { get; set; } = SystemColors.ControlText;
        public Color FlatCaptionGradientBegin { get; set; } = SystemColors.ControlLight;
        public Color FlatCaptionGradientEnd { get; set; } = SystemColors.ControlLightLight;
    }
}
