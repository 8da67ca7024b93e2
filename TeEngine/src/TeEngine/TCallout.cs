/*
 * Callout pointers that draw a line or arrow between given points and can also draw a pointer
 * shape at the line's start. TCallout holds the arrow pen, the head style, the head size and a
 * distance, and each of these setters repaints the parent chart only when the value really
 * changes. Draw shifts the three points by the chart bounds origin, paints the line or arrow, then
 * the shape. TMarksCallout adds a length that ApplyArrowLength uses to lift a mark position, and
 * it starts hidden with a white arrow. Each nested metaclass keeps one static instance that
 * creates callouts for a series.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using TeCanvas;
using TeeProcs;
using TeEngine;
using Borland.Vcl.Units;
using ms = System.ComponentModel.Design.Serialization;

namespace TeEngine
{
	public partial class TMarksCallout : TCallout
	{
		/// <summary>
		/// Moves the mark box and the arrow end up by Length + Distance, but the arrow start only
		/// by Distance, so the arrow spans Length pixels. Example: Length 8, Distance 2, LeftTop.Y
		/// 100, ArrowTo.Y 100 and ArrowFrom.Y 120 become 90, 90 and 118.
		/// </summary>
		internal void ApplyArrowLength(TSeriesMarkPosition APosition)
		{
			int L = Length + Distance;
			Borland.Vcl.TPoint TempPoint;
			TempPoint = APosition.LeftTop;
			TempPoint.Y = TempPoint.Y - L;
			APosition.LeftTop = TempPoint;
			TempPoint = APosition.ArrowTo;
			TempPoint.Y = TempPoint.Y - L;
			APosition.ArrowTo = TempPoint;
			TempPoint = APosition.ArrowFrom;
			TempPoint.Y = TempPoint.Y - Distance;
			APosition.ArrowFrom = TempPoint;
		}

		/// <summary>
		/// Length is persisted only when it differs from DefaultLength, which the constructor sets
		/// to 8.
		/// </summary>
		internal bool IsLengthStored()
		{
			bool Result = !(Length == DefaultLength);
			return Result;
		}

		internal void SetLength([System.Runtime.InteropServices.In] int Value)
		{
			// Delegates to ParentSeries.SetIntegerProperty, which receives FLength by reference
			// and writes the field itself.
			ParentSeries.SetIntegerProperty(ref FLength, Value);
		}

		public TMarksCallout(TChartSeries AOwner) : base(AOwner)
		{
			// FLength and DefaultLength start equal, so a new callout reports Length as not
			// stored.
			FLength = 8;
			DefaultLength = 8;
			// The base constructor has already set Visible to true, so this line overrides it; the
			// DefaultValue(false) on Visible below matches it.
			Visible = false;
			FArrow.Color = TColor.clWhite;
		}

		public override void Assign(System.MarshalByRefObject Source)
		{
			// Copies the length first, then base.Assign copies the distance, arrow pen, head style
			// and head size that TCallout defines.
			if ((Source is TMarksCallout))
			{
				TMarksCallout Source1;
				Source1 = (TMarksCallout)Source;
				FLength = Source1.FLength;
			}
			base.Assign(Source);
		}

		public int get_Length()
		{
			int Result = FLength;
			return Result;
		}

		public void set_Length([System.Runtime.InteropServices.In] int Value)
		{
			SetLength(Value);
		}

		public bool stored_Length()
		{
			bool Result = IsLengthStored();
			return Result;
		}

        [Browsable(true)]
        [DefaultValue(false)]
        public bool Visible { get { return base.Visible; } set { base.Visible = value; } }
        /// <summary>
        /// Forces the static constructor of TeEngine.Units.TeEngine to run before this type is
        /// used.
        /// </summary>
        static TMarksCallout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
		}

        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public partial class MarksCalloutMetaclass : TCallout.CalloutMetaclass
        {
            public MarksCalloutMetaclass()
            {
                FInstanceTypeHandle = typeof(TMarksCallout).TypeHandle;
                FClassParent = TeEngine.TCallout.CalloutMetaclass.ccm;
            }

            /// <summary>
            /// Stores one shared metaclass in ccl, then runs TMarksCallout's static constructor.
            /// </summary>
            static MarksCalloutMetaclass()
            {
                ccl = new MarksCalloutMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMarksCallout).TypeHandle);
            }

            public virtual System.Object CreatePointer(TChartSeries AOwner)
            {
                System.Object Result = new TMarksCallout(AOwner);
                return Result;
            }
        }
	}

	public partial class TCallout : TSeriesPointer
	{
		/// <summary>
		/// Repaints only on an actual change, and only when the callout has a parent chart;
		/// SetArrowHead and SetArrowHeadSize follow the same rule.
		/// </summary>
		internal void SetDistance([System.Runtime.InteropServices.In] int Value)
		{
			if ((FDistance != Value))
			{
				FDistance = Value;
				if ((ParentChart != null))
					ParentChart.Invalidate();
			}
		}

		/// <summary>
		/// Copies the settings of Value into the existing FArrow instead of replacing it, so FArrow
		/// keeps CanvasChanged, set in the constructor, as its change handler.
		/// </summary>
		internal void SetArrow([System.Runtime.InteropServices.In] TWhitePen Value)
		{
			FArrow.Assign(Value);
		}

		internal void SetArrowHead([System.Runtime.InteropServices.In] TArrowHeadStyle Value)
		{
			if ((FArrowHead != Value))
			{
				FArrowHead = Value;
				if ((ParentChart != null))
					ParentChart.Invalidate();
			}
		}

		internal void SetArrowHeadSize([System.Runtime.InteropServices.In] int Value)
		{
			if ((FArrowHeadSize != Value))
			{
				FArrowHeadSize = Value;
				if ((ParentChart != null))
					ParentChart.Invalidate();
			}
		}

		/// <summary>
		/// The three points are first offset by the chart bounds' top-left corner, so with
		/// ChartBounds at (20,10) an AFrom of (5,5) becomes (25,15). MidPoint routes plain lines
		/// through AMid, and Z is the depth used in 3D views.
		/// </summary>
		protected internal void Draw(Borland.Vcl.TColor AColor, Borland.Vcl.TPoint AFrom, Borland.Vcl.TPoint AMid, Borland.Vcl.TPoint ATo, int Z, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool MidPoint)
		{
			int x = 0;
			int y = 0;
			TCanvas3D c;
			c = ParentChart.Canvas;
			Borland.Vcl.TRect TempRect;
			TempRect = ParentChart.ChartBounds;
			x = TempRect.Left;
			TempRect = ParentChart.ChartBounds;
			y = TempRect.Top;
			// Skips the shift when the chart bounds start at the origin.
			if ((x != 0) || (y != 0))
			{
				AFrom.X = AFrom.X + x;
				AFrom.Y = AFrom.Y + y;
				AMid.X = AMid.X + x;
				AMid.Y = AMid.Y + y;
				ATo.X = ATo.X + x;
				ATo.Y = ATo.Y + y;
			}
			if (Arrow.Visible)
			{
				Prepare();
				// Only a solid head is filled, so every other style clears the brush first.
				if ((ArrowHead != TArrowHeadStyle.ahSolid))
					c.Brush.Style = TBrushStyle.bsClear;
				bool TempTest;
				TempTest = TeEngine.Units.TeEngine.TeeCheckMarkArrowColor;
				// When the global check is on and the arrow pen matches either AColor or the chart
				// background, the pen colour comes from bn.ArrowColors, index 1 on a black chart
				// and 0 otherwise; in every other case the pen keeps its own colour.
				if (TempTest)
				{
					TempTest = ((Arrow.Color == AColor) || (Arrow.Color == ParentChart.Color));
					if (TempTest)
						c.AssignVisiblePenColor(Arrow, bn.ArrowColors[(ParentChart.Color == TColor.clBlack)  ? 1 : 0]);
					else
					{
						TPen TempArrow;
						TempArrow = (TPen)Arrow;
						c.AssignVisiblePenColor(TempArrow, TempArrow.Color);
					}
				}
				else
				{
					TPen TempArrow1;
					TempArrow1 = (TPen)Arrow;
					c.AssignVisiblePenColor(TempArrow1, TempArrow1.Color);
				}
				// ahLine and ahSolid pass ATo before AFrom, use ArrowHeadSize for both head
				// dimensions and ignore AMid; any other style draws plain lines.
				switch(ArrowHead)
				{
					case TArrowHeadStyle.ahLine:
						c.Arrow(false, ATo, AFrom, ArrowHeadSize, ArrowHeadSize, Z);
						break;
					case TArrowHeadStyle.ahSolid:
						c.Arrow(true, ATo, AFrom, ArrowHeadSize, ArrowHeadSize, Z);
						break;
					default:
						// 3D charts draw each segment with LineWithZ at depth Z, and 2D charts use
						// plain Line calls.
						if (ParentChart.View3D)
						{
							if (MidPoint)
							{
								c.LineWithZ(AFrom, AMid, Z);
								c.LineWithZ(AMid, ATo, Z);
							}
							else
								c.LineWithZ(AFrom, ATo, Z);
						}
						else
						{
							if (MidPoint)
							{
								Borland.Vcl.TPoint TempPoint = AFrom;
								Borland.Vcl.TPoint TempPoint1 = AMid;
								c.Line(TempPoint.X, TempPoint.Y, TempPoint1.X, TempPoint1.Y);
 								Borland.Vcl.TPoint TempPoint2 = AMid;
								Borland.Vcl.TPoint TempPoint3 = ATo;
								c.Line(TempPoint2.X, TempPoint2.Y, TempPoint3.X, TempPoint3.Y);
							}
							else
							{
								Borland.Vcl.TPoint TempPoint4 = AFrom;
								Borland.Vcl.TPoint TempPoint5 = ATo;
								c.Line(TempPoint4.X, TempPoint4.Y, TempPoint5.X, TempPoint5.Y);
							}
						}
						break;
				}
			}
			// The pointer shape is drawn only when there is no arrow head, at AFrom (projected to
			// depth Z in 3D), using this pointer's own sizes, colour and style.
			if ((ArrowHead == TArrowHeadStyle.ahNone) && Visible)
			{
				Prepare();
				Borland.Vcl.TPoint Aux;
				Aux = AFrom;
				if (ParentChart.View3D)
					Aux = c.Calculate3DPosition(Aux, Z);
				DrawPointer(c, false, Aux.X, Aux.Y, HorizSize, VertSize, Color, Style);
			}
		}

		public TCallout(TChartSeries AOwner) : base(AOwner)
		{
			// Changes to FArrow are reported through CanvasChanged.
			FArrow = new TWhitePen(new Borland.Vcl.TNotifyEvent(CanvasChanged));
			FInflate = true;
			FullGradient = true;
			FStyle = TSeriesPointerStyle.psRectangle;
			Visible = true;
			FDraw3D = false;
			FArrowHeadSize = 8;
			Color = TColor.clBlack;
		}

		public override void Assign(System.MarshalByRefObject Source)
		{
			if ((Source is TCallout))
			{
				TCallout Source1;
				Source1 = (TCallout)Source;
				// Assigning Arrow goes through SetArrow, so the source pen's settings are copied
				// into this callout's own FArrow.
				FDistance = Source1.Distance;
				Arrow = Source1.Arrow;
				FArrowHead = Source1.FArrowHead;
				FArrowHeadSize = Source1.FArrowHeadSize;
			}
			base.Assign(Source);
		}

		public override void Dispose()
		{
			// Disposed_ makes a second Dispose do nothing, so FArrow is freed only once.
			if (!Disposed_)
			{
				FArrow.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

        [Browsable(true)]
        public TWhitePen Arrow { get { TWhitePen Result = FArrow; return Result; } [param: System.Runtime.InteropServices.In]set { SetArrow(value); } }
        [Browsable(true)]
        [DefaultValue(TArrowHeadStyle.ahNone)]
        public TArrowHeadStyle ArrowHead { get { TArrowHeadStyle Result = FArrowHead; return Result; } [param: System.Runtime.InteropServices.In]set { SetArrowHead(value); } }
        [DefaultValue(8)]
        [Browsable(true)]
        public int ArrowHeadSize { get { int Result = FArrowHeadSize; return Result; } [param: System.Runtime.InteropServices.In]set { SetArrowHeadSize(value); } }
        [DefaultValue(0)]
        [Browsable(true)]
        public int Distance { get { int Result = FDistance; return Result; } [param: System.Runtime.InteropServices.In]set { SetDistance(value); } }
        [Browsable(true)]
        [DefaultValue(false)]
        public bool Draw3D { get { return base.Draw3D; } set { base.Draw3D = value; } }
        [Browsable(true)]
        [DefaultValue(true)]
        public bool InflateMargins { get { return base.InflateMargins; } set { base.InflateMargins = value; } }
        [Browsable(true)]
        [DefaultValue(TSeriesPointerStyle.psRectangle)]
        public TSeriesPointerStyle Style { get { return base.Style; } set { base.Style = value; } }
        [Browsable(true)]
        [DefaultValue(true)]
        public bool Visible { get { return base.Visible; } set { base.Visible = value; } }
        static TCallout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
		}

        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public partial class CalloutMetaclass : TeEngine.TSeriesPointer.SeriesPointerFactory
        {
            public CalloutMetaclass()
            {
                FInstanceTypeHandle = typeof(TCallout).TypeHandle;
                FClassParent = TeEngine.TSeriesPointer.SeriesPointerFactory.Instance2;
            }

            /// <summary>
            /// Stores one shared metaclass in ccm, which TMarksCallout's metaclass uses as its
            /// class parent.
            /// </summary>
            static CalloutMetaclass()
            {
                ccm = new CalloutMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCallout).TypeHandle);
            }

            public virtual System.Object CreatePointer(TChartSeries AOwner)
            {
                System.Object Result = new TCallout(AOwner);
                return Result;
            }
        }
	}
}
