/*
 * A hover effect for pie series: on every mouse move over the chart it hit-tests the cursor
 * against the pie, takes focus away from the previously tracked slice and gives it to the slice
 * now under the cursor. ISlice holds the tracked index, with -1 meaning none. Focus is either an
 * animated explosion of the slice or an outline drawn with the tool's pen. A nested factory class
 * builds the tool and supplies its editor name and descriptions.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using TeeProCo.Units;
using TeCanvas;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeEngine;
using Borland.Delphi;
using TeeProcs;

namespace TeePieTool
{
	/*
	  TPieTool : TTeeCustomToolSeries
	*/

	[Borland.Delphi.TUnitName("TeePieTool")]
	public class TPieTool : TTeeCustomToolSeries
	{
	protected internal override void ChartMouseEvent(TeEngine.TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X, int Y)
	{
		PieToolPoint aux0 = default(PieToolPoint);
		aux0.Y = Y;
		aux0.X = X;

		// Only mouse moves are handled, and only when the attached series is a pie; other events
		// and series are ignored.
		if ((AEvent == TeEngine.TChartMouseEvent.cmeMove) && (Series != null) && (Series is global::Series.TPieSeries))
		{
			FindClickedSlice(this, ref aux0);
			if (ISlice != aux0.tmp2)
			{
				{
					if (ISlice != -1)
					{
						{
							// Un-exploding the old slice changes the pie's geometry, so the cursor
							// is hit-tested again before the new slice is chosen.
							FocusSlice(ISlice, false);
							FindClickedSlice(this, ref aux0);
						}
					}
					// Stored even when it is -1, so moving off the pie clears the tracked slice.
					ISlice = aux0.tmp2;
					if (ISlice != -1)
					{
						{
							FocusSlice(ISlice, true);
						}
					}
				}
			}
		}
	}

	private static void FindClickedSlice(TPieTool Self, ref PieToolPoint aux0)
	{
		// The hit test runs first with true and falls back to false only when the first call finds
		// no slice (-1).
		aux0.tmp2 = ((object)Self.Series as global::Series.TPieSeries).CalcClickedPie(aux0.X, aux0.Y, true);
		if (aux0.tmp2 == -1)
		{
			aux0.tmp2 = ((object)Self.Series as global::Series.TPieSeries).CalcClickedPie(aux0.X, aux0.Y, false);
		}
	}

	protected internal void FocusSlice(int ValueIndex, bool Focused)
	{
		if (Style == TPieToolStyle.ptExplode)
		{
			{
				{
					int right0 = 30;
					int ForEndVar0 = right0;
					// Thirty animation steps: focusing runs TempValue 1..30 and unfocusing runs
					// 30..1. The offset is round(TempValue*40/30), e.g. 15 gives 20 and 30 gives
					// 40. Each step sleeps FSpeed milliseconds and repaints.
					for (int tmp0 = 1; tmp0 <= ForEndVar0; tmp0++)
					{
						int TempValue;
						if (Focused)
							TempValue = tmp0;
						else
							TempValue = ((30 - tmp0) + 1);
						((object)Series as global::Series.TPieSeries).ExplodedSlice[ValueIndex] = (int)Math.Round((double)(TempValue * 40) / (double)(30));
						SysUtils.Sleep((uint)(FSpeed));
						ParentChart.Repaint();
					}
				}
				// The last unfocus step still leaves an offset of round(40/30)=1, so the slice is
				// reset to 0 here.
				if (!Focused)
				{
					{
						((object)Series as global::Series.TPieSeries).ExplodedSlice[ValueIndex] = 0;
						ParentChart.Repaint();
					}
				}
			}
		}
		else
		{
			// In outline mode, unfocusing just repaints the chart, which erases the outline.
			if (!Focused)
			{
				ParentChart.Repaint();
			}
			else
			{
				TCanvas3D TempCanvas3D = Series.ParentChart.Canvas;
				TempCanvas3D.Brush.Style = TBrushStyle.bsClear;
				TColor TempColor = Pen.Color;
				// If the slice's color equals the pen color, the outline switches to black or
				// white so that it stays visible.
				if (Series.get_ValueColor(ValueIndex) == Pen.Color)
				{
					{
						if (Pen.Color == Graphics.clBlack)
						{
							{
								TempColor = Graphics.clWhite;
							}
						}
						else
						{
							{
								TempColor = Graphics.clBlack;
							}
						}
					}
				}
				TempCanvas3D.AssignVisiblePenColor(Pen, TempColor);
				((object)Series as global::Series.TPieSeries).DrawPie(ValueIndex);
			}
		}
	}

	public TPieTool(Component AOwner) : base(AOwner)
	{
		FStyle = TPieToolStyle.ptFocus;
		// -1 means no slice is focused yet. The style defaults to outline focus with a 4-pixel
		// solid pen.
		ISlice = -1;
		FSpeed = 1;
		Pen.Width = 4;
		Pen.Style = TPenStyle.psSolid;
	}

	[Browsable(false)]
	public int Slice
	{
		get
		{
		int Result = default(int);
		Result = ISlice;
		return Result;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)(-1))]
	public new bool Active
	{
		get
		{
		bool Result = default(bool);
		Result = base.Active;
		return Result;
		}
		set
		{
			base.Active = value;
		}
	}

	[Browsable(true)]
	public new TChartPen Pen
	{
		get
		{
		TChartPen Result = default(TChartPen);
		Result = base.Pen;
		return Result;
		}
		[param: In]
		set
		{
			base.Pen = value;
		}
	}

	[Browsable(true)]
	public new TeEngine.TChartSeries Series
	{
		get
		{
		TeEngine.TChartSeries Result = default(TeEngine.TChartSeries);
		Result = base.Series;
		return Result;
		}
		[param: In]
		set
		{
			base.Series = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public TPieToolStyle Style
	{
		get
		{
		TPieToolStyle Result = default(TPieToolStyle);
		Result = FStyle;
		return Result;
		}
		set
		{
			FStyle = value;
		}
	}

	static TPieTool()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePieTool.Units.TeePieTool).TypeHandle);
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	[CLSCompliant(false)] public class PieToolRegistration : TTeeCustomToolSeries.ToolSeriesFactoryBase
	{
	static PieToolRegistration()
	{
		// A single registration instance is created and stored in cri when the factory class is
		// first used.
		cri = new TPieTool.PieToolRegistration();
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPieTool).TypeHandle);
	}
	public PieToolRegistration()
	{
		FInstanceTypeHandle = typeof(TPieTool).TypeHandle;
		FClassParent = TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
	}

	protected internal override string GetEditorClass()
	{
		string Result = default(string);
		Result = "TPieToolEditor";
		return Result;
	}

	public override object CreateInstance(Component AOwner)
	{
		object Result = default(object);
		Result = ((object)new TPieTool(AOwner));
		return Result;
	}

	public override string Description()
	{
		string Result = default(string);
		Result = TeeProCo.Units.TeeProCo.TeeMsg_PieTool;
		return Result;
	}

	public override string LongDescription()
	{
		string Result = default(string);
		Result = TeeProCo.Units.TeeProCo.TeeMsg_PieToolDesc;
		return Result;
	}
	}
}

} // namespace TeePieTool
