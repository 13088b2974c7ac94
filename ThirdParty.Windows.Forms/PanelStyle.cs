namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// The look of a panel; there is one look so far.
    /// </summary>
    public enum PanelStyle
    {
        Default
    }

    /// <summary>
    /// How the captions of the panels in an <see cref="XPanderPanelList"/> are filled.
    /// </summary>
    public enum CaptionStyle
    {
        /// <summary>Three-colour gradient (CaptionGradientBegin, Middle, End).</summary>
        Normal,
        /// <summary>Two-colour gradient (FlatCaptionGradientBegin, End).</summary>
        Flat
    }
}
