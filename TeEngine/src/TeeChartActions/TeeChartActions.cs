/*
 * Supplies ready-made VCL actions that work on a chart or on one of its series, so menu items and
 * buttons can toggle 3D view, axes, grids, legend, series activity or marks, or run edit, save,
 * print-preview and copy operations. TCustomChartAction and TCustomSeriesAction decide through
 * HandlesTarget which target an action applies to. Each can hold an optional fixed chart or series
 * and drops it through free notification when that component is destroyed. TChartAction and
 * TSeriesAction only republish the inherited action properties and events to the designer. Each
 * concrete action sets its hint and caption from TeeProCo messages in its constructor and does its
 * work in ExecuteTarget; the toggling actions also copy the current setting into Checked in
 * UpdateTarget.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Chart;
using EditChar.Units;
using TeEngine;
using TeeEdiGene.Units;
using TeeEditPro.Units;
using TeeGTools.Units;
using TeeProCo.Units;
#pragma warning disable 109

namespace TeeChartActions
{
	/// <summary>
	/// Base for chart actions: the action either targets a fixed Chart or, when none is set,
	/// accepts whichever chart is offered to HandlesTarget as the target.
	/// </summary>
	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TCustomChartAction : TCustomAction
	{
		/// <summary>
		/// Fixed chart target; null means any TCustomChart is accepted. Change it only through
		/// SetChart so the free-notification registration stays paired with the reference.
		/// </summary>
		internal TCustomChart FChart = null;
		[Browsable(true)]
		public TCustomChart Chart
		{
			get
			{
				TCustomChart result = default(TCustomChart);
				result = this.FChart;
				return result;
			}
			set
			{
				this.SetChart(value);
			}
		}
		/// <summary>
		/// Swaps the bound chart, unregistering from the old chart's free notifications and
		/// registering with the new one, so Notification is called with opRemove when the bound
		/// chart is destroyed. Assigning the same chart again returns early, which avoids
		/// registering twice.
		/// </summary>
		internal void SetChart(TCustomChart Value)
		{
			if (!object.Equals(this.FChart, Value))
			{
				if (this.FChart != null)
				{
					this.FChart.RemoveFreeNotification(this);
				}
				this.FChart = Value;
				if (this.FChart != null)
				{
					this.FChart.FreeNotification(this);
				}
			}
		}
		/// <summary>
		/// Clears the bound chart when it is being removed, so the action never keeps a reference
		/// to a destroyed chart; going through the Chart setter also unregisters from that chart.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && object.Equals(AComponent, this.Chart))
			{
				this.Chart = null;
			}
		}
		/// <summary>
		/// With no bound chart, any TCustomChart target is accepted; with a bound chart, only that
		/// exact chart is. For example, bound to chart A, a target chart B returns false. The
		/// derived ExecuteTarget and UpdateTarget cast Target to TCustomChart and rely on this
		/// check.
		/// </summary>
		public override bool HandlesTarget(object Target)
		{
			bool result = false;
			result = this.FChart == null && (Target is TCustomChart) || object.Equals(Target, this.FChart);
			return result;
		}
		public TCustomChartAction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Forces the class constructor of the Units.TeeChartActions unit type to run before this
		/// type is used, so that unit's static initialization has happened; every class in this
		/// file repeats this step.
		/// </summary>
		static TCustomChartAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	/// <summary>
	/// Publishes the inherited action properties and events with designer defaults; it adds no
	/// behaviour of its own and is the base of the concrete chart actions.
	/// </summary>
	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartAction : TCustomChartAction
	{
		[Browsable(true)]
		public string Caption
		{
			get
			{
				string result = default(string);
				result = base.Caption;
				return result;
			}
			[param: In]
			set
			{
				base.Caption = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(0)))]
		public bool Checked
		{
			get
			{
				bool result = false;
				result = base.Checked;
				return result;
			}
			set
			{
				base.Checked = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(-1)))]
		public bool Enabled
		{
			get
			{
				bool result = false;
				result = base.Enabled;
				return result;
			}
			set
			{
				base.Enabled = value;
			}
		}
		[Browsable(true), DefaultValue((int)(0))]
		public THelpContext HelpContext
		{
			get
			{
				THelpContext result = default(THelpContext);
				result = base.HelpContext;
				return result;
			}
			set
			{
				base.HelpContext = value;
			}
		}
		[Browsable(true)]
		public string Hint
		{
			get
			{
				string result = default(string);
				result = base.Hint;
				return result;
			}
			[param: In]
			set
			{
				base.Hint = value;
			}
		}
		[Browsable(true), DefaultValue((int)(-1))]
		[Borland.Vcl.TImageIndex]
		public int ImageIndex
		{
			[return: Borland.Vcl.TImageIndex]
			get
			{
				int result = 0;
				result = base.ImageIndex;
				return result;
			}
			[param: Borland.Vcl.TImageIndex]
			set
			{
				base.ImageIndex = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(0)))]
		public TShortCut ShortCut
		{
			get
			{
				TShortCut result = default(TShortCut);
				result = base.ShortCut;
				return result;
			}
			set
			{
				base.ShortCut = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(-1)))]
		public bool Visible
		{
			get
			{
				bool result = false;
				result = base.Visible;
				return result;
			}
			set
			{
				base.Visible = value;
			}
		}
		/// <summary>
		/// These event accessors are synchronized, so each get or set locks on this action instance
		/// while it reads or writes the inherited handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExecute()
		{
			TNotifyEvent result = default(TNotifyEvent);
			result = base.OnExecute;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnExecute(TNotifyEvent Value)
		{
			base.OnExecute = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public THintEvent get_OnHint()
		{
			THintEvent result = default(THintEvent);
			result = base.OnHint;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnHint(THintEvent Value)
		{
			base.OnHint = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUpdate()
		{
			TNotifyEvent result = default(TNotifyEvent);
			result = base.OnUpdate;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUpdate(TNotifyEvent Value)
		{
			base.OnUpdate = Value;
		}
		public TChartAction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		static TChartAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartAction3D : TChartAction
	{
		/// <summary>
		/// Each concrete action's constructor sets Hint and Caption from the shared TeeProCo
		/// message strings, so its default texts come from those resources.
		/// </summary>
		public TChartAction3D(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_Action3D;
		}
		/// <summary>
		/// Flips View3D: a chart in 3D switches to 2D on one execute and back to 3D on the next.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TCustomChart tmpSelf = (TCustomChart) Target;
			tmpSelf.View3D = tmpSelf.View3D == false;
		}
		/// <summary>
		/// Keeps Checked in step with the chart's 3D setting, so a checkable menu item or button
		/// shows the current mode.
		/// </summary>
		public override void UpdateTarget(object Target)
		{
			this.Checked = ((TCustomChart) Target).View3D;
		}
		static TChartAction3D()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionEdit : TChartAction
	{
		public TChartActionEdit(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit;
		}
		/// <summary>
		/// Opens the chart editor on the target chart, passing null as the first argument; there is
		/// no UpdateTarget, so Checked is not maintained.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			EditChar.Units.EditChar.EditChart(null, (TCustomChart) Target);
		}
		static TChartActionEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionCopy : TChartAction
	{
		public TChartActionCopy(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy;
		}
		/// <summary>
		/// Copies the target chart to the clipboard as a bitmap.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			((TCustomChart) Target).CopyToClipboardBitmap();
		}
		static TChartActionCopy()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionSave : TChartAction
	{
		public TChartActionSave(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionSave;
		}
		/// <summary>
		/// Shows the save dialog for the target chart through TeeEditPro.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TeeEditPro.Units.TeeEditPro.SaveChartDialog((TCustomChart) Target);
		}
		static TChartActionSave()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionPrint : TChartAction
	{
		public TChartActionPrint(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint;
		}
		/// <summary>
		/// Opens the print preview for the target chart, passing null as the first argument.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TeeEdiGene.Units.TeeEdiGene.ChartPreview(null, (TCustomChart) Target);
		}
		static TChartActionPrint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionAxes : TChartAction
	{
		public TChartActionAxes(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes;
		}
		/// <summary>
		/// Flips the Visible flag of the chart's Axes object, the same flag UpdateTarget reports.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TChartAxes tmpWith = ((TCustomChart) Target).Axes;
			tmpWith.Visible = tmpWith.Visible == false;
		}
		public override void UpdateTarget(object Target)
		{
			this.Checked = ((TCustomChart) Target).Axes.Visible;
		}
		static TChartActionAxes()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionGrid : TChartAction
	{
		public TChartActionGrid(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids;
		}
		/// <summary>
		/// Flips each axis grid separately rather than setting one shared value, so mixed states
		/// stay mixed: with grids shown on axes 0 and 2 of three axes, one execute leaves only axis
		/// 1's grid shown.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TAxisGridPen tmpGrid = default(TAxisGridPen);
			int tmp = 0;
			int tmp2 = 0;
			TCustomChart tmpchart = (TCustomChart) Target;
			// The loop covers indices 0 to Count - 1; with no axes tmp is -1 and the body is
			// skipped.
			tmp = tmpchart.Axes.Count - 1;
			tmp2 = 0;
			if (tmp >= tmp2)
			{
				// tmp becomes Count so the do-while stops once tmp2 reaches it.
				tmp++;
				do
				{
					tmpGrid = tmpchart.Axes[tmp2].Grid;
					tmpGrid.Visible = tmpGrid.Visible == false;
					tmp2++;
				} while (tmp2 != tmp);
			}
		}
		/// <summary>
		/// Checked is true when at least one axis shows its grid. The scan stops at the first
		/// visible grid, and a chart with no axes reports false.
		/// </summary>
		public override void UpdateTarget(object Target)
		{
			int tmp = 0;
			int tmp2 = 0;
			TCustomChart tmpchart = default(TCustomChart);
			bool tmpFound = false;
			tmpFound = false;
			tmpchart = (TCustomChart) Target;
			tmp = tmpchart.Axes.Count - 1;
			tmp2 = 0;
			if (tmp >= tmp2)
			{
				tmp++;
				do
				{
					if (tmpchart.Axes[tmp2].Grid.Visible)
					{
						tmpFound = true;
						break;
					}
					tmp2++;
				} while (tmp2 != tmp);
			}
			this.Checked = tmpFound;
		}
		static TChartActionGrid()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TChartActionLegend : TChartAction
	{
		public TChartActionLegend(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend;
		}
		/// <summary>
		/// Flips the legend's visibility; UpdateTarget mirrors the same flag.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TChartLegend tmpWith = ((TCustomChart) Target).Legend;
			tmpWith.Visible = tmpWith.Visible == false;
		}
		public override void UpdateTarget(object Target)
		{
			this.Checked = ((TCustomChart) Target).Legend.Visible;
		}
		static TChartActionLegend()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public partial class TCustomSeriesAction : TCustomAction
	{
		/// <summary>
		/// Optional fixed series. When it is set, every derived action works on it whatever target
		/// is offered; when it is null, the action works on a TChartSeries target.
		/// </summary>
		[Browsable(true)]
		public TChartSeries Series
		{
			get
			{
				TChartSeries result = default(TChartSeries);
				result = this.FSeries;
				return result;
			}
			set
			{
				this.SetSeries(value);
			}
		}
		/// <summary>
		/// Replaces the series and registers for its free notification so Notification can clear it
		/// later; setting the same series again returns early.
		/// </summary>
		internal void SetSeries(TChartSeries Value)
		{
			if (!object.Equals(this.FSeries, Value))
			{
				this.FSeries = Value;
				if (this.FSeries != null)
				{
					this.FSeries.FreeNotification(this);
				}
			}
		}
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// A freed series must be dropped here, since the derived actions act on Series
			// whenever it is set.
			if (Operation == TOperation.opRemove && object.Equals(AComponent, this.Series))
			{
				this.Series = null;
			}
		}
		/// <summary>
		/// True when a series is bound, for any target, or when the target itself is a
		/// TChartSeries. For example, with Series unset a chart target returns false and a series
		/// target returns true.
		/// </summary>
		public override bool HandlesTarget(object Target)
		{
			bool result = false;
			result = !(this.Series == null && !(Target is TChartSeries));
			return result;
		}
		/// <summary>
		/// The series the subclasses act on: Series when it is set, otherwise the series target
		/// that HandlesTarget accepts when Series is unset.
		/// </summary>
		internal TChartSeries TargetSeries(object Target)
		{
			return this.Series ?? (TChartSeries) Target;
		}
		public TCustomSeriesAction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		static TCustomSeriesAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	/// <summary>
	/// Publishes the inherited action properties and events for series actions with designer
	/// defaults; the concrete series actions derive from it.
	/// </summary>
	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TSeriesAction : TCustomSeriesAction
	{
		[Browsable(true)]
		public string Caption
		{
			get
			{
				string result = default(string);
				result = base.Caption;
				return result;
			}
			[param: In]
			set
			{
				base.Caption = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(0)))]
		public bool Checked
		{
			get
			{
				bool result = false;
				result = base.Checked;
				return result;
			}
			set
			{
				base.Checked = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(-1)))]
		public bool Enabled
		{
			get
			{
				bool result = false;
				result = base.Enabled;
				return result;
			}
			set
			{
				base.Enabled = value;
			}
		}
		[Browsable(true), DefaultValue((int)(0))]
		public THelpContext HelpContext
		{
			get
			{
				THelpContext result = default(THelpContext);
				result = base.HelpContext;
				return result;
			}
			set
			{
				base.HelpContext = value;
			}
		}
		[Browsable(true)]
		public string Hint
		{
			get
			{
				string result = default(string);
				result = base.Hint;
				return result;
			}
			[param: In]
			set
			{
				base.Hint = value;
			}
		}
		[Browsable(true), DefaultValue((int)(-1))]
		[Borland.Vcl.TImageIndex]
		public int ImageIndex
		{
			[return: Borland.Vcl.TImageIndex]
			get
			{
				int result = 0;
				result = base.ImageIndex;
				return result;
			}
			[param: Borland.Vcl.TImageIndex]
			set
			{
				base.ImageIndex = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(0)))]
		public TShortCut ShortCut
		{
			get
			{
				TShortCut result = default(TShortCut);
				result = base.ShortCut;
				return result;
			}
			set
			{
				base.ShortCut = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(-1)))]
		public bool Visible
		{
			get
			{
				bool result = false;
				result = base.Visible;
				return result;
			}
			set
			{
				base.Visible = value;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExecute()
		{
			TNotifyEvent result = default(TNotifyEvent);
			result = base.OnExecute;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnExecute(TNotifyEvent Value)
		{
			base.OnExecute = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public THintEvent get_OnHint()
		{
			THintEvent result = default(THintEvent);
			result = base.OnHint;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnHint(THintEvent Value)
		{
			base.OnHint = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUpdate()
		{
			TNotifyEvent result = default(TNotifyEvent);
			result = base.OnUpdate;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUpdate(TNotifyEvent Value)
		{
			base.OnUpdate = Value;
		}
		public TSeriesAction(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		static TSeriesAction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TSeriesActionActive : TSeriesAction
	{
		public TSeriesActionActive(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive;
		}
		/// <summary>
		/// Flips Active on the series chosen by TargetSeries, and UpdateTarget reports the same
		/// flag.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TChartSeries tmpWith = this.TargetSeries(Target);
			tmpWith.Active = tmpWith.Active == false;
		}
		public override void UpdateTarget(object Target)
		{
			this.Checked = this.TargetSeries(Target).Active;
		}
		static TSeriesActionActive()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TSeriesActionEdit : TSeriesAction
	{
		public TSeriesActionEdit(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint;
			// Uses the same edit caption as TChartActionEdit but a series-specific hint.
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit;
		}
		/// <summary>
		/// Opens the series editor on the bound series, or on the target series when none is bound,
		/// passing null as the first argument.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			EditChar.Units.EditChar.EditSeries(null, this.TargetSeries(Target));
		}
		static TSeriesActionEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}

	[Borland.Delphi.TUnitName("TeeChartActions")]
	public class TSeriesActionMarks : TSeriesAction
	{
		public TSeriesActionMarks(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.Hint = TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint;
			this.Caption = TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks;
		}
		/// <summary>
		/// Flips visibility of the chosen series' marks; UpdateTarget mirrors it into Checked.
		/// </summary>
		public override void ExecuteTarget(object Target)
		{
			TSeriesMarks tmpWith = this.TargetSeries(Target).Marks;
			tmpWith.Visible = tmpWith.Visible == false;
		}
		public override void UpdateTarget(object Target)
		{
			this.Checked = this.TargetSeries(Target).Marks.Visible;
		}
		static TSeriesActionMarks()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeChartActions).TypeHandle);
		}
	}
}
