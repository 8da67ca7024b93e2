using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
	public class PickAnnotation : HorizontalLineAnnotation
	{
		private Pick _pick = null;

		/// <summary>
		/// Mouse modes for icon imagery
		/// </summary>
		private enum PickMode
		{
			Position = 0,
			Edit = 1,
			Select = 2
		}
		private PickMode _mode = PickMode.Position;

		/// <summary>
		///  Currently-displayed image
		/// </summary>
		private Image _currentImage = null;

		/// <summary>
		/// Position of the icon in chart coordinates
		/// </summary>
		private RectangleF _currentImagePosition = new RectangleF();

		/// <summary>
		/// Keep track of the alignment of the icon
		/// </summary>
		private ContentAlignment _imageAlignment = ContentAlignment.MiddleCenter;

		public PickAnnotation(
			Pick pick,
			ContentAlignment alignment,
			ContentAlignment imageAlignment,
			DataPoint start,
			DataPoint end,
			Axis xAxis,
			Axis yAxis)
		{
			_pick = pick;

			_currentImage = _pick.NormalImage;
			_imageAlignment = imageAlignment;
			AxisX = xAxis;
			AxisY = yAxis;
			X = start.XValue;
			Y = start.YValues[0];
			Alignment = alignment;
			SmartLabelStyle.Enabled = false;
			IsSizeAlwaysRelative = false;

			this.Mode = PickMode.Position;
			this.AllowMoving = true;
			this.LineColor = Color.Red;
			this.LineWidth = 1;

			// Width is the time span between the two picks; with start 10 and end 25 the marker
			// spans 15 chart units.
			this.Width = end.XValue - start.XValue;
			// Height is fixed at one unit because IsSizeAlwaysRelative is false, so it is measured
			// in axis units rather than percent.
			this.Height = 1;	// something small works well
		}

		public override double Width
		{
			get { return base.Width; }
			set
			{
				base.Width = value;

				// make sure the width is > 0 to activate the icon
				// with resizing capabilities
				this.AllowResizing = (Math.Abs(value) > 0);
			}
		}

		#region Icon Mode

        // use the icon's mode to determine which icon to display
        // based upon position (0), editing (1), selecting (2)
        private PickMode Mode
		{
			get { return _mode; }
			set
			{
				_mode = value;
				// Each mode maps to one of the pick's three images; a value outside the enum
				// leaves the previous image in place.
				switch (_mode)
				{
					case PickMode.Position:
						_currentImage = _pick.NormalImage;
						break;
					case PickMode.Edit:
						_currentImage = _pick.EditImage;
						break;
					case PickMode.Select:
						_currentImage = _pick.SelectedImage;
						break;
				}
			}
		}
        #endregion

		// track start/end times
		public double Start
		{
			get { return _pick.StartTime; }
			set
			{
				// The pick is updated before the width, so the width always reflects the stored
				// end minus the new start.
				_pick.StartTime = value;

				// set annotation width using start/end difference
                Width = End - value;
			}
		}

		public double End
		{
			get { return _pick.EndTime; }
			set
			{
				// Start is read back from the pick here, so the width is the new end minus the
				// pick's current start.
				_pick.EndTime = value;

				// set annotation width using start/end difference
				Width = value - Start;
			}
		}

		// keep track of image alignment and point
		public ContentAlignment ImageAlignment
		{
			get { return _imageAlignment; }
			set { _imageAlignment = value; }
		}

		public Image CurrentImage
		{
			get { return _currentImage; } 
		}

		/// <summary>
		/// Kept in chart coordinates so the icon can be hit-tested and redrawn after the marker
		/// moves.
		/// </summary>
		public RectangleF CurrentImagePosition
		{
			get { return _currentImagePosition; }
			set { _currentImagePosition = value; }
		}

		public Pick Pick
		{
			get { return _pick; }
		}
	}
}
