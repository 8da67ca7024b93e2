/*
 * Provides a document window that hosts one drawing workspace docked to fill the space between a
 * top ruler and a left ruler. The workspace raises its position event whenever it re-lays out its
 * surface. The form's handler then moves the rulers' start values and zoom to match, and passes
 * the event on to its own SurfaceScaleChanged subscribers. The form also keeps the document's file
 * name, a dirty flag and the window title in step. It hands path resolution to the workspace using
 * the file's directory.
 */
using System;

namespace FENVITEC.IP.MontageBuilder.UI
{
	public class TDrawingForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container Components;
		public Lyquidity.UtilityLibrary.Controls.RulerControl HorizontalRuler;
		public Lyquidity.UtilityLibrary.Controls.RulerControl VerticalRuler;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TDrawingForm));
			this.HorizontalRuler = new Lyquidity.UtilityLibrary.Controls.RulerControl();
			this.VerticalRuler = new Lyquidity.UtilityLibrary.Controls.RulerControl();
			this.SuspendLayout();
			// 
			// HorizontalRuler
			// 
			this.HorizontalRuler.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.HorizontalRuler.DivisionMarkFactor = 5;
			this.HorizontalRuler.Divisions = 10;
			this.HorizontalRuler.Dock = System.Windows.Forms.DockStyle.Top;
			this.HorizontalRuler.ForeColor = System.Drawing.Color.Black;
			this.HorizontalRuler.Location = new System.Drawing.Point(0, 0);
			this.HorizontalRuler.MajorInterval = 1;
			this.HorizontalRuler.MiddleMarkFactor = 3;
			this.HorizontalRuler.MouseTrackingOn = true;
			this.HorizontalRuler.Name = "HorizontalRuler";
			this.HorizontalRuler.Orientation = Lyquidity.UtilityLibrary.Controls.enumOrientation.orHorizontal;
			this.HorizontalRuler.RulerAlignment = Lyquidity.UtilityLibrary.Controls.enumRulerAlignment.raTopOrLeft;
			this.HorizontalRuler.ScaleMode = Lyquidity.UtilityLibrary.Controls.enumScaleMode.smCentimetres;
			this.HorizontalRuler.Size = new System.Drawing.Size(550, 16);
			this.HorizontalRuler.StartValue = 0;
			this.HorizontalRuler.TabIndex = 0;
			this.HorizontalRuler.Text = "RulerControl1";
			this.HorizontalRuler.VerticalNumbers = false;
			this.HorizontalRuler.Visible = false;
			this.HorizontalRuler.ZoomFactor = 1;
			// 
			// VerticalRuler
			// 
			this.VerticalRuler.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.VerticalRuler.DivisionMarkFactor = 5;
			this.VerticalRuler.Divisions = 10;
			this.VerticalRuler.Dock = System.Windows.Forms.DockStyle.Left;
			this.VerticalRuler.ForeColor = System.Drawing.Color.Black;
			this.VerticalRuler.Location = new System.Drawing.Point(0, 16);
			this.VerticalRuler.MajorInterval = 1;
			this.VerticalRuler.MiddleMarkFactor = 3;
			this.VerticalRuler.MouseTrackingOn = true;
			this.VerticalRuler.Name = "VerticalRuler";
			this.VerticalRuler.Orientation = Lyquidity.UtilityLibrary.Controls.enumOrientation.orVertical;
			this.VerticalRuler.RulerAlignment = Lyquidity.UtilityLibrary.Controls.enumRulerAlignment.raBottomOrRight;
			this.VerticalRuler.ScaleMode = Lyquidity.UtilityLibrary.Controls.enumScaleMode.smCentimetres;
			this.VerticalRuler.Size = new System.Drawing.Size(16, 484);
			this.VerticalRuler.StartValue = 0;
			this.VerticalRuler.TabIndex = 1;
			this.VerticalRuler.Text = "RulerControl2";
			this.VerticalRuler.VerticalNumbers = false;
			this.VerticalRuler.Visible = false;
			this.VerticalRuler.ZoomFactor = 1;
			// 
			// TDrawingForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(550, 500);
			this.Controls.Add(this.VerticalRuler);
			this.Controls.Add(this.HorizontalRuler);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "TDrawingForm";
			this.Text = "Unnamed Document";
			this.ResumeLayout(false);
		}
		#region NonReflected methods
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && Components != null)
				Components.Dispose();

			base.Dispose(Disposing);
		}

		/// <summary>
		/// The base handler runs first, so the window is already maximized when the workspace
		/// repaints.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc(ref m);
			// WM_SYSCOMMAND = $112
			// SC_MAXIMIZE = $F030
			const int SysMaximize = 0xF030;
			const int WMSysCommand = 0x112;
			// refresh the work space when the window is maximized
			if (m.Msg == WMSysCommand)
				if (m.WParam.ToInt32() == SysMaximize)
					DrawingWorkSpace.Refresh();
		}

		/// <summary>
		/// Runs on the workspace's SurfacePositionChanged. It converts the client origin to surface
		/// coordinates, scales the result to ruler units, and copies the workspace zoom into both
		/// rulers.
		/// </summary>
		private void DrawingWorkSpace_SurfaceScaleChanged(object sender, System.EventArgs e)
		{
			System.Drawing.PointF tl = DrawingWorkSpace.ClientToSurface(-DrawingWorkSpace.OffSetX, DrawingWorkSpace.OffSetY);
			// marks and units are 10:1
			var x = tl.X / 10;
			if (float.IsNaN(x) || float.IsInfinity(x))
				throw new System.OverflowException();
			var x1 = (float)x;
			if (float.IsNaN(x1) || float.IsInfinity(x1))
				throw new System.OverflowException();
			tl.X = x1;
			x = tl.Y / 10;
			if (float.IsNaN(x) || float.IsInfinity(x))
				throw new System.OverflowException();
			x1 = (float)x;
			if (float.IsNaN(x1) || float.IsInfinity(x1))
				throw new System.OverflowException();

			tl.Y = x1;
			// The rulers start counting from the surface coordinate that sits at the client's
			// top-left corner, so the ruler marks line up with the shapes at any scroll position.
			HorizontalRuler.StartValue = tl.X;
			VerticalRuler.StartValue = tl.Y;
			HorizontalRuler.ZoomFactor = DrawingWorkSpace.SurfaceScale;
			VerticalRuler.ZoomFactor = DrawingWorkSpace.SurfaceScale;

			// The original sender, normally the workspace, and the original event arguments are
			// passed on, so subscribers to the form's event see the workspace as the source.
			if (FSurfaceScaleChanged != null)
				FSurfaceScaleChanged(sender, e);
		}
		#endregion
		#region Reflected Methods

		private System.EventHandler FSurfaceScaleChanged;
		private bool FIsDirty;

		TDrawingWorkSpace dw;
		[System.ComponentModel.Browsable(false)]
		public bool RulersVisible
		{
			// Only the vertical ruler is read, because the setter always gives both rulers the
			// same value.
			get
			{
				return VerticalRuler.Visible;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				VerticalRuler.Visible = value;
				HorizontalRuler.Visible = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TDrawingWorkSpace DrawingWorkSpace
		{
			[param: System.Runtime.InteropServices.In()]
			set
			{
				// Replacing the workspace removes and disposes the old one. After that it must not
				// be used by the caller.
				if (!System.Object.Equals(DrawingWorkSpace, value))
				{
					if (DrawingWorkSpace != null)
					{
						this.Controls.Remove(DrawingWorkSpace);
						DrawingWorkSpace.Dispose();
					}
					// create the new work area and add it
					this.Controls.Add(value);
					dw = value;
					dw.Dock = System.Windows.Forms.DockStyle.Fill;
					// WinForms docks controls in reverse z-order. Bringing the workspace to the
					// front makes it dock last, so Fill takes only the space the two rulers leave.
					dw.BringToFront();
					// add delegate event to wire up the movements properly
					dw.SurfacePositionChanged += DrawingWorkSpace_SurfaceScaleChanged;
				}
			}
			get
			{
				return dw;
			}
		}
		
		/// <summary>
		/// InitializeComponent must run before the workspace is assigned, because the rulers it
		/// creates are used just below and by the scale handler.
		/// </summary>
		public TDrawingForm() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Create a new drawing working space & subscribe to the surface scale changing event
			DrawingWorkSpace = new TDrawingWorkSpace();
			DrawingWorkSpace.SurfacePositionChanged += DrawingWorkSpace_SurfaceScaleChanged;

			HorizontalRuler.StartValue = DrawingWorkSpace.OffSetX;
			VerticalRuler.StartValue = DrawingWorkSpace.OffSetY;
		}

		[System.ComponentModel.Browsable(false)]
		public Lyquidity.UtilityLibrary.Controls.enumScaleMode ScaleMode
		{
			get
			{
				return HorizontalRuler.ScaleMode;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				HorizontalRuler.ScaleMode = value;
				VerticalRuler.ScaleMode = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Filename
		{
			get
			{
				return FFilename;
			}
			[param: System.Runtime.InteropServices.In()]
			set 
			{
				FFilename = value;
				// The window title shows the bare file name; for example, "C:\\docs\\plan.mtg"
				// gives "plan".
				Text = System.IO.Path.GetFileNameWithoutExtension(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsDirty
		{
			get
			{
				return FIsDirty;
			}
			set
			{
				FIsDirty = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public event EventHandler SurfaceScaleChanged {
			add {
				FSurfaceScaleChanged = Delegate.Combine(FSurfaceScaleChanged, value) as System.EventHandler;
			}
			remove {
				FSurfaceScaleChanged = Delegate.Remove(FSurfaceScaleChanged, value) as System.EventHandler;
			}
		}
		
		private string FFilename;

		/// <summary>
		/// Relative image paths are resolved against the directory that holds the document's
		/// current file name.
		/// </summary>
		public void ResolveRelativePaths()
		{
			DrawingWorkSpace.ResolveRelativePaths(System.IO.Path.GetDirectoryName(Filename));
		}
		#endregion
	}
}
