/*
 * Two chart-editing forms. TFormTee3D copies a chart's 3D view settings into its controls in
 * RefreshOptions and writes each control change back to the chart. While RefreshOptions runs it
 * sets Changing, and the handlers that check that flag skip writing back. CheckControls then
 * enables or disables controls from the View3D, orthogonal, full-rotation and pie-series state.
 * The Views tab builds a gallery of preset charts the first time it is opened and copies the
 * chosen preset's angles onto the chart. TTeeToolsGallery lists the registered tool types for the
 * current tab, using throwaway tool instances to sort and draw them, and when a hook is installed
 * it fills a demo panel.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using TeeProcs;
using TeEngine;

namespace TeeEdi3D
{
	using System;
	using Chart;
	using Series;
	using TeCanvas;
	using TeeGalleryPanel;
	using SysUtils = Borland.Vcl.Units.SysUtils;

	/// <summary>
	/// Every handler here uses TheChart, so the form needs the constructor that takes a chart
	/// before the user touches it.
	/// </summary>
	public class TFormTee3D : TForm
	{
		public TPageControl PageControl1;
		public TTabSheet Tab3D;
		public TTabSheet TabViews;
		public TLabel ViewHintLabel;
		public TLabel GeneralHintLabel;
		public TLabel ViewDepthLabel;
		public TLabel ViewAngleLabel;
		public TLabel LZoom;
		public TLabel LRotation;
		public TLabel LElevation;
		public TLabel Label1;
		public TLabel LHOffset;
		public TLabel Label3;
		public TLabel LVOffset;
		public TLabel Label2;
		public TLabel LPerspec;
		public TLabel Label4;
		public TLabel LTextSize;
		public TCheckBox CBView3d;
		public TEdit SE3d;
		public TCheckBox CBOrthogonal;
		public TTrackBar SBZoom;
		public TTrackBar SBRotation;
		public TTrackBar SBElevation;
		public TTrackBar SBHOffset;
		public TTrackBar SBVOffset;
		public TUpDown UD3D;
		public TCheckBox CBZoomText;
		public TTrackBar SBPerspec;
		public TEdit EOrthoAngle;
		public TUpDown UDOrthoAngle;
		public TCheckBox CBClipPoints;
		public TEdit ETextSize;
		public TUpDown UDTextSize;
		public TChartGalleryPanel ChartGalleryPanel1;
		/// <summary>
		/// Set by CheckControls. It is true when the canvas supports full rotation, when the chart
		/// has no series, or when the series from GetASeries is not a pie.
		/// </summary>
		internal bool AllowRotation;
		/// <summary>
		/// True only while RefreshOptions copies chart values into the controls, so that the
		/// guarded change handlers do not echo them back.
		/// </summary>
		internal bool Changing;
		/// <summary>
		/// Only the constructor with a chart argument assigns this. FormShow skips the refresh
		/// while it is null.
		/// </summary>
		internal TCustomChart TheChart;
		/// <summary>
		/// FormCreate sets this to true. While it is true, every CheckControls call switches the
		/// page control back to Tab3D.
		/// </summary>
		public bool ResetTab3D;

		/// <summary>
		/// CheckControls must run after the switch, because elevation, rotation and ortho-angle
		/// enablement depend on Orthogonal.
		/// </summary>
		public void CBOrthogonalClick(object Sender)
		{
			if (!this.Changing)
			{
				this.TheChart.View3DOptions.Orthogonal = this.CBOrthogonal.Checked;
				this.CheckControls();
			}
		}

		public void SBZoomChange(object Sender)
		{
			// There is no Changing or null check here, unlike the rotation and elevation handlers,
			// so TheChart must be assigned whenever the track bar moves.
			this.TheChart.View3DOptions.Zoom = this.SBZoom.Position;
			this.LZoom.Caption = SysUtils.IntToStr(this.SBZoom.Position) + '%';
		}

		public void SBRotationChange(object Sender)
		{
			// The label is updated even while Changing is set, so after a refresh it shows the
			// value just loaded from the chart.
			int rotation = this.GetRotation();
			if ((!this.Changing && (this.TheChart != null)) && (this.TheChart.View3DOptions != null))
			{
				this.TheChart.View3DOptions.Rotation = rotation;
			}
			this.LRotation.Caption = SysUtils.IntToStr(rotation);
		}

		public void SBElevationChange(object Sender)
		{
			if ((!this.Changing && (this.TheChart != null)) && (this.TheChart.View3DOptions != null))
			{
				this.TheChart.View3DOptions.Elevation = this.SBElevation.Position;
			}
			this.LElevation.Caption = SysUtils.IntToStr(this.SBElevation.Position);
		}

				/// <summary>
				/// Turning 3D on or off changes which view controls apply, so CheckControls runs
				/// after the chart is updated.
				/// </summary>
				public void CBView3dClick(object Sender)
		{
			if (!this.Changing)
			{
				this.TheChart.View3D = this.CBView3d.Checked;
				this.CheckControls();
			}
		}

		public void FormShow(object Sender)
		{
			if (this.TheChart != null)
			{
				this.RefreshOptions();
			}
		}

		public void SBHOffsetChange(object Sender)
		{
			this.TheChart.View3DOptions.HorizOffset = this.SBHOffset.Position;
			this.LHOffset.Caption = SysUtils.IntToStr(this.SBHOffset.Position);
		}

		public void SBVOffsetChange(object Sender)
		{
			this.TheChart.View3DOptions.VertOffset = this.SBVOffset.Position;
			this.LVOffset.Caption = SysUtils.IntToStr(this.SBVOffset.Position);
		}

		public void SE3dChange(object Sender)
		{
			// The percentage is read from the up-down's Position, not from the edit's text. It is
			// written only once the form is visible and not refreshing.
			if (this.Showing && !this.Changing)
			{
				this.TheChart.Chart3DPercent = (int) Math.Round((decimal) this.UD3D.Position);
			}
		}

		public void CBZoomTextClick(object Sender)
		{
			this.TheChart.View3DOptions.ZoomText = this.CBZoomText.Checked;
		}

		public void SBPerspecChange(object Sender)
		{
			this.TheChart.View3DOptions.Perspective = this.SBPerspec.Position;
			this.LPerspec.Caption = SysUtils.IntToStr(this.SBPerspec.Position);
		}

		public void EOrthoAngleChange(object Sender)
		{
			if (this.Showing && !this.Changing)
			{
				this.TheChart.View3DOptions.OrthoAngle = (int) Math.Round((decimal) this.UDOrthoAngle.Position);
			}
		}

		public void FormCreate(object Sender)
		{
			// FormCreate sets ResetTab3D, so the first CheckControls call opens the form on Tab3D.
			this.Align = TAlign.alClient;
			this.ResetTab3D = true;
		}

		public void CBClipPointsClick(object Sender)
		{
			this.TheChart.ClipPoints = this.CBClipPoints.Checked;
		}

		public void ETextSizeChange(object Sender)
		{
			if (this.Showing && !this.Changing)
			{
				this.TheChart.View3DOptions.FontZoom = (int) Math.Round((decimal) this.UDTextSize.Position);
			}
		}

		public void ChartGalleryPanel1ChangeChart(object Sender)
		{
			this.SetGallery3DChart(this.TheChart);
		}

		/// <summary>
		/// Leaving the Views tab reloads the controls, since picking a preset may have changed the
		/// chart's angles. Entering it builds the gallery only if it has no charts yet, then
		/// highlights the preset that matches.
		/// </summary>
		public void PageControl1Change(object Sender)
		{
			if (this.PageControl1.ActivePage != this.TabViews)
			{
				this.RefreshOptions();
			}
			else
			{
				if (this.ChartGalleryPanel1.Charts.Count == 0)
				{
					this.CreateViewsGallery();
				}
				this.Select3DChart(this.TheChart);
			}
		}

		/// <summary>
		/// Six preset charts fill the 3-by-2 gallery in creation order: 2D, orthogonal right,
		/// orthogonal left, 3D front, 3D right and 3D left. Select3DChart compares only view,
		/// orthogonal, ortho angle, rotation and elevation. The walls, axis and ZPosition settings
		/// only change how each preview looks.
		/// </summary>
		internal void CreateViewsGallery()
		{
			TCustomChart orthoLeft;
			TCustomChart left3D;
			int first = 0;
			int last = 0;
			TChartGalleryPanel chartGalleryPanel1 = this.ChartGalleryPanel1;
			chartGalleryPanel1.Smooth = false;
			chartGalleryPanel1.DisplaySub = false;
			chartGalleryPanel1.FocusRotation = false;
			chartGalleryPanel1.NumCols = 3;
			chartGalleryPanel1.NumRows = 2;
			TCustomChart view2D = this.CreateChart(TeeConst.Units.TeeConst.TeeMsg_View2D, false);
			view2D.View3D = false;
			view2D.Axes.Left.Labels = true;
			TCustomChart orthoRight = this.CreateChart(TeeConst.Units.TeeConst.TeeMsg_ViewOrthoRight, false);
			orthoRight.View3DOptions.Orthogonal = true;
			orthoRight.Axes.Left.Labels = true;
			orthoLeft = this.CreateChart(TeeConst.Units.TeeConst.TeeMsg_ViewOrthoLeft, false);
			orthoLeft.View3DOptions.Orthogonal = true;
			TTeeCustomShapeBrushPen left = orthoLeft.Walls.Left;
			left.Visible = false;
			orthoLeft.Walls.Right.Visible = true;
			first = 0;
			// Each series moves to the right axis so the left-facing orthogonal view draws its
			// axis on the visible right wall.
			last = orthoLeft.SeriesCount() - 1;
			for (int j = first; j <= last; j++)
			{
				orthoLeft[j].VertAxis = TVertAxis.aRightAxis;
			}
			orthoLeft.Axes.Right.ZPosition = 0.0;
			// 0x87 is 135, the ortho angle this preset uses. SetGallery3DChart copies it to the
			// chart when this preset is picked.
			orthoLeft.View3DOptions.OrthoAngle = 0x87;
			TCustomChart front3D = this.CreateChart(TeeConst.Units.TeeConst.TeeMsg_View3DFront, true);
			front3D.Walls.Left.Visible = true;
			front3D.Walls.Right.Visible = true;
			front3D.Axes.Right.ZPosition = 0.0;
			// A rotation of 360, together with elevation 360 from CreateChart, gives the front
			// preset its angles.
			front3D.View3DOptions.Rotation = 360;
			TCustomChart right3D = this.CreateChart(TeeConst.Units.TeeConst.TeeMsg_View3DRight, true);
			right3D.Walls.Left.Visible = true;
			TTeeCustomShapeBrushPen right = right3D.Walls.Right;
			right.Visible = false;
			right3D.Axes.Right.ZPosition = 100.0;
			right3D.View3DOptions.Rotation = 300;
			left3D = this.CreateChart(TeeConst.Units.TeeConst.TeeMsg_View3DLeft, true);
			TTeeCustomShapeBrushPen leftWall = left3D.Walls.Left;
			leftWall.Visible = false;
			left3D.Walls.Right.Visible = true;
			left3D.Axes.Right.ZPosition = 0.0;
			left3D.Axes.Left.ZPosition = 100.0;
			// 0x2d is 45, the rotation of the left 3D preset, compared with 300 for the right one.
			left3D.View3DOptions.Rotation = 0x2d;
		}

		internal int GetRotation()
		{
			int position = this.SBRotation.Position;
			return position;
		}

		/// <summary>
		/// The track-bar Min and Frequency values are set before any Position. That way a value
		/// read from the chart is not clamped by the previous range; for example, an elevation of
		/// 345 needs Min 270 on canvases without full rotation.
		/// </summary>
		internal void RefreshOptions()
		{
			this.Changing = true;
			TView3DOptions view3DOptions;
			TCustomChart chart = this.TheChart;
			this.CBView3d.Checked = chart.View3D;
			this.UD3D.Position = (short) chart.Chart3DPercent;
			this.CBClipPoints.Checked = chart.ClipPoints;
			if (chart.Canvas.SupportsFullRotation)
			{
				this.SBRotation.Min = 0;
				this.SBRotation.Frequency = 20;
				this.SBElevation.Min = 0;
				this.SBElevation.Frequency = 20;
			}
			else
			{
				this.SBRotation.Min = 0;
				this.SBRotation.Frequency = 0x2d;
				this.SBElevation.Min = 270;
				this.SBElevation.Frequency = 10;
			}
			view3DOptions = chart.View3DOptions;
			this.SBZoom.Position = view3DOptions.Zoom;
			this.CBOrthogonal.Checked = view3DOptions.Orthogonal;
			this.SBRotation.Position = view3DOptions.Rotation;
			this.SBElevation.Position = view3DOptions.Elevation;
			// The offset range only ever widens. If the chart's offset is beyond Max, Max becomes
			// 1.5 times its size and Min mirrors it. For example, HorizOffset -120 with Max 100
			// gives Max 180 and Min -180, and -120 then fits.
			if (Math.Abs(view3DOptions.HorizOffset) > this.SBHOffset.Max)
			{
				this.SBHOffset.Max = (int) Math.Round((double) (Math.Abs(view3DOptions.HorizOffset) * 1.5));
				this.SBHOffset.Min = -this.SBHOffset.Max;
			}
			this.SBHOffset.Position = view3DOptions.HorizOffset;
			if (Math.Abs(view3DOptions.VertOffset) > this.SBVOffset.Max)
			{
				this.SBVOffset.Max = (int) Math.Round((double) (Math.Abs(view3DOptions.VertOffset) * 1.5));
				this.SBVOffset.Min = -this.SBVOffset.Max;
			}
			this.SBVOffset.Position = view3DOptions.VertOffset;
			this.CBZoomText.Checked = view3DOptions.ZoomText;
			this.SBPerspec.Position = view3DOptions.Perspective;
			// OrthoAngle and FontZoom are cast to short because the up-down Position is assigned
			// that type here.
			this.UDOrthoAngle.Position = (short) view3DOptions.OrthoAngle;
			this.UDTextSize.Position = (short) view3DOptions.FontZoom;
			// CheckControls runs while Changing is still true, so any handler it triggers is
			// ignored before the flag is cleared.
			this.CheckControls();
			this.Changing = false;
		}

		/// <summary>
		/// This picks the first gallery chart whose view, orthogonal, ortho angle, rotation and
		/// elevation all equal AChart's. If none match, SelectChart gets null, so a custom angle
		/// leaves no preset highlighted.
		/// </summary>
		internal void Select3DChart(TCustomChart AChart)
		{
			TCustomChart chart;
			int index = -1;
			TChartGalleryPanel chartGalleryPanel1 = this.ChartGalleryPanel1;
			int first = 0;
			int last = chartGalleryPanel1.Charts.Count - 1;
			for (int i = first; i <= last; i++)
			{
				chart = chartGalleryPanel1.Charts[i];
				if ((((chart.View3D == AChart.View3D) && (chart.View3DOptions.Orthogonal == AChart.View3DOptions.Orthogonal)) && ((chart.View3DOptions.OrthoAngle == AChart.View3DOptions.OrthoAngle) && (chart.View3DOptions.Rotation == AChart.View3DOptions.Rotation))) && (chart.View3DOptions.Elevation == AChart.View3DOptions.Elevation))
				{
					index = i;
					break;
				}
			}
			if (index == -1)
			{
				chartGalleryPanel1.SelectChart(null);
			}
			else
			{
				chartGalleryPanel1.SelectChart(chartGalleryPanel1.Charts[index]);
			}
		}

		/// <summary>
		/// This copies the same five properties that Select3DChart compares, so a chart set from a
		/// preset matches that preset again later. If nothing is selected, the chart is left
		/// unchanged.
		/// </summary>
		internal void SetGallery3DChart(TCustomChart AChart)
		{
			TGalleryChart selectedChart;
			TChartGalleryPanel chartGalleryPanel1 = this.ChartGalleryPanel1;
			if (chartGalleryPanel1.SelectedChart != null)
			{
				selectedChart = chartGalleryPanel1.SelectedChart;
				AChart.View3D = selectedChart.View3D;
				AChart.View3DOptions.Orthogonal = selectedChart.View3DOptions.Orthogonal;
				AChart.View3DOptions.OrthoAngle = selectedChart.View3DOptions.OrthoAngle;
				AChart.View3DOptions.Rotation = selectedChart.View3DOptions.Rotation;
				AChart.View3DOptions.Elevation = selectedChart.View3DOptions.Elevation;
			}
		}

		public TFormTee3D(Component AOwner, TCustomChart AChart, ViewMode Mode = ViewMode.Standard) : base(AOwner)
		{
			this.TheChart = AChart;
		}

		/// <summary>
		/// Enablement cascades. Orthogonal needs 3D plus AllowRotation. Elevation needs 3D and
		/// either full rotation or a non-orthogonal view. Rotation needs both of those, and the
		/// ortho-angle controls follow Orthogonal. For example, a pie series on a canvas without
		/// full rotation disables orthogonal, rotation and ortho angle but can leave elevation
		/// enabled.
		/// </summary>
		public void CheckControls()
		{
			TCustomChart theChart;
			TChartSeries series = this.TheChart.GetASeries();
			this.AllowRotation = (this.TheChart.Canvas.SupportsFullRotation) || ((series == null) || !(series is TPieSeries));
			if (this.ResetTab3D && (this.PageControl1.ActivePage != this.Tab3D))
			{
				this.PageControl1.ActivePage = this.Tab3D;
			}
			theChart = this.TheChart;
			this.CBOrthogonal.Enabled = theChart.View3D && this.AllowRotation;
			this.SBElevation.Enabled = theChart.View3D && (theChart.Canvas.SupportsFullRotation || !theChart.View3DOptions.Orthogonal);
			this.SBRotation.Enabled = this.SBElevation.Enabled && this.CBOrthogonal.Enabled;
			this.EOrthoAngle.Enabled = this.CBOrthogonal.Enabled;
			this.UDOrthoAngle.Enabled = this.EOrthoAngle.Enabled;
		}

		public TFormTee3D(Component AOwner) : base(AOwner)
		{
		}

		public TFormTee3D(Component AOwner, int Dummy, TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}

		/// <summary>
		/// Each preview is a gallery chart of the first registered series type, with its values
		/// cleared and its title set to ATitle. 3D presets start non-orthogonal with elevation 360,
		/// and their series use both vertical axes.
		/// </summary>
		private TCustomChart CreateChart(string ATitle, bool Is3D)
		{
			TCustomChart chart = (TCustomChart) this.ChartGalleryPanel1.CreateChart(Chart.Units.Chart.TeeSeriesTypes[0]);
			chart.Walls.Back.Transparent = false;
			chart.Walls.Size = 5;
			chart.SeriesList.ClearValues();
			chart.Title.Text.set_Strings(0, ATitle);
			if (Is3D)
			{
				chart.View3D = true;
				chart.View3DOptions.Orthogonal = false;
				int first = 0;
				int last = chart.SeriesCount() - 1;
				for (int i = first; i <= last; i++)
				{
					chart[i].VertAxis = TVertAxis.aBothVertAxis;
				}
				chart.View3DOptions.Elevation = 360;
				chart.Axes.Left.Labels = true;
			}
			return chart;
		}

		public enum ViewMode : byte
		{
			Standard = 0
		}
	}
}



namespace TeeToolsGallery
{
	using System;
	using Chart;
	using TeEngine;
	using TeeProcs;
	using Forms = Borland.Vcl.Units.Forms;

	/// <summary>
	/// This dialog lets the user pick one tool type. SelectedTool returns the class behind the list
	/// item chosen when the dialog closes.
	/// </summary>
	public class TTeeToolsGallery : TForm
	{
		/// <summary>
		/// This bit mask is tested against ComponentState to detect design-time use.
		/// </summary>
		private const int csDesigning = 0x10;

		public TPanel ButtonPanel;
		public TPanel Panel1;
		public TButton OkButton;
		public TButton BCan;
		public TTabControl TabControl1;
		public TListBox LBTool;
		public TPanel Panel2;
		public TMemo MemoDesc;
		public TSplitter Splitter1;
		public TPanel PanelDemos;
		public TSplitter Splitter2;
		public TCheckBox CBView3D;
		public TLabel LabelClass;
		public TPanel Panel3;
		public TPanel Panel4;

		/// <summary>
		/// The three tabs match the three cases in IsToolInTab, in the same order. The class-name
		/// label shows only when this form is in the designing state. Without a demo hook, the demo
		/// panel is hidden and the tab control takes the whole narrowed form.
		/// </summary>
		public void FormShow(object Sender)
		{
			this.MemoDesc.BevelKind = TBevelKind.bkFlat;
			this.MemoDesc.BevelOuter = TBevelCut.bvRaised;
			this.TabControl1.Tabs.Clear();
			this.TabControl1.Tabs.Add(TeeConst.Units.TeeConst.TeeMsg_Series);
			this.TabControl1.Tabs.Add("Axis");
			this.TabControl1.Tabs.Add(TeeConst.Units.TeeConst.TeeMsg_PieOther);
			this.FillTools();
			this.LabelClass.Visible = ((int) TComponentHelper.get_ComponentState(this) & csDesigning) != 0;
			this.LabelClass.Caption = "";
			this.PanelDemos.Visible = TeeToolsGallery.Units.TeeToolsGallery.ToolsGalleryHook != null;
			this.CBView3D.Visible = this.PanelDemos.Visible;
			if (!this.PanelDemos.Visible)
			{
				this.TabControl1.Align = TAlign.alClient;
				base.Width = 300;
			}
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}

		public void LBToolDblClick(object Sender)
		{
			base.ModalResult = TModalResult.mrOk;
		}

		/// <summary>
		/// A temporary instance of the tool class is created just to draw the item. The finally
		/// block frees it even if drawing fails.
		/// </summary>
		public void LBToolDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
		{
			TTeeCustomTool.TeeTool toolType = this.ToolAtIndex(Index);
			if (toolType != null)
			{
				TTeeCustomTool tool = toolType.Create(null) as TTeeCustomTool;
				try
				{
					TeeToolsGallery.Units.TeeToolsGallery.TeeDrawTool(this.LBTool, Index, Rect, State, tool);
				}
				finally
				{
					tool.Free();
				}
			}
		}

		public void TabControl1Change(object Sender)
		{
			this.FillTools();
		}

		/// <summary>
		/// Controls from index 2 onward are the previous demo, so they are freed one by one from
		/// index 2 as the rest shift down. The first two panel children are kept. After the hook
		/// fills the panel, the last chart child found becomes the target of the 3D check box.
		/// </summary>
		public void LBToolClick(object Sender)
		{
			this.OkButton.Enabled = this.LBTool.ItemIndex != -1;
			while (this.PanelDemos.ControlCount > 2)
			{
				this.PanelDemos.get_Controls(2).Free();
			}
			if (this.LBTool.ItemIndex == -1)
			{
				this.LabelClass.Caption = "";
				this.MemoDesc.Lines.Clear();
				this.CBView3D.Hide();
			}
			else
			{
				if ((Forms.Application != null) && (((int) TComponentHelper.get_ComponentState(Forms.Application) & csDesigning) != 0))
				{					
					this.LabelClass.Caption = TCustomChartElement.ClassName(this.ToolAtIndex(this.LBTool.ItemIndex));
				}
				this.MemoDesc.Lines.Text = this.ToolAtIndex(this.LBTool.ItemIndex).LongDescription();
				TeeProcs.Units.TeeProcs.TeeTranslateControl(this.MemoDesc);
				if (TeeToolsGallery.Units.TeeToolsGallery.ToolsGalleryHook != null)
				{
					TeeToolsGallery.Units.TeeToolsGallery.ToolsGalleryHook(this);
					TCustomChart chart = null;
					int first = 0;
					int last = this.PanelDemos.ControlCount - 1;
					for (int i = first; i <= last; i++)
					{
						if (this.PanelDemos.get_Controls(i) is TCustomChart)
						{
							chart = this.PanelDemos.get_Controls(i) as TCustomChart;
						}
					}
					TeeProcs.Units.TeeProcs.TeeTranslateControl(this.PanelDemos);
					// OnClick is detached before Checked is synced with the demo chart, so setting
					// Checked cannot fire View3DClick. It is reattached only when a chart exists.
					this.CBView3D.OnClick = null;
					if (chart != null)
					{
						this.CBView3D.Show();
						this.CBView3D.Checked = chart.View3D;
						this.CBView3D.Tag = chart;
						this.CBView3D.OnClick = new TNotifyEvent(this.View3DClick);
					}
					else
					{
						this.CBView3D.Hide();
					}
				}
			}
		}

		/// <summary>
		/// The list is rebuilt from the registered tool types, keeping each type's class as the
		/// item object for ToolAtIndex. The description is cleared and OK disabled until a tool is
		/// picked.
		/// </summary>
		internal void FillTools()
		{
			this.LBTool.Clear();
			int first = 0;
			int last = Chart.Units.Chart.TeeToolTypes.Count - 1;
			for (int i = first; i <= last; i++)
			{
				if (this.IsToolInTab(i))
				{
					this.LBTool.Items.AddObject(Chart.Units.Chart.TeeToolTypes[i].Description(), Chart.Units.Chart.TeeToolTypes[i]);
				}
			}
			this.MemoDesc.Lines.Clear();
			this.OkButton.Enabled = false;
		}

		internal TTeeCustomTool.TeeTool ToolAtIndex(int AIndex)
		{
			return (LBTool.Items.get_Objects(AIndex) as TTeeCustomTool.TeeTool);
		}

		/// <summary>
		/// The checkbox Tag holds the demo chart stored by LBToolClick, and this handler mirrors
		/// the checkbox state onto that chart.
		/// </summary>
		internal void View3DClick(object Sender)
		{
			((((Sender as TCheckBox)).Tag as TCustomChart)).View3D = (Sender as TCheckBox).Checked;
		}

		public TTeeCustomTool.TeeTool SelectedTool()
		{
			TTeeCustomTool.TeeTool tool = this.ToolAtIndex(this.LBTool.ItemIndex);
			return tool;
		}

		public TTeeToolsGallery(Component AOwner) : base(AOwner)
		{
		}

		public TTeeToolsGallery(Component AOwner, int Dummy, TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}

		/// <summary>
		/// A throwaway instance is needed to test the tool's class. Tab 0 keeps series tools, tab 1
		/// keeps axis tools and tab 2 keeps all others; any other index keeps everything. The
		/// finally block frees the instance even on the early returns.
		/// </summary>
		private bool IsToolInTab(int Index)
		{
			TTeeCustomTool tool = Chart.Units.Chart.TeeToolTypes[Index].Create(null) as TTeeCustomTool;
			bool result;
			try
			{
				TTabControl tabControl = this.TabControl1;
				switch ((tabControl.TabIndex + 1))
				{
					case 1:
						return (tool is TTeeCustomToolSeries);

					case 2:
						return (tool is TTeeCustomToolAxis);

					case 3:
						return (((tool is TTeeCustomToolSeries) || (tool is TTeeCustomToolAxis)) == false);

					default:
						break;
				}
				result = true;
			}
			finally
			{
				tool.Free();
			}
			return result;
		}
	}
}
