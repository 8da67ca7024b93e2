using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.MontageBuilder.UI.Controls
{
	/// <summary>
	/// Picks a colour in the colour dialog, which opens below the control that shows the picker.
	/// </summary>
	public class TColorPicker
	{
		private Color FColor = Color.Black;

		public event EventHandler SelectedColorChanged;

		public Color Color
		{
			get { return FColor; }
			set { FColor = value; }
		}

		/// <summary>
		/// Opens the colour dialog for the control; a colour chosen with OK becomes the picker's
		/// colour and raises SelectedColorChanged.
		/// </summary>
		public void Show(Control control, int x, int y)
		{
			using (var dialog = new ColorDialog { Color = FColor, FullOpen = true })
			{
				if (dialog.ShowDialog(control) != DialogResult.OK)
					return;
				FColor = dialog.Color;
			}
			if (SelectedColorChanged != null)
				SelectedColorChanged(this, EventArgs.Empty);
		}
	}
}
