/*
 * 3D point series whose points are bubbles: each point carries a radius in an extra value list,
 * RadiusValues, alongside X, Y and Z. AddBubble stores the radius and adds the point. Drawing
 * converts the radius through the vertical axis for the pointer size and through the depth axis
 * for the z extent. The Y and Z minimum and maximum are widened by each bubble's radius through
 * ApplyRadius so whole bubbles fit on the axes. BubbleSeriesClass creates instances and turns off
 * sub-gallery styles.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeePoin3
{
	[Borland.Delphi.TUnitName("TeePoin3")]
	public partial class TBubble3DSeries : TPoint3DSeries
	{
		internal const TColor clTeeColor = (TColor)0x20000000;

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class BubbleSeriesClass : TPoint3DSeries.zm
		{
			public BubbleSeriesClass()
			{
				FInstanceTypeHandle = typeof(TBubble3DSeries).TypeHandle;
				FClassParent = TPoint3DSeries.zm.cmu;
			}
			static BubbleSeriesClass()
			{
				Instance = new BubbleSeriesClass();
				RuntimeHelpers.RunClassConstructor(typeof(TBubble3DSeries).TypeHandle);
			}
			protected internal override bool SubGalleryStyles()
			{
				bool a = false;
				return a;
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object a = new TBubble3DSeries(AOwner);
				return a;
			}
		}
		/// <summary>
		/// Walks every point and pushes the limit out by that point's radius. With Y = 10 and
		/// radius 3, a base max of 12 becomes 13 and a base min of 8 becomes 7. The loop runs over
		/// XValues.Count, so AList and RadiusValues need at least that many entries.
		/// </summary>
		internal double ApplyRadius([In] double Value, TeEngine.TChartValueList AList, bool Increment)
		{
			double result = Value;
			int count = XValues.Count;
			for (int i = 0; i < count; i++)
			{
				if (Increment)
				{
					result = Math.Max(result, AList.Value[i] + RadiusValues.Value[i]);
				}
				else
				{
					result = Math.Min(result, AList.Value[i] - RadiusValues.Value[i]);
				}
			}
			return result;
		}

		internal void SetRadiusValues(TeEngine.TChartValueList Value)
		{
			SetChartValueList(FRadiusValues, Value);
		}

		protected internal override void AddSampleValues(int NumValues, [DefaultParameterValue(false)] bool OnlyMandatory)
		{
			TeEngine.TSeriesRandomBounds bounds = RandomBounds(NumValues);
			// Each sample steps X by StepX and draws a random Y and Z. The radius is DifY/15 plus
			// DifY divided by 10 plus a random value, rounded. With DifY 150 and a random 5 it
			// gives 10 + 10 = 20.
			for (int i = 1; i <= NumValues; i++)
			{
				BubbleSeriesClass seriesClass = (object)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc((object)this) as BubbleSeriesClass;
				AddBubble(bounds.tmpX,
					TeEngine.TChartSeries.RandomValue(seriesClass, (int)(long)Math.Round(bounds.DifY)),
					TeEngine.TChartSeries.RandomValue(seriesClass, 200),
					bounds.DifY / 15d + (long)Math.Round(bounds.DifY / (10 + TeEngine.TChartSeries.RandomValue(seriesClass, 15))),
					"", clTeeColor);
				bounds.tmpX = bounds.tmpX + bounds.StepX;
			}
		}

		/// <summary>
		/// Without 3D pointers on a fully rotating canvas, the bubble spans one depth size on each
		/// side of its z position. With CalcZPos 20 and depth 5 this gives StartZ 15, MiddleZ 20
		/// and EndZ 25. The depth is at least 1, so the span never collapses.
		/// </summary>
		protected internal override void CalcZPositions(int ValueIndex)
		{
			if (Pointer.Draw3D && ParentChart.Canvas.SupportsFullRotation)
			{
				base.CalcZPositions(ValueIndex);
			}
			else
			{
				int a = Math.Max(1, GetDepthSize(ValueIndex));
				StartZ = CalcZPos(ValueIndex) - a;
				MiddleZ = StartZ + a;
				EndZ = MiddleZ + a;
			}
		}

		/// <summary>
		/// Using the same size horizontally and vertically keeps the bubble round. It must be set
		/// before base.DrawValue draws the pointer.
		/// </summary>
		protected internal override void DrawValue(int ValueIndex)
		{
			int a = GetVertAxis.CalcSizeValue(RadiusValues.Value[ValueIndex]);
			Pointer.ChangeHorizSize(a);
			Pointer.ChangeVertSize(a);
			base.DrawValue(ValueIndex);
		}

		/// <summary>
		/// Converts the radius with the depth axis scale rather than the vertical one.
		/// </summary>
		protected internal override int GetDepthSize(int ValueIndex)
		{
			int a = ParentChart.DepthAxis.CalcSizeValue(RadiusValues.Value[ValueIndex]);
			return a;
		}

		protected internal override void PrepareForGallery(bool IsEnabled)
		{
			base.PrepareForGallery(IsEnabled);
			Pointer.Gradient.Visible = true;
		}

		public TBubble3DSeries(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FRadiusValues = new TeEngine.TChartValueList(this, TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius);
			// The radius alone drives the pointer size, so resizing the pointer directly is turned
			// off.
			Pointer.AllowChangeSize = false;
			Pointer.Style = TeEngine.TSeriesPointerStyle.psCircle;
			ColorEachPoint = true;
			LinePen.Visible = false;
		}

		public int AddBubble([In] double AX, [In] double AY, [In] double AZ, [In] double ARadius, [In][DefaultParameterValue("")] string AXLabel, [DefaultParameterValue(clTeeColor)] TColor AColor)
		{
			// The radius is stored ahead of AddXYZ, which adds the point and returns its index.
			RadiusValues.TempValue = ARadius;
			int a = AddXYZ(AX, AY, AZ, AXLabel, AColor);
			return a;
		}

		/// <summary>
		/// Only another bubble series can feed this one, since plain 3D points carry no radius
		/// list.
		/// </summary>
		public override bool IsValidSourceOf(TeEngine.TChartSeries Value)
		{
			bool a = (object)Value is TBubble3DSeries;
			return a;
		}

		public override double MaxYValue()
		{
			double a = ApplyRadius(base.MaxYValue(), YValues, true);
			return a;
		}

		public override double MinYValue()
		{
			double a = ApplyRadius(base.MinYValue(), YValues, false);
			return a;
		}

		public override double MaxZValue()
		{
			double a = ApplyRadius(base.MaxZValue(), ZValues, true);
			return a;
		}

		public override double MinZValue()
		{
			double a = ApplyRadius(base.MinZValue(), ZValues, false);
			return a;
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ColorEachPoint
		{
			get
			{
				bool a = base.ColorEachPoint;
				return a;
			}
			set
			{
				base.ColorEachPoint = value;
			}
		}

		[Browsable(true)]
		public TeEngine.TChartValueList RadiusValues
		{
			get
			{
				TeEngine.TChartValueList a = FRadiusValues;
				return a;
			}
			set
			{
				SetRadiusValues(value);
			}
		}

		static TBubble3DSeries()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeePoin3.Units.TeePoin3).TypeHandle);
		}
	}
}
