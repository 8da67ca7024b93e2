/*
 * Serializable print and image-export options for the ternary plot; the constructor gives the
 * defaults: new hard-copy settings, transparency kept for print and image, image width 1200 and no
 * coloured background.
 */
using System;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
	[Serializable]
	public class TernaryPlotOutputSettings
	{
		/// <summary>
		/// Hardcopy settings used when printing 
		/// </summary>
		public HardCopySettings HardCopy { get; set; }

		public bool IgnoreTransparencyForPrint { get; set; }

		public bool IgnoreTransparencyForImage { get; set; }

		public int ImageWidth { get; set; }

		public bool ColouredBackground { get; set; }

		public TernaryPlotOutputSettings()
		{
			HardCopy = new HardCopySettings();
			IgnoreTransparencyForPrint = false;
			IgnoreTransparencyForImage = false;
			ImageWidth = 1200;
			ColouredBackground = false;
		}
	}
}
