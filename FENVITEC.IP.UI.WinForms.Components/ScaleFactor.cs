using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components
{
    /// <summary>
    /// How much a control's designed sizes are to be scaled: by default the screen's DPI over the
    /// 96 DPI the screens are designed at; each scaling of the control (ScaleControl) multiplies in.
    /// </summary>
    public class ScaleFactor
    {
        public ScaleFactor()
        {
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                Width = graphics.DpiX / 96f;
                Height = graphics.DpiY / 96f;
            }
        }

        public ScaleFactor(SizeF factor)
        {
            Width = factor.Width;
            Height = factor.Height;
        }

        public float Width { get; private set; }

        public float Height { get; private set; }

        public int GetScaleWidth(int width)
        {
            return (int)Math.Round(width * Width);
        }

        public int GetScaleHeight(int height)
        {
            return (int)Math.Round(height * Height);
        }

        /// <summary>The width that a scaled width had at 100%, as the screens keep their sizes in their settings.</summary>
        public int Get100PercentScaleWidth(int width)
        {
            return (int)Math.Round(width / Width);
        }

        /// <summary>This scale followed by another.</summary>
        public ScaleFactor AddFactor(SizeF factor)
        {
            return new ScaleFactor(new SizeF(Width * factor.Width, Height * factor.Height));
        }
    }
}
