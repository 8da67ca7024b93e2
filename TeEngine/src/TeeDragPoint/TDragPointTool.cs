/*
 * Lets the user drag points of a series with the mouse. On mouse down the index of the clicked
 * point is stored. On each move the point's X and/or Y value is set from the cursor position, as
 * DragStyle selects, and the drag handler is called with that index. Mouse up ends the drag, and
 * nothing happens while Series is null. A nested factory class creates tools and gives the editor
 * class name and the descriptions.
 */
namespace TeeDragPoint
{
	#region Using directives.
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	using System.ComponentModel;
	using System.Xml.Serialization;

	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;

	using TeCanvas;
	using TeeProcs.Units;
	using TeEngine;
	
	#endregion

	public class TDragPointTool : TTeeCustomToolSeries
	{

		protected internal override void ChartMouseEvent(TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Series != null)
				switch (AEvent)
				{
					case TChartMouseEvent.cmeMove:
						// IDragging is -1 when no drag is in progress; any other value is the
						// index of the point being dragged.
						if (IDragging != -1)
						{
							{
								// Both value changes are made between BeginUpdate and EndUpdate,
								// so the series gets them as one update.
								Series.BeginUpdate();
								// dsBoth passes both tests below; dsX sets only the X value
								// through the indexer, and dsY sets only the Y value.
								if (DragStyle == TDragPointStyle.dsX || DragStyle == TDragPointStyle.dsBoth)
									Series[IDragging] = PositionToValue(Series.GetHorizAxis, X);
								if (DragStyle == TDragPointStyle.dsY || DragStyle == TDragPointStyle.dsBoth)
									Series.set_YValue(IDragging, PositionToValue(Series.GetVertAxis, Y));
								Series.EndUpdate();
							}
							if (FOnDrag != null)
								FOnDrag(this, IDragging);
						}
						break;
					case TChartMouseEvent.cmeDown:
						// Clicked gives -1 when no point is under the cursor, so no drag starts
						// and CancelMouse is left unchanged.
						IDragging = Series.Clicked(X, Y);
						if (IDragging != -1)
							ParentChart.CancelMouse = true;
						break;
					case TChartMouseEvent.cmeUp:
						IDragging = -1;
						break;
				}
		}

		/// <summary>
		/// A new tool starts with no drag in progress and drags in both directions.
		/// </summary>
		public TDragPointTool( System.ComponentModel.Component AOwner ) : base(AOwner)
		{
			IDragging = -1;
			FDragStyle = TDragPointStyle.dsBoth;
		}

		[ System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)-1) ]
		public bool Active
		{
			get
			{
				return base.Active;
			}
			set
			{
				base.Active = value;
			}
		}

		[ System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)2) ]
		public TDragPointStyle DragStyle
		{
			get
			{
				TDragPointStyle result = FDragStyle;
				return result;
			}
			set
			{
				FDragStyle = value;
			}
		}

		[ System.ComponentModel.Browsable(true) ]
		public TChartSeries Series
		{
			get
			{
				return base.Series;
			}
			[param: In( )]
			set
			{
				base.Series = value;
			}
		}

		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized) ]
		public TDragPointToolEvent get_OnDragPoint()
		{
			TDragPointToolEvent result = FOnDrag;
			return result;
		}

		[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized) ]
		public void set_OnDragPoint(TDragPointToolEvent Value)
		{
			FOnDrag = Value;
		}

		[CLSCompliant(false), ComVisible(false)]
		public class DragPointToolInfo : TTeeCustomToolSeries.ToolSeriesFactoryBase
		{
			public DragPointToolInfo() { FInstanceTypeHandle = typeof(TDragPointTool).TypeHandle; FClassParent = TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb; }

			static DragPointToolInfo()
			{
				// The static constructor builds one shared factory instance and runs the tool
				// class's static constructor.
				cqa = new TDragPointTool.DragPointToolInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TDragPointTool).TypeHandle);
			}

			protected internal override string GetEditorClass()
			{
				string result = "TDragPointToolEdit";
				return result;
			}

			public override object CreateTool(System.ComponentModel.Component AOwner)
			{
				object result = new TDragPointTool(AOwner);
				return result;
			}

			public override string Description()
			{
				string result = global::TeeProCo.Units.TeeProCo.TeeMsg_DragPoint;
				return result;
			}

			public override string LongDescription()
			{
				string result = global::TeeProCo.Units.TeeProCo.TeeMsg_DragPointDesc;
				return result;
			}

		}

		/// <summary>
		/// Only one handler is kept: adding replaces any previous handler, and removing clears it
		/// only when the given handler is the current one.
		/// </summary>
		public event TDragPointToolEvent OnDragPoint
		{
			[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized) ]
			add
			{
				set_OnDragPoint(value);
			}
			[ System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized) ]
			remove
			{
				if (FOnDrag == value)
					set_OnDragPoint(null);
			}
		}

		/// <summary>
		/// If the axis has zero span, Maximum is raised by a tenth of MinAxisIncrement and
		/// automatic maximum is turned off, so CalcPosPoint maps the pixel over a non-zero range.
		/// </summary>
		private static double PositionToValue(TChartAxis Axis, int Position)
		{
			if (Axis.Maximum == Axis.Minimum)
			{
				Axis.AutomaticMaximum = false;
				Axis.Maximum = Axis.Maximum + 0.1 * global::TeEngine.Units.TeEngine.MinAxisIncrement;
			}
			double result = Axis.CalcPosPoint(Position);
			return result;
		}

	}

}
