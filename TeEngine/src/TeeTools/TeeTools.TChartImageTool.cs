/*
 * Draws the assigned picture stretched over a rectangle, just before the chart draws its series.
 * The rectangle spans either the attached series' value extents or, with no series, the full range
 * of the tool's axes. A border can be drawn around it with the pen. The constructor creates the
 * picture it owns and hides the pen, and Dispose frees the picture. Assign copies the picture and
 * changing Series repaints the chart. The nested factory creates tools of this type and gives the
 * names used to show them.
 */
using TeeTools.Units;

#pragma warning disable 1591 // warning CS1591: XML comment is missing

namespace TeeTools
{
	using var = Borland.Delphi.Var;
	using tVar = Borland.Delphi.VarExplicit;
	using TObject = System.Object;
	using TClass = System.String;
	using TSet = System.Int32;
	using Borland.Vcl.Types;
	using Borland.Vcl;
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Tool that paints a <see cref="Picture">Picture</see> stretched over
	/// the area covered by a chart series, or by the axes when no series
	/// is assigned, before the series are drawn.
	/// </summary>
	public partial class TChartImageTool : TeEngine.TTeeCustomToolSeries
	{
		internal void SetPicture([In]TeCanvas.TTeePicture Value)
		{
			// Copies the content into the picture created in the constructor instead of swapping
			// references, so the OnChange handler set there stays on the object this tool uses.
			FPicture.Assign(Value);
		}
		
		protected internal override void ChartEvent(TeEngine.TChartToolEvent AEvent)
		{
			base.ChartEvent(AEvent);
			
			// Acting on cteBeforeDrawSeries places the image behind the series. Without a loaded
			// graphic the event is ignored.
			if ((AEvent == TeEngine.TChartToolEvent.cteBeforeDrawSeries) && (FPicture != null) && (FPicture.Graphic != null))
			{
				TeEngine.TCustomAxisPanel tmpChart;
				TeCanvas.TCanvas3D tmpCanvas;
				TeEngine.TChartSeries tmpSeries;
				TeEngine.TChartAxis tmpAxis;
				Borland.Vcl.TRect tmpRect;
				Borland.Vcl.TGraphic tmpGraphic;
				TeEngine.TChartAxis tmpAxis2;
				
				// Top comes from the series maximum Y and Bottom from its minimum, because larger
				// values sit higher on screen. For example, X values 0..10 on an axis mapping 0 to
				// pixel 50 and 10 to pixel 450 give Left 50 and Right 450.
				if (this.Series != null)
				{
					tmpSeries = this.Series;
					double tmpValue = tmpSeries.MinXValue();
					int tmpInt = tmpSeries.GetHorizAxis.CalcXPosValue(tmpValue);
					tmpRect.Left = tmpInt;
					double tmpValue2 = tmpSeries.MaxXValue();
					int tmpInt2 = tmpSeries.GetHorizAxis.CalcXPosValue(tmpValue2);
					tmpRect.Right = tmpInt2;
					double tmpValue3 = tmpSeries.MaxYValue();
					int tmpInt3 = tmpSeries.GetVertAxis.CalcYPosValue(tmpValue3);
					tmpRect.Top = tmpInt3;
					double tmpValue4 = tmpSeries.MinYValue();
					int tmpInt4 = tmpSeries.GetVertAxis.CalcYPosValue(tmpValue4);
					tmpRect.Bottom = tmpInt4;
				}
				else
				{
					// With no series, the axes' current Minimum and Maximum are used, so the
					// picture covers the whole visible plot range.
					tmpAxis = this.GetHorizAxis();
					tmpRect.Left = tmpAxis.CalcPosValue(tmpAxis.Minimum);
					tmpRect.Right = tmpAxis.CalcPosValue(tmpAxis.Maximum);
					tmpAxis2 = this.GetVertAxis();
					tmpRect.Top = tmpAxis2.CalcYPosValue(tmpAxis2.Maximum);
					tmpRect.Bottom = tmpAxis2.CalcYPosValue(tmpAxis2.Minimum);
				}
				tmpChart = this.ParentChart;
				tmpCanvas = tmpChart.Canvas;
				
				// Clipping to the chart rectangle through the full 3D depth keeps a picture larger
				// than the plot area from painting over axes and titles.
				if (tmpChart.CanClip())
					tmpCanvas.ClipCube(tmpChart.ChartRect, 0, tmpChart.Width3D);
				
				tmpGraphic = FPicture.Filtered();
				
				// In perspective 3D the image is drawn on the Z plane with the chart depth.
				// Otherwise the rectangle is first projected with CalcRect3D and then drawn flat.
				if (tmpChart.View3D && !tmpCanvas.View3DOptions.Orthogonal)
					tmpCanvas.StretchDraw(tmpRect, tmpGraphic, tmpChart.Width3D, TeCanvas.TCanvas3DPlane.cpZ);
				else
					tmpCanvas.StretchDraw(tmpCanvas.CalcRect3D(tmpRect, tmpChart.Width3D), tmpGraphic);
				
				// The pen is hidden in the constructor, so no border is drawn unless it is made
				// visible.
				if (Pen.Visible)
				{
					Borland.Vcl.TPen tmpPen = Pen;
					tmpCanvas.AssignVisiblePenColor(tmpPen, tmpPen.Color);
					
					if (tmpChart.View3D)
						tmpCanvas.RectangleWithZ(tmpRect, tmpChart.Width3D);
					else
						tmpCanvas.Rectangle(tmpRect.Left, tmpRect.Top, tmpRect.Right, tmpRect.Bottom);
				}
				// Releases the clipping set before drawing.
				tmpCanvas.UnClipRectangle();
			}
		}
		
		protected internal override void SetSeries([In]TeEngine.TChartSeries Value)
		{
			base.SetSeries(Value);
			// Repaints at once so the image follows the new series' extents.
			Repaint();
		}
		
		public TChartImageTool(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FPicture = new TeCanvas.TTeePicture();
			// Changes to the picture call CanvasChanged.
			FPicture.OnChange = CanvasChanged;
			Pen.Hide();
		}
		
		public override void Dispose()
		{
			// Disposed_ ensures the picture is freed and the base disposed only once, even if
			// Dispose is called again.
			if (!Disposed_)
			{
				FPicture.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		// <summary>
		// Copies to this instance the specified Source.
		// </summary>
		// <param name="Source">TPersistent object which to copy.</param>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TChartImageTool)
				FPicture.Assign((Source as TChartImageTool).FPicture);
			base.Assign(Source);
		}
		
		/// <summary>
		/// Activates or disables the tool.
		/// <para>When Active, the tool draws the image in the area of the source series.</para>
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(((short) -1))]
		public new bool Active
		{
			get
			{
				// Active, Pen and Series only forward to the base members, exposing them as
				// browsable.
				bool Result = base.Active;
				return Result;
			}
			set
			{
				base.Active = value;
			}
			
		}
		/// <summary>
		/// The border <see cref="TeCanvas.TChartPen">Pen</see> of the image.
		/// Default visible property for the pen is false.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartPen Pen
		{
			get
			{
				TeCanvas.TChartPen Result = base.Pen;
				return Result;
			}
			set
			{
				base.Pen = value;
			}
			
		}
		/// <summary>
		/// The image displayed in the background of the series.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TTeePicture Picture
		{
			get
			{
				TeCanvas.TTeePicture Result = FPicture;
				return Result;
			}
			set
			{
				SetPicture(value);
			}
			
		}
		[System.ComponentModel.Browsable(true)]
		public TeEngine.TChartSeries Series
		{
			get
			{
				TeEngine.TChartSeries Result = base.Series;
				return Result;
			}
			set
			{
				base.Series = value;
			}
			
		}
		
		static TChartImageTool()
		{
			// Forces the static constructor of the TeeTools unit class to run before this type is
			// first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
		}
		
		#region Designer Class Information
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ChartImageToolFactory : TeEngine.TTeeCustomToolSeries.ToolSeriesFactoryBase
		{
			public ChartImageToolFactory() : base()
			{
				FInstanceTypeHandle = typeof(TChartImageTool).TypeHandle;
				FClassParent = TeEngine.TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
			}

			static ChartImageToolFactory()
			{
				// Stores a factory instance in cnp, then forces TChartImageTool's static
				// constructor to run.
				cnp = new TChartImageTool.ChartImageToolFactory();
				
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartImageTool).TypeHandle);
			}

			protected internal override string GetEditorClass()
			{
				string Result = "TChartImageToolEditor";
				return Result;
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				// Each call builds a new tool owned by AOwner.
				object Result = new TChartImageTool(AOwner);
				return Result;
			}
			public override string Description()
			{
				string Result = TeeProCo.Units.TeeProCo.TeeMsg_ImageTool;
				return Result;
			}
			public override string LongDescription()
			{
				string Result = TeeProCo.Units.TeeProCo.TeeMsg_ImageToolDesc;
				return Result;
			}
		}
		#endregion
	}
	
}

#pragma warning restore 1591
