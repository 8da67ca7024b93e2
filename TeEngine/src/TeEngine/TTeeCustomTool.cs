/*
 * Base class for chart tools, with virtual hooks for chart, mouse, wheel and series events that do
 * nothing here, so derived tools override only the ones they need. SetParentChart keeps each
 * chart's Tools list in step with the tool's parent chart. The nested factory builds instances
 * and, in its static constructor, stores a new factory in BaseToolClass.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Delphi.System;
using TeeProcs;
namespace TeEngine
{
	/// <summary>TTeeCustomTool.</summary>
	[Borland.Delphi.TUnitNameAttribute("TeEngine")]
	public class TTeeCustomTool : TCustomChartElement
	{
		public TTeeCustomTool(Component AOwner) : base(AOwner)
		{
		}

		protected internal virtual void ChartEvent(TChartToolEvent AEvent)
		{
		}

		protected internal virtual void ChartMouseEvent(TChartMouseEvent AEvent, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
		}

		protected internal virtual void SeriesEvent(TChartToolEvent AEvent)
		{
		}

		protected internal override void SetParentChart(TCustomAxisPanel Value)
		{
			// Reassigning the same chart does nothing, so the tool is not added to that chart's
			// Tools list a second time.
			if (!object.Equals(ParentChart, Value))
			{
				if (ParentChart != null)
				{
					ParentChart.Tools.Remove(this);
					// Only a full detach repaints the old chart, so it is drawn without this tool.
					if (Value == null)
						ParentChart.Invalidate();
				}
				base.SetParentChart(Value);
				// ParentChart now holds the new value, so the tool joins the new chart's list.
				if (ParentChart != null)
					ParentChart.Tools.Add(this);
			}
		}

		protected internal virtual void WheelMouseEvent(TWheelMouseEvent AEvent, int WheelDelta, int X, int Y)
		{
		}

		static TTeeCustomTool()
		{
			// Runs the TeEngine unit's static initialization before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof (TeEngine.Units.TeEngine).TypeHandle);
		}
		#region Types

		[ComVisible(false), CLSCompliant(false)]
		[Borland.Delphi.TUnitNameAttribute("TeEngine")]
		public class TeeTool : TCustomChartElement.ElementFactory
		{
			static TeeTool()
			{
				BaseToolClass = new TTeeCustomTool.TeeTool();
				RuntimeHelpers.RunClassConstructor(typeof (TTeeCustomTool).TypeHandle);
			}

			public TeeTool()
			{
				FInstanceTypeHandle = typeof (TTeeCustomTool).TypeHandle;
				FClassParent = ElementFactory.cbz;
			}

			public virtual string Description()
			{
				// Both description methods return an empty string here, for derived factories to
				// override.
				string result = "";
				return result;
			}

			public virtual string LongDescription()
			{
				string result = "";
				return result;
			}

			public override object CreateInstance(Component AOwner)
			{
				object result = new TTeeCustomTool(AOwner);
				return result;
			}
		}

		#endregion Types
	}
}
