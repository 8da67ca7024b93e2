/*
 * Computes the square edit button at the right of a cell. With a 20-pixel-high cell the padding is
 * 2 and the button is 16 by 16, placed 2 pixels from the top and 2 pixels from the right edge.
 * When the cell is not editable, every size is 0 and Rectangle stays empty.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.WellDiagramControls
{
	internal class ScalesAndPaletteButtonRenderingInformation
	{
		#region Constructors

		public ScalesAndPaletteButtonRenderingInformation(bool isEditable, Rectangle cellBounds)
		{
			Padding = isEditable ? 2 : 0;
			Height = isEditable ? cellBounds.Height - Padding * 2 : 0;
			Width = isEditable ? Height : 0;

			if (isEditable)
			{
				Rectangle = new Rectangle(cellBounds.Right - (Width + Padding * 2), cellBounds.Top + Padding, Width, Height);
			}
		}

		#endregion

		#region Properties

		public int Padding { get; private set; }

		public int Height { get; private set; }

		public int Width { get; private set; }

		public Rectangle Rectangle { get; private set; }

		#endregion
	}
}
