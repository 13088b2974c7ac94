/*
 * Switches a Graphics object to anti-aliased smoothing on construction and puts back its earlier
 * smoothing mode on Dispose, so wrapping drawing calls in a using block confines anti-aliasing to
 * that block.
 */
using System;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;

namespace ThirdParty.Windows.Forms
{
    public class UseAntiAlias : IDisposable
    {
        private System.Drawing.Graphics m_graphics;
        private System.Drawing.Drawing2D.SmoothingMode m_smoothingMode;

        public UseAntiAlias(System.Drawing.Graphics graphics)
        {
            Debug.Assert(graphics != null);
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics",string.Format(CultureInfo.InvariantCulture, Properties.Resources.IDS_ArgumentException, "graphics"));
            }

            m_graphics = graphics;
            // Saved before the overwrite below so that Dispose can restore it.
            m_smoothingMode = m_graphics.SmoothingMode;
            m_graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        ~UseAntiAlias()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose restores the mode; the finalizer path leaves the Graphics
            // untouched, since it may already be finalized.
            if (disposing)
            {
                m_graphics.SmoothingMode = m_smoothingMode;
            }
        }
    }
}
