using System.Windows.Forms;

namespace ThirdParty.Windows.Forms
{
    /// <summary>
    /// The splitter placed beside a <see cref="Panel"/>; it may have a transparent background.
    /// </summary>
    public class Splitter : System.Windows.Forms.Splitter
    {
        public Splitter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
