/*
 * Shape drawn as a symbol beside series marks. It starts hidden and opaque, with a shadow size of
 * 1. ShouldDraw tells callers whether the shape is both visible and not transparent. The
 * redeclared properties only forward to the base shape while marking each as browsable, and some
 * carry DefaultValue attributes. SymbolFactory creates instances either with a panel owner or
 * through the parameterless constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;

namespace TeEngine
{
	[TUnitName("TeEngine")]
	public sealed class TSeriesMarksSymbol : TeeProcs.TTeeCustomShape
	{
		/// <summary>
		/// True only when Visible is set and Transparent is not. A hidden symbol returns false
		/// whatever Transparent holds.
		/// </summary>
		internal bool ShouldDraw()
		{
			bool result = false;
			if (Visible)
			{
				result = !Transparent;
			}
			return result;
		}

		public TSeriesMarksSymbol(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
		{
			Visible = false;
			Transparent = false;
			Shadow.Size = 1;
			// Setting DefaultSize as well as Size makes 1 both the current and the default shadow
			// size.
			Shadow.DefaultSize = 1;
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		new public Borland.Vcl.TBevelCut Bevel
		{
			get { return base.Bevel; }
			set { base.Bevel = value; }
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(2)]
		new public Borland.Vcl.TBevelWidth BevelWidth
		{
			get { return base.BevelWidth; }
			set { base.BevelWidth = value; }
		}

		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TChartBrush Brush
		{
			get { return base.Brush; }
			set { base.Brush = value; }
		}

		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TChartPen Frame
		{
			get { return base.Frame; }
			set { base.Frame = value; }
		}

		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TTeeGradient Gradient
		{
			get { return base.Gradient; }
			set { base.Gradient = value; }
		}

		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TChartPen Pen
		{
			get { return base.Pen; }
			set { base.Pen = value; }
		}

		[System.ComponentModel.Browsable(true)]
		new public TeeProcs.TBackImage Picture
		{
			get { return base.Picture; }
			set { base.Picture = value; }
		}

		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TTeeShadow Shadow
		{
			get { return base.Shadow; }
			set { base.Shadow = value; }
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		new public TeeProcs.TChartObjectShapeStyle ShapeStyle
		{
			get { return base.ShapeStyle; }
			set { base.ShapeStyle = value; }
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TTeeTransparency Transparency
		{
			get { return base.Transparency; }
			set { base.Transparency = value; }
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		new public bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		/// <summary>
		/// Used by SymbolFactory.CreateInstance. Unlike the panel constructor, it does not itself
		/// apply the hidden, opaque or shadow settings.
		/// </summary>
		public TSeriesMarksSymbol() 
		{
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class SymbolFactory : TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory
		{
			public SymbolFactory()
			{
				FInstanceTypeHandle = typeof(TSeriesMarksSymbol).TypeHandle;
				FClassParent = TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory.Instance;
			}

			/// <summary>
			/// Builds a symbol owned by the given panel, so it gets the defaults set by the panel
			/// constructor.
			/// </summary>
			override public object CreateShape(TeeProcs.TCustomTeePanel AOwner)
			{
				object Result = new TSeriesMarksSymbol(AOwner);
				return Result;
			}

			virtual public object CreateInstance()
			{
				object Result = new TSeriesMarksSymbol();
				return Result;
			}
		}
	}
}
