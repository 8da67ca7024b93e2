/*
 * Holds the settings of a drawing guide grid and snaps points onto it: spacing in X and Y (5 by
 * default), visibility, a snap flag and a length unit. It is serializable, so a workspace can save
 * it with its own state.
 */
using System;

namespace FENVITEC.IP.MontageBuilder
{
	[Serializable()]
	public class TGrid
	{
		public TGrid()
		{
			FSpacingWidth = 5F;
			FSpacingHeight = 5F;
		}

		private float FSpacingWidth;
		private bool FVisible;
		private float FSpacingHeight;
		private bool FSnapToGrid;
		private TLengthUnits FLengthUnits;

		[System.ComponentModel.Browsable(false)]
		public bool Visible
		{
			get
			{
				return FVisible;
			}
			set
			{
				FVisible = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public float SpacingWidth
		{
			get
			{
				return FSpacingWidth;
			}
			set
			{
				FSpacingWidth = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public float SpacingHeight
		{
			get
			{
				return FSpacingHeight;
			}
			set
			{
				FSpacingHeight = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool SnapToGrid
		{
			get
			{
				return FSnapToGrid;
			}
			set
			{
				FSnapToGrid = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TLengthUnits LengthUnits
		{
			get
			{
				return FLengthUnits;
			}
			set
			{
				FLengthUnits = value;
			}
		}

		public System.Drawing.SizeF GetAsSizeF()
		{
			return new System.Drawing.SizeF(FSpacingWidth, FSpacingHeight);
		}

		/// <summary>
		/// Divides each coordinate by its spacing, rounds to a whole cell count and multiplies
		/// back; with spacing 5, the point (12.6, 7.4) gives 2.52 → 3 → 15 and 1.48 → 1 → 5.
		/// Math.Round rounds midpoints to even, so 12.5 gives 2.5 → 2 → 10, not 15.
		/// </summary>
		public System.Drawing.PointF NearestGridPoint(System.Drawing.PointF inPoint)
		{
			// Snap to the closest grid point
			System.Drawing.PointF result = new System.Drawing.PointF();
			// If either spacing is zero, no snapping takes place and the result stays (0, 0)
			// rather than the input point.
			if (SpacingWidth != 0F && SpacingHeight != 0F) {
				var x = inPoint.X / SpacingWidth;
				if (float.IsNaN(x) || float.IsInfinity(x))
					throw new System.OverflowException();
				var x1 = (float)(Math.Round((double)x) * SpacingWidth);
				if (float.IsNaN(x1) || float.IsInfinity(x1))
					throw new System.OverflowException();
				result.X = x1;
				x1 = inPoint.Y / SpacingHeight;
				if (float.IsNaN(x1) || float.IsInfinity(x1))
					throw new System.OverflowException();
				float y = (float)(Math.Round((double)x1) * SpacingHeight);
				if (float.IsNaN(y) || float.IsInfinity(y))
					throw new System.OverflowException();
				result.Y = y;
			}

			return result;
		}
	}
}
