/*
 * Implements a scrollable, double-buffered view onto one drawing surface measured in millimetres.
 * The view keeps a pixel offset that centres the surface when it fits and leaves a 20-pixel margin
 * when it does not. Every resize, paint, zoom or surface change re-runs that layout, updates the
 * scroll range and raises SurfacePositionChanged. The client/surface converters and the zoom
 * helpers all rely on the same offset, scroll position and zoom factor, so they stay consistent
 * with what is painted. The guide grid, the surface and the paper name go through custom
 * serialization, and the view disposes the surface it holds.
 */
using System;

namespace FENVITEC.IP.MontageBuilder.UI
{
	[Serializable()]
	public class TDrawingWorkSpace : System.Windows.Forms.UserControl, System.Runtime.Serialization.ISerializable
	{
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.Gray;
			this.Name = "TDrawingWorkSpace";
			this.Size = new System.Drawing.Size(672, 608);
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AllowDrop = true;
		}
		
		/// <summary>
		/// Owned by the workspace. It is disposed when the workspace is disposed or when another
		/// surface replaces it.
		/// </summary>
		private FENVITEC.IP.MontageModel.TDrawingSurface FDrawingSurface;
		private int FOffSetY;
		private int FOffSetX;
		private MontageBuilder.TGrid FViewGrid;
		private string FPaperName;
		private EventHandler FSurfacePositionChanged;

		
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && FDrawingSurface != null)
				FDrawingSurface.Dispose();
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Left empty because OnPaint clears the whole area itself. With double buffering this
		/// avoids a separate background erase.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
		{
		}

		protected override void OnResize(EventArgs e)
		{
			PositionSurface();
			base.OnResize(e);
		}

		/// <summary>
		/// Converts the surface size to pixels at the current zoom and derives offsets from it. For
		/// example, a 400x300-pixel surface in a 600x500 client gives OffSetX = 300 - 200 = 100 and
		/// OffSetY = 250 - 150 = 100. The scroll range then becomes 400 + 200 by 300 + 200, which
		/// is 600x500. A surface wider than the control gets offset 20 and a width 40 larger.
		/// </summary>
		protected virtual void PositionSurface()
		{
			// calc the offset if necessary
			if (DrawingSurface != null) {
				System.Drawing.Point Size = FENVITEC.IP.MontageModel.TCoordinateConverter.MM_To_PixelWithZoom(DrawingSurface.DpiX, DrawingSurface.DpiX, FDrawingSurface.Bounds.Width, FDrawingSurface.Bounds.Height, SurfaceScale);

				if ( Size.X > this.Width )
					// make offset a little bit for cool effect
					OffSetX = 20;
				else
					OffSetX = Convert.ToInt32((this.ClientSize.Width / 2.0) - (Size.X / 2.0));

				if ( Size.Y > this.Height )
					// make offset a little bit for cool effect
					OffSetY = 20;
				else
					OffSetY = Convert.ToInt32((this.ClientSize.Height / 2.0) - (Size.Y / 2.0));

				// add the offsets
				Size.X += (2 * OffSetX);
				Size.Y += (2 * OffSetY);

				// set the size of the autoscroll
				base.AutoScrollMinSize = new System.Drawing.Size(Size);

				// Raised on every layout pass, including each paint, so ruler listeners are
				// refreshed often.
				OnSurfacePositionChanged(null);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			PositionSurface();
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Lays out the surface first, so the offsets used for the transform match the current size
		/// and zoom.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			base.OnPaint(e);

			PositionSurface();

			System.Drawing.Graphics g = e.Graphics;
			FENVITEC.IP.Kernel.GDITCanvas.IPCanvas c;

			// fill the background!
			g.Clear(System.Drawing.Color.Gray);
		
			// do the transform to get us onto the surface
			g.TranslateTransform(AutoScrollPosition.X + OffSetX, AutoScrollPosition.Y + OffSetY);

			// get our canvas from the graphics
			c = new FENVITEC.IP.Kernel.GDITCanvas.TCanvas(g, null);

			// draw our objects
			FDrawingSurface.Render(c);

			// draw our view grid
			if (GuideGrid.Visible) {
				// The grid is drawn in scrolled client space over the whole scroll area, margins
				// included, rather than in surface space. Its cell size comes from converting the
				// grid spacing in millimetres to pixels at the graphics DPI and the current zoom.
				g.ResetTransform();
				g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
				System.Drawing.Rectangle GridRect = new System.Drawing.Rectangle(0, 0, AutoScrollMinSize.Width, AutoScrollMinSize.Height);
				System.Drawing.Size GridsRelated = new System.Drawing.Size(FENVITEC.IP.MontageModel.TCoordinateConverter.MM_To_PixelWithZoom(g.DpiX, g.DpiY, GuideGrid.SpacingWidth, GuideGrid.SpacingHeight, DrawingSurface.ZoomFactor));
				System.Windows.Forms.ControlPaint.DrawGrid(g, GridRect, GridsRelated, System.Drawing.Color.Gray);
			}
		}

		/// <summary>
		/// Chains to the default constructor for controls, styles and the default paper name, then
		/// replaces the grid and surface with the stored ones.
		/// </summary>
		protected TDrawingWorkSpace(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
		{
			FViewGrid = info.GetValue("GuideGrid", typeof(MontageBuilder.TGrid)) as MontageBuilder.TGrid;
			FDrawingSurface = info.GetValue("DrawingSurface", typeof(FENVITEC.IP.MontageModel.TDrawingSurface)) as FENVITEC.IP.MontageModel.TDrawingSurface;

			// A stream with only the grid and surface members keeps the default paper name set by
			// the chained constructor.
			if (info.MemberCount > 2)
				FPaperName = info.GetString("PaperName");
		}

		/// <summary>
		/// Writes three members: "GuideGrid", "DrawingSurface" and "PaperName". The deserializing
		/// constructor reads them back by the same names.
		/// </summary>
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("GuideGrid", GuideGrid);
			info.AddValue("DrawingSurface", FDrawingSurface);
			info.AddValue("PaperName", FPaperName);
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}

		/// <summary>
		/// Marks Escape and the arrow keys as input keys, so they reach the control's key events
		/// instead of being used for focus navigation.
		/// </summary>
		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			switch (keyData)
			{
				case System.Windows.Forms.Keys.Escape:
				case System.Windows.Forms.Keys.Left:
				case System.Windows.Forms.Keys.Up:
				case System.Windows.Forms.Keys.Right:
				case System.Windows.Forms.Keys.Down:
					return true;
			}

			return base.IsInputKey(keyData);
		}

		public TDrawingWorkSpace() : this(new FENVITEC.IP.MontageModel.TDrawingSurface())
		{
		}

		/// <summary>
		/// Sets up the grid and surface before PositionSurface runs, because the layout reads the
		/// surface's bounds and zoom.
		/// </summary>
		public TDrawingWorkSpace(FENVITEC.IP.MontageModel.TDrawingSurface ds)
		{
			InitializeComponent();

			FViewGrid = new MontageBuilder.TGrid();
			FDrawingSurface = ds;

			FPaperName = "ISO A0";
			
			PositionSurface();
		
			// setup the style bits for double buffered painting
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		}

		[System.ComponentModel.Browsable(false)]
		public float SurfaceScale
		{
			get
			{
				return FDrawingSurface.ZoomFactor;
			}
			set
			{
				// Clamping happens only when the value differs from the current zoom. A request of
				// 0.05 becomes 0.1, and a request of 5 becomes 4. Each accepted change re-lays out
				// the surface.
				if (value != FDrawingSurface.ZoomFactor)
				{
					// limit the amount of zoom to the min 0.1 (a tenth) and max 4 (4 times)
					if (value < 0.1)
						value = 0.1F;
					if (value > 4F)
						value = 4F;
					FDrawingSurface.ZoomFactor = value;
					PositionSurface();
				}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public FENVITEC.IP.MontageModel.TDrawingSurface DrawingSurface
		{
			set
			{
				// The old surface is disposed before the new one is taken, so the caller must not
				// keep using it.
				if (!System.Object.Equals(value, FDrawingSurface))
				{
					if (FDrawingSurface != null) 
						FDrawingSurface.Dispose();
					FDrawingSurface = value;
					PositionSurface();
				}
			}
			get
			{
				return FDrawingSurface;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int OffSetX
		{
			get
			{
				return FOffSetX;
			}
			set
			{
                FOffSetX = value;
            }
		}
		[System.ComponentModel.Browsable(false)]
		public int OffSetY
		{
			get
			{
				return FOffSetY;
			}
			set
			{
                FOffSetY = value;
            }
		}

		[System.ComponentModel.Browsable(false)]
		public MontageBuilder.TGrid GuideGrid
		{
			get
			{
				return FViewGrid;
			}
			set
			{
				FViewGrid = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string PaperName
		{
			get
			{
				return FPaperName;
			}
			set
			{
				FPaperName = value;
			}
		}

		#region Events
		[System.ComponentModel.Browsable(false)]
		public event System.EventHandler SurfacePositionChanged
		{
			add {
				FSurfacePositionChanged = Delegate.Combine(FSurfacePositionChanged, value) as System.EventHandler;
			}
			remove {
				FSurfacePositionChanged = Delegate.Remove(FSurfacePositionChanged, value) as System.EventHandler;
			}
		}

		public void OnSurfacePositionChanged(System.EventArgs e)
		{
			if (FSurfacePositionChanged != null)
				FSurfacePositionChanged(this, e);
		}
		#endregion
			
		#region Public Methods
        /// <summary>
        /// Removes scroll and offset, then converts pixels to millimetres at the current zoom.
        /// AutoScrollPosition is zero or negative, so with client x 120, scroll -50 and offset 20,
        /// the point lies 120 + 50 - 20 = 150 pixels into the surface.
        /// </summary>
        public System.Drawing.PointF ClientToSurface(System.Drawing.Point pt)
		{
			pt.X = pt.X - AutoScrollPosition.X - OffSetX;
			pt.Y = pt.Y - AutoScrollPosition.Y - OffSetY;

			// We always assume the canvas is scaled (even to 1), because we need the ZoomFactor value
			return FENVITEC.IP.MontageModel.TCoordinateConverter.Pixel_To_MMWithZoom(DrawingSurface.DpiX, DrawingSurface.DpiY, pt.X, pt.Y, DrawingSurface.ZoomFactor);
		}

		public System.Drawing.PointF ClientToSurface(int x, int y)
		{
			return ClientToSurface(new System.Drawing.Point(x, y));
		}

		/// <summary>
		/// Reverses ClientToSurface: millimetres to pixels at the current zoom, then adds the
		/// scroll position and the offset.
		/// </summary>
		public System.Drawing.Point SurfaceToClient(System.Drawing.PointF pt)
		{
			// We always assume the canvas is scaled (even to 1), because we need the ZoomFactor value
			System.Drawing.Point MMToPixels = FENVITEC.IP.MontageModel.TCoordinateConverter.MM_To_PixelWithZoom(DrawingSurface.DpiX, DrawingSurface.DpiY, pt.X, pt.Y, DrawingSurface.ZoomFactor);
			MMToPixels.X += AutoScrollPosition.X + OffSetX;
			MMToPixels.Y += AutoScrollPosition.Y + OffSetY;
			return MMToPixels;
		}

		public System.Drawing.Point SurfaceToClient(float x, float y)
		{
			return SurfaceToClient(new System.Drawing.PointF(x, y));
		}

		/// <summary>
		/// A null array yields an empty result instead of an exception.
		/// </summary>
		public System.Drawing.Point[] SurfaceToClient(System.Drawing.PointF[] points)
		{
			System.Drawing.Point[] results = new System.Drawing.Point[points != null ? points.Length : 0];
			for (int i = 0; i <= (points != null ? points.Length : 0) - 1; i++)
				results[i] = SurfaceToClient(points[i]);
			return results;
		}

		public System.Drawing.Point SurfaceToScreen(System.Drawing.PointF pt)
		{
			return PointToScreen(SurfaceToClient(pt));
		}

		public System.Drawing.Point SurfaceToScreen(float x, float y)
		{
			return SurfaceToScreen(new System.Drawing.PointF(x, y));
		}

		/// <summary>
		/// Scales the zoom by the ratio of client size to the surface's far corner in client
		/// pixels, using the smaller of the two axes. For example, 800 client pixels against a
		/// corner at 1000 at zoom 1 gives 0.8. The corner includes offset and scroll, and both
		/// shift when the zoom changes, so the step repeats. It stops when the zoom no longer
		/// changes or after 10 passes.
		/// </summary>
		public void ZoomFitWindow()
		{
			// save the old scale so we can check for less applied than expected
            float old;
            int j = 0;
            do
            {
                var br = DrawingSurface.Bounds;
                System.Drawing.Point p = SurfaceToClient(br.Width, br.Height);
                var w = p.X;
                var h = p.Y;
                old = SurfaceScale;
                var x = (double)this.ClientSize.Width / w;
                if (double.IsNaN(x) || double.IsInfinity(x))
                    throw new System.OverflowException();
                x = x * SurfaceScale;
                if (double.IsNaN(x) || double.IsInfinity(x))
                    throw new System.OverflowException();
                var x1 = (double)this.ClientSize.Height / h;
                if (double.IsNaN(x1) || double.IsInfinity(x1))
                    throw new System.OverflowException();
                x1 = x1 * SurfaceScale;
                if (double.IsNaN(x1) || double.IsInfinity(x1))
                    throw new System.OverflowException();
                // Rounding to three decimals lets repeated passes settle on one exact value so the
                // loop can end.
                x1 = Math.Round(Math.Min(x, x1), 3);
                var x2 = (float)x1;
                if (float.IsNaN(x2) || float.IsInfinity(x2))
                    throw new System.OverflowException();
                SurfaceScale = x2;
                // Scrolling back to the origin keeps the next pass's corner position free of any
                // scroll offset.
                this.AutoScrollPosition = new System.Drawing.Point(0, 0);
                j = j + 1;
            } while (old != SurfaceScale && j <= 9);
		}

		/// <summary>
		/// Converts the client rectangle to surface millimetres and sets the zoom so the tighter
		/// axis fits the client area. It then scrolls so the rectangle's top-left corner moves to
		/// the top-left of the view.
		/// </summary>
		public void ZoomTo(System.Drawing.Rectangle rect)
		{
			float w, h;
			System.Drawing.PointF a = this.ClientToSurface(rect.Location);
			System.Drawing.PointF b = this.ClientToSurface(rect.X + rect.Width, rect.Y + rect.Height);
			var x = b.X - a.X;
			if (float.IsNaN(x) || float.IsInfinity(x))
				throw new System.OverflowException();
			w = x;
			x = b.Y - a.Y;
			if (float.IsNaN(x) || float.IsInfinity(x))
				throw new System.OverflowException();
			h = x;
			// A rectangle with zero width or height leaves the zoom unchanged but still scrolls to
			// its corner.
			if (w != 0f && h != 0f)
			{
				var x1 = (double)this.ClientSize.Width / w;
				if (double.IsNaN(x1) || double.IsInfinity(x1))
					throw new System.OverflowException();
				x1 = x1 * SurfaceScale;
				if (double.IsNaN(x1) || double.IsInfinity(x1))
					throw new System.OverflowException();
				var x2 = (double)this.ClientSize.Height / h;
				if (double.IsNaN(x2) || double.IsInfinity(x2))
					throw new System.OverflowException();
				x2 = x2 * SurfaceScale;
				if (double.IsNaN(x2) || double.IsInfinity(x2))
					throw new System.OverflowException();
				x2 = Math.Round(Math.Min(x1, x2), 3);
				var x3 = (float)x2;
				if (float.IsNaN(x3) || float.IsInfinity(x3))
					throw new System.OverflowException();
				this.SurfaceScale = x3;
			}

			System.Drawing.Point target = this.SurfaceToClient(a);
			// The target is measured with the current scroll included. Subtracting
			// AutoScrollPosition, which is zero or negative, turns it into a content position; for
			// example, target 30 with scroll -50 gives 80.
			this.AutoScrollPosition = new System.Drawing.Point(target.X - this.AutoScrollPosition.X, target.Y - this.AutoScrollPosition.Y);
		}

		/// <summary>
		/// Returns the surface position at which a rectangle of the given size would be centred in
		/// the visible control, by subtracting half its size from the surface point under the
		/// control's centre.
		/// </summary>
		public System.Drawing.PointF CenterViewbox(System.Drawing.RectangleF rect)
		{
			System.Drawing.PointF res = this.ClientToSurface(this.Width / 2, this.Height / 2);
			var x = res.X - rect.Width / 2;
			if (double.IsNaN(x) || double.IsInfinity(x))
				throw new System.OverflowException();
			var x1 = (float)x;
			if (float.IsNaN(x1) || float.IsInfinity(x1))
				throw new System.OverflowException();
			res.X = x1;
			x = res.Y - rect.Height / 2;
			if (double.IsNaN(x) || double.IsInfinity(x))
				throw new System.OverflowException();
			x1 = (float)x;
			if (float.IsNaN(x1) || float.IsInfinity(x1))
				throw new System.OverflowException();
			res.Y = x1;
			return res;
		}

		public void ResolveRelativePaths(string basePath)
		{
			foreach (object Shape in DrawingSurface.Shapes)
			{
				FENVITEC.IP.MontageModel.TImage MyImage = Shape as FENVITEC.IP.MontageModel.TImage;
				if (MyImage != null) {
					if (MyImage.LinkImage) {
						MyImage.SrcBase = basePath;

						// Src is assigned to itself after SrcBase is set, so the Src setter runs
						// again with the new base path.
						MyImage.Src = MyImage.Src;
					}
				}
			}
		}
		#endregion
	}
}
