using System;
using System.Drawing;
using FENVITEC.IP.Misc.Units;

namespace FENVITEC.IP.Charting.WellDiagramControls
{
	/// <summary>
	/// Computes where the cell draws the two scale texts, the palette preview and the button, all
	/// inside the cell bounds.
	/// </summary>
	internal class ScalesAndPaletteRenderingInformation
	{
		private const int					scaleDecimals			= 5;
		private const int					scalePrecision			= 3;
		private const double				paletteWidthFactor		= 0.66;
		private readonly ScalesAndPaletteButtonRenderingInformation buttonInformation;

		#region Constructors

		public ScalesAndPaletteRenderingInformation(Graphics graphics, bool isEditable, Rectangle cellBounds, Font font, double leftScaleValue,
			double rightScaleValue)
		{
			Font = font;
			buttonInformation = new ScalesAndPaletteButtonRenderingInformation(isEditable, cellBounds);
			// Both values use the same format: 5 decimals and precision 3.
			LeftScaleText = Misc.Units.Misc.OutReal(leftScaleValue, scaleDecimals, scalePrecision, false);
			RightScaleText = Misc.Units.Misc.OutReal(rightScaleValue, scaleDecimals, scalePrecision, false);
			LeftScaleWidth = (int)Math.Ceiling((double)graphics.MeasureString(LeftScaleText, font).Width);
			RightScaleWidth = (int)Math.Ceiling((double)graphics.MeasureString(RightScaleText, font).Width);
			// The scale area is the cell minus the button and its padding on both sides, for
			// example a width of 120 with a 22 pixel high cell gives 120 - (18 + 4) = 98.
			ScaleRectangle = new Rectangle(cellBounds.Left, cellBounds.Top, cellBounds.Width - (buttonInformation.Width + buttonInformation.Padding * 2), cellBounds.Height);

			// Render the distance of the palette from the top and bottom of the area just under the text.
			int textHeight = (int)Math.Ceiling((double)graphics.MeasureString(LeftScaleText, font).Height);
			// Centres the text vertically; the palette uses the same top and bottom margin.
			int verticalDistance = (ScaleRectangle.Height - textHeight) / 2;
			TextTop = ScaleRectangle.Top + verticalDistance;

			// Render the palette horizontally with the appropriate ratio and distance left and right.
			int paletteWidth = (int)Math.Floor(ScaleRectangle.Width * paletteWidthFactor);
			int paletteLeft = ScaleRectangle.Left + (ScaleRectangle.Width - paletteWidth) / 2;
			int paletteRight = ScaleRectangle.Right - (ScaleRectangle.Width - paletteWidth) / 2;

			// Ensure that the palette never overlaps the text
			if (paletteLeft < ScaleRectangle.Left + LeftScaleWidth)
			{
				paletteLeft = ScaleRectangle.Left + LeftScaleWidth;
			}

			if (paletteRight > ScaleRectangle.Right - RightScaleWidth)
			{
				paletteRight = ScaleRectangle.Right - RightScaleWidth;
			}

			// After clamping, a wide scale text can make the width small or negative.
			paletteWidth = paletteRight - paletteLeft;

			// We need to shave a pixel off the palette height at the bottom so we see that the cells are separated horizontally.
			PaletteRectangle = new Rectangle(paletteLeft, ScaleRectangle.Top + verticalDistance, paletteWidth, ScaleRectangle.Height - (verticalDistance * 2 + 1));
		}

		#endregion

		#region Properties

		public Font Font { get; private set;}

		public string LeftScaleText { get; private set;}

		public string RightScaleText { get; private set; }

		public int LeftScaleWidth { get; private set; }

		public int RightScaleWidth { get; private set; }

		public int TextTop { get; private set; }

		public Rectangle ScaleRectangle { get; private set; }

		public Rectangle PaletteRectangle { get; private set; }

		public Rectangle ButtonRectangle
		{
			get { return buttonInformation.Rectangle; }
		}

		#endregion
	}
}
