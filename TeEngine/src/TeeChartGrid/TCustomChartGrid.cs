/*
 * A grid control that shows the points of one chart series, or of every series in a chart, as rows
 * and columns of cells and writes edits back into those series. RecalcDimensions sizes the grid
 * from each series' value lists and fills the per-series IHasNo flags; GetSeries and
 * SeriesAtColumn then use those flags to map a column to a series and a value list. GetEditText
 * and DrawCell read cells through that mapping, and SetEditText writes through it. The grid
 * registers as a listener and free-notification target on the chart, so series events trigger a
 * repaint or recalculation, and removing the chart, series or navigator clears its reference. In
 * 3D mode, one series with Z values is laid out with X across and Z down.
 */
namespace TeeChartGrid
{
	using System;
	using System.Runtime.CompilerServices;
	
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	using TeEngine;
	using TeeProcs;
	
	[TUnitNameAttribute("TeeChartGrid")]
	public partial class TCustomChartGrid : TCustomGrid, ITeeEventListener
	{
		#region TCustomChartGrid Fields
		
		/// <summary>
		/// Raised by NotifyChange, which runs at the end of every RecalcDimensions and when editing
		/// starts or stops.
		/// </summary>
		protected internal TNotifyEvent FActiveChanged;
		/// <summary>
		/// Called from SelectCell only for a cell that the base grid accepts and that lies in a
		/// data row right of column 0; the handler can veto through its ref result.
		/// </summary>
		protected internal TSelectCellEvent FSelectedChanged;
        /// <summary>
        /// StartEditing opens the editor on a series that has a DataSource only when this is true;
        /// series without a DataSource are editable regardless.
        /// </summary>
        public bool AllowChanges;

        /// <summary>
        /// When true, double-clicking the legend symbol in a header cell opens a colour dialog for
        /// that series, and MouseMove shows a hand cursor over the symbol.
        /// </summary>
        internal bool FSeriesSymbolClickable;
        /// <summary>
        /// AppendRow needs either flag. AllowInsertSeries also lets the Right and Left keys add or
        /// drop a trailing series, and lets SetEditText and ChangeColor create a bar series when
        /// none exists.
        /// </summary>
        internal bool FAllowAppend, FAllowInsertSeries;
        /// <summary>
        /// Set to null by SetSeries when a single series is assigned. Most methods test FSeries
        /// first, so a set FSeries takes precedence over the chart.
        /// </summary>
        internal global::Chart.TCustomChart FChart;
        /// <summary>
        /// Adds a per-point colour column at column 1, ahead of the labels column.
        /// </summary>
        internal bool FColors;
        /// <summary>
        /// Read through Grid3DMode; changing it through SetGrid3DMode regenerates the whole layout.
        /// </summary>
        internal bool FGrid3DMode;
        /// <summary>
        /// Adds a labels column at column 1, or at column 2 when the colours column is also shown.
        /// </summary>
        internal bool FLabels;
        /// <summary>
        /// cgsAuto lets HasNoMandatoryValues decide per series whether an X column is shown; any
        /// other value applies cgsYes or "not cgsYes" to every series.
        /// </summary>
        internal TChartGridShow FXValues;
        /// <summary>
        /// Text of the cell when the edit began; StopEditing(true) writes it back unless FWasNull
        /// is set.
        /// </summary>
        internal string FOldValue;
        internal TNotifyEvent FOnChangeColor;
        internal TEditingCellEvent FOnEditing;
        internal TSetEditEvent FOnSetCell;
        /// <summary>
        /// FWasNull is true when the edit began on a missing or null point, so a cancelled edit
        /// restores nothing.
        /// </summary>
        internal bool FShowFields, FWasNull;
        /// <summary>
        /// One flag per series, indexed like the chart's series, or a single slot for FSeries. Each
        /// flag records whether that series shows an extra column for its non-mandatory values.
        /// RecalcDimensions must refill it before GetSeries, SeriesAtColumn or DeleteCurrentRow
        /// index into it.
        /// </summary>
        internal bool[] IHasNo;
        /// <summary>
        /// Notified through ActiveChanged after each mouse down and whenever the editor may modify
        /// text.
        /// </summary>
        internal TChartGridNavigator INavigator;
        /// <summary>
        /// ISeriesChart keeps the parent chart of FSeries at the time it was set, so SetSeries can
        /// still unregister from it after the series has lost its parent.
        /// </summary>
        internal TCustomAxisPanel ISeriesChart;

        // Virtual key codes
        private const int VK_RETURN = 13;
        private const int VK_ESCAPE = 27;
        private const int VK_SPACE = 32;
        private const int VK_LEFT = 37;
        private const int VK_UP = 38;
        private const int VK_RIGHT = 39;
        private const int VK_DOWN = 40;
        private const int VK_INSERT = 45;
        private const int VK_DELETE = 46;
        private const int VK_F2 = 113;

        // Text alignment flags
        private const uint TA_LEFT = 0;
        /// <summary>
        /// DrawCellText switches to this before drawing and back to TA_LEFT afterwards.
        /// </summary>
        private const uint TA_RIGHT = 2;

        // ssCtrl in the shift state set
        private const int ShiftCtrl = 4;

        // csDestroying in the component state set
        private const int ComponentDestroying = 8;

        // gdSelected and gdFocused
        private const TGridDrawState FocusedCellState = (TGridDrawState)3;

        /// <summary>
        /// Bit mask for goEditing within the options set; every check of whether the grid is
        /// read-only tests this bit.
        /// </summary>
        private static readonly TGridOptions EditingOption = OptionSet(TGridOption.goEditing);
		#endregion
		
		#region TCustomChartGrid Internal methods
		
		/// <summary>
		/// Builds a one-member option set by shifting 1 left by the option's ordinal, so ordinal 3
		/// gives 8; OR several results together to build a larger set, as the constructor does.
		/// </summary>
		internal static TGridOptions OptionSet(TGridOption Option)
		{
			return (TGridOptions)(1 << (int)Option);
		}
		
		/// <summary>
		/// Tests the destroying flag in the component state; callers use it to skip recalculation
		/// and listener removal during teardown.
		/// </summary>
		internal static bool IsDestroying(System.ComponentModel.Component AComponent)
		{
			return ((int)TComponentHelper.get_ComponentState(AComponent) & ComponentDestroying) != 0;
		}
		
		/// <summary>
		/// FreeNotification makes the chart call Notification here when it is freed; adding to
		/// Listeners routes series events to TeeEvent. A null chart is ignored.
		/// </summary>
		internal void AddListener(TCustomAxisPanel AChart)
		{
			if (AChart != null)
			{
				AChart.FreeNotification(this);
				
				AChart.Listeners.Add(this);
			};
		}
		
		/// <summary>
		/// Reads the live mouse cursor position, not event coordinates. It returns true only on
		/// header row 0, when the column maps to a series and the cursor lies inside that cell's
		/// SymbolRect. Series is assigned only on success.
		/// </summary>
		internal bool AtSeriesColor(ref TChartSeries Series)
		{
			bool result= false;
			
			TPoint P = ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
			TGridCoord Co = MouseCoord(P.X, P.Y);
			if (Co.Y == 0)
			{
				TChartSeries tmpSeries = GetSeries(Co.X);
				if (tmpSeries != null)
					if (Borland.Vcl.Units.Types.PtInRect(SymbolRect(CellRect(Co.X, Co.Y)), P))
					{
						Series = tmpSeries;
						result = true;
					};
			};
			
			return result;
		}
		
		internal bool GetReadOnly()
		{
			// Read-only exactly when the goEditing bit is absent from Options.
			bool result= !((Options & EditingOption) != 0);
			
			return result;
		}
		
		internal void NotifyChange()
		{
			if (FActiveChanged != null)
				FActiveChanged(this);
		}
		
		/// <summary>
		/// Skipped while the grid itself is being destroyed. After resizing, it moves to column 1,
		/// or to column 0 when ColCount is 1 (Min(0,1) = 0), on the first data row.
		/// </summary>
		internal void Regenerate()
		{
			if (!IsDestroying(this))
			{
				RecalcDimensions();
				MoveColRow(Borland.Vcl.Units.Math.Min(ColCount - 1, 1), FirstRowNum(), true, true);
			};
		}
		
		/// <summary>
		/// A chart that is already being destroyed is left alone, so no calls are made into a
		/// half-torn-down chart.
		/// </summary>
		internal void RemoveListener(TCustomAxisPanel AChart)
		{
			if (AChart != null)
				if (!IsDestroying(AChart))
				{
					AChart.RemoveFreeNotification(this);
					
					AChart.RemoveListener(this);
				};
		}
		
		/// <summary>
		/// Recalculates and repaints only when the flag actually changes, so assigning the same
		/// value costs nothing.
		/// </summary>
		internal void SetBooleanProperty(ref bool Variable, bool Value)
		{
			if (Variable != Value)
			{
				Variable = Value;
				RecalcDimensions();
				Repaint();
			};
		}
		
		internal void SetChart(global::Chart.TCustomChart AChart)
		{
			// Listeners move only when the chart changes, but Regenerate and Repaint run on every
			// assignment, even of the same chart.
			if (!(object.Equals(FChart, AChart)))
			{
				RemoveListener(FChart);
				FChart = AChart;
				AddListener(FChart);
			};
			
			Regenerate();
			Repaint();
		}
		
		internal void SetGrid3DMode(bool Value)
		{
			// Assigned without a change check, so every set rebuilds the layout.
			FGrid3DMode = Value;
			Regenerate();
			Repaint();
		}
		
		internal void SetManualData(TChartSeries ASeries)
		{
			ASeries.ManualData = true;
		}
		
		internal void SetManualData()
		{
			// Marks only the single Series when one is set; otherwise marks every series of Chart.
			// In that case Chart must not be null.
			if (Series != null)
				SetManualData(Series);
			else
			{
				for (int tcounter = 0; tcounter < Chart.SeriesCount(); tcounter++)
					SetManualData(Chart[tcounter]);
			};
		}
		
		internal void SetNavigator(TChartGridNavigator ANavigator)
		{
			// FreeNotification lets Notification clear INavigator when the navigator is freed.
			INavigator = ANavigator;
			if (INavigator != null)
				INavigator.FreeNotification(this);
		}
		
		internal void SetReadOnly(bool Value)
		{
			// Toggles only the goEditing bit and keeps every other option.
			if (Value)
				Options = Options & ~EditingOption;
			else
				Options = Options | EditingOption;
		}
		
		internal void SetShowColors(bool Value)
		{
			SetBooleanProperty(ref FColors, Value);
		}
		
		internal void SetShowFields(bool Value)
		{
			SetBooleanProperty(ref FShowFields, Value);
			// Toggling fields moves FirstRowNum between 1 and 2, so a current row above the new
			// first data row is pulled down to it.
			if (Row < FirstRowNum())
				Row = FirstRowNum();
		}
		
		internal void SetShowLabels(bool Value)
		{
			SetBooleanProperty(ref FLabels, Value);
		}
		
		internal void SetShowXValues(TChartGridShow Value)
		{
			// Unlike the boolean setters, this recalculates on every set, even when the value is
			// unchanged.
			FXValues = Value;
			RecalcDimensions();
			Repaint();
		}
		
		internal void SetSeries(TChartSeries Value)
		{
			
			if (!(object.Equals(FSeries, Value)))
			{
				// Unregisters from the series' current parent chart, or from the remembered
				// ISeriesChart when the series no longer has a parent.
				if (FSeries != null)
				{
					FSeries.RemoveFreeNotification(this);
					if (FSeries.ParentChart != null)
					{
						RemoveListener(FSeries.ParentChart);
					}
					else
					{
						RemoveListener(ISeriesChart);
					};
				};
				
				FSeries = Value;
				
				if (FSeries != null)
				{
					FSeries.FreeNotification(this);
				
					// Assigning a series clears Chart, and SetChart detaches that chart's
					// listener, so the grid then shows this series alone.
					Chart = null;
				
					// The listener goes on the series' parent chart, because series events reach
					// the grid through that chart's Listeners.
					ISeriesChart = FSeries.ParentChart;
					AddListener(ISeriesChart);
				};
			};
			Regenerate();
			Repaint();
		}
		
		/// <summary>
		/// Returns a 12-by-12 square inset 4 pixels from the cell's top-left corner. A cell at Left
		/// 100, Top 20 gives 104,24 to 116,36. DrawCell paints the legend symbol there, and
		/// AtSeriesColor and MouseMove hit-test against it.
		/// </summary>
		internal TRect SymbolRect(TRect Rect)
		{
			TRect result;
			
			int l = Rect.Left + 4;
			int t = Rect.Top + 4;
			int r = Rect.Left + 16;
			int b = Rect.Top + 16;
			result.Left = l;
			result.Top = t;
			result.Bottom = b;
			result.Right = r;
			
			return result;
		}
		
		/// <summary>
		/// With a single series, reads that series' label. Otherwise it takes the label from the
		/// first chart series that has more than Index labels, and returns an empty string when no
		/// series does.
		/// </summary>
		internal string GetIndexLabel(int Index)
		{
			string result = "";
			
			if (FSeries != null)
				result = FSeries.Labels[Index];
			else
			{
				for (int tcounter = 0; tcounter < FChart.SeriesCount(); tcounter++)
				{
					TChartSeries tmpSeries = FChart[tcounter];
					if (tmpSeries.Labels.Count > Index)
					{
						result = tmpSeries.Labels[Index];
						break;
					};
				};
			};
			
			return result;
		}
		
		/// <summary>
		/// Header text for a column: the text caption over the labels column, the colours caption
		/// over the colours column, or otherwise the value list's name. In 3D mode the header is
		/// the X number, rounded MinXValue + ACol - 1 (MinX 5, column 3 gives 7). LabelsColumn is
		/// -1 when labels are hidden, so every column passes the last test then.
		/// </summary>
		internal string GetEditField(int ACol)
		{
			string result = "";
			
			if (FLabels && ACol == LabelsColumn())
				result = TeeConst.Units.TeeConst.TeeMsg_Text;
			else if (FColors && ACol == ColorsColumn())
				result = TeeConst.Units.TeeConst.TeeMsg_Colors;
			else if (ShowFields && ACol > LabelsColumn())
			{
				TChartValueList tmpList = null;
				TChartSeries tmpSeries = GetSeries(ACol, ref tmpList);
				if (tmpSeries != null)
				{
					if (Grid3DMode)
						result = SysUtils.IntToStr((long)System.Math.Round(tmpSeries.MinXValue()) + ACol - 1L);
					else if (tmpList != null)
						result = tmpList.Name;
				};
			};
			
			return result;
		}
		
		/// <summary>
		/// Returns an empty string when the column has no series or the row lies beyond its points.
		/// Date values below 1 have no date part and show as a time only; other dates show date and
		/// time. Plain numbers use the series' ValueFormat.
		/// </summary>
		internal string GetValueText(int ACol, int ARow)
		{
			string result;
			TChartValueList tmpList = null;
			TChartSeries tmpSeries = GetSeries(ACol, ref tmpList);
			
			if (tmpSeries != null && tmpSeries.XValues.Count > ARow)
			{
				// When a series is found, GetSeries has also set tmpList.
				if (tmpList.DateTime)
				{
					TDateTime tmpDate = (TDateTime)tmpList.Value[ARow];
					if (tmpList.Value[ARow] < 1)
						result = SysUtils.TimeToStr(tmpDate);
					else
						result = SysUtils.DateTimeToStr(tmpDate);
				}
				else
					result = SysUtils.FormatFloat(tmpSeries.ValueFormat, tmpList.Value[ARow]);
			}
			else
				result = "";
			
			return result;
		}
		
		/// <summary>
		/// With a whole chart, the label is written into every series, so each row carries the same
		/// label in all of them.
		/// </summary>
		internal void SetIndexLabel(int Index, string AValue)
		{
			if (Series != null)
				SetSeriesLabel(Series, Index, AValue);
			else
			{
				for (int tcounter = 0; tcounter < Chart.SeriesCount(); tcounter++)
					SetSeriesLabel(Chart[tcounter], Index, AValue);
			};
		}
		
		/// <summary>
		/// Pads with null points that have empty labels until Index exists; Count 3 with Index 5
		/// adds three points before the label is set.
		/// </summary>
		internal static void SetSeriesLabel(TChartSeries ASeries, int Index, string AValue)
		{
			while (Index >= ASeries.Count())
				ASeries.AddNull("");
			
			ASeries.Labels[Index] = AValue;
		}
		
		/// <summary>
		/// Finds the series whose first column is ACol, for drawing header symbols. The walk starts
		/// at the last labels or colours column, or at 0. Each series then takes one column, plus
		/// ValuesList.Count - 2 more, plus one when IHasNo is set. With labels shown and two XY
		/// series without X columns, columns 2 and 3 give the two series. Other columns of a wider
		/// series return null.
		/// </summary>
		internal TChartSeries SeriesAtColumn(int ACol)
		{
			int tmpCol;
			
			if (FLabels)
				tmpCol = LabelsColumn();
			else if (FColors)
				tmpCol = ColorsColumn();
			else
				tmpCol = 0;
			
			// A single series owns every column, so no walk is needed.
			if (FSeries != null)
				return FSeries;
			
			for (int tcounter = 0; tcounter < FChart.SeriesCount(); tcounter++)
			{
				tmpCol++;
				if (tmpCol == ACol)
					return FChart[tcounter];
				
				tmpCol = tmpCol + FChart[tcounter].ValuesList.Count - 2;
				if (IHasNo[tcounter])
					tmpCol++;
			};
			
			return null;
		}
		
		/// <summary>
		/// Paints a solid rectangle; used for fixed-colour backgrounds and point colour swatches.
		/// </summary>
		internal void FillCell(TRect ARect, TColor AColor)
		{
			Canvas.Brush.Color = AColor;
			Canvas.Brush.Style = TBrushStyle.bsSolid;
			Canvas.FillRect(ARect);
		}
		
		/// <summary>
		/// Draws the cell's text right-aligned, 2 pixels in from the right edge, then restores left
		/// alignment so the later TextRect calls in DrawCell draw left-aligned.
		/// </summary>
		internal void DrawCellText(TRect ARect, int ARow, int ACol, int TopOffset)
		{
			Borland.Vcl.Units.Windows.SetTextAlign(Canvas.Handle, TA_RIGHT);
			string tmpText = GetEditText(ACol, ARow);
			Canvas.TextRect(ARect, ARect.Right - 2, ARect.Top + TopOffset, tmpText);
			Borland.Vcl.Units.Windows.SetTextAlign(Canvas.Handle, TA_LEFT);
		}
		
		internal void DeleteCurrentRow(TChartSeries ASeries, int AIndex)
		{
			// Deletes only when this series has a point at the current row, so shorter series are
			// left untouched.
			if (Row - FirstRowNum() < ASeries.XValues.Count)
			{
				ASeries.Delete(Row - FirstRowNum());
				// For a series without an X column, the hidden X values are refilled with
				// FillSequence after the deletion.
				if (!IHasNo[AIndex])
					ASeries.NotMandatoryValueList.FillSequence();
			};
		}
		
		/// <summary>
		/// Appends a null point at the end, not at the current row, with X equal to the old point
		/// count. tmpInc reports whether the series already had points; in a loop over several
		/// series, the last one called decides.
		/// </summary>
		internal static void InternalInsertRow(ref bool tmpInc, TChartSeries ASeries)
		{
			tmpInc = ASeries.XValues.Count > 0;
			ASeries.AddNullXY(ASeries.XValues.Count, 0d, "");
		}
		
		/// <summary>
		/// Returns the largest point count among series that are not being destroyed, or the single
		/// series' count; RecalcDimensions turns this into the number of data rows.
		/// </summary>
		internal int MaxSeriesCount()
		{
			int result = 0;
			
			if (FSeries != null && !IsDestroying(this))
				result = FSeries.XValues.Count;
			else
			{
				for (int tcounter = 0; tcounter < FChart.SeriesCount(); tcounter++)
				{
					TChartSeries tmpSeries = FChart[tcounter];
					if (!IsDestroying(tmpSeries))
						if (tcounter == 0 || tmpSeries.XValues.Count > result)
							result = tmpSeries.XValues.Count;
				};
			};
			
			return result;
		}
		
		/// <summary>
		/// Advances ACol past the columns this series occupies and records its IHasNo flag. An XY
		/// series with its X column shown takes 1 + 1 + 0 = 2 columns; a series with three value
		/// lists and no X column takes 1 + 1 = 2.
		/// </summary>
		internal void RecalcDimensionsSeries(ref int ACol, TChartSeries ASeries, int AIndex)
		{
			if (!IsDestroying(ASeries))
			{
				ACol = ACol + 1;
				
				if (FXValues == TChartGridShow.cgsAuto)
					IHasNo[AIndex] = TeEngine.Units.TeEngine.HasNoMandatoryValues(ASeries);
				else
					IHasNo[AIndex] = FXValues == TChartGridShow.cgsYes;
				
				if (IHasNo[AIndex])
					ACol = ACol + 1;
				
				ACol = ACol + (ASeries.ValuesList.Count - 2);
			};
		}
		
		/// <summary>
		/// The 3D layout has one column per distinct non-mandatory (X) value plus the row-number
		/// column. It has one row per distinct Z value (the list at index 2) plus two header rows,
		/// as FindXYZIndex and the headers map them. Duplicates are counted once. Example: X values
		/// 1,1,2 give 3 columns.
		/// </summary>
		internal void RecalcDimensions3DGrid()
		{
			// tmpValues collects distinct values one at a time through AddValue; a null array
			// stands for an empty one.
			double[] tmpValues = null;
			double tmpValue;
			TChartSeries tmpSeries = GetXYZSeries();
			
			if (tmpSeries != null)
			{
				for (int tcounter = 0; tcounter < tmpSeries.XValues.Count; tcounter++)
				{
					tmpValue = tmpSeries.NotMandatoryValueList.Value[tcounter];
					if (!ValueExists(tmpValues, tmpValue))
						tmpValues = AddValue(tmpValues, tmpValue);
				};
				
				// Column 0 holds the Z row numbers, so the width is 1 plus the number of distinct
				// X values.
				ColCount = 1 + (tmpValues != null ? tmpValues.Length : 0);
				
				// Reset so the second pass counts distinct Z values from scratch.
				tmpValues = null;
				
				for (int tcounter = 0; tcounter < tmpSeries.XValues.Count; tcounter++)
				{
					tmpValue = tmpSeries.ValuesList[2].Value[tcounter];
					if (!ValueExists(tmpValues, tmpValue))
						tmpValues = AddValue(tmpValues, tmpValue);
				};
				
				RowCount = 2 + (tmpValues != null ? tmpValues.Length : 0);
			};
			
			// 3D mode has no labels or colours columns, so the flags are cleared directly,
			// bypassing SetBooleanProperty. They stay false after leaving 3D mode until they are
			// set again.
			FLabels = false;
			FColors = false;
			FixedRows = 2;
			set_ColWidths(1, get_ColWidths(2));
		}
		
		/// <summary>
		/// Linear scan with exact double equality; a null array counts as empty and gives false.
		/// </summary>
		internal static bool ValueExists(double[] AValues, double Value)
		{
			bool result = false;
			
			int tmpCount = AValues != null ? AValues.Length : 0;
			for (int tcounter = 0; tcounter < tmpCount; tcounter++)
				if (AValues[tcounter] == Value)
				{
					result = true;
					break;
				};
			
			return result;
		}
		
		/// <summary>
		/// Returns a new array one element longer with Value at the end; the input array itself is
		/// not changed.
		/// </summary>
		internal static double[] AddValue(double[] AValues, double Value)
		{
			int tmpCount = AValues != null ? AValues.Length : 0;
			double[] result = new double[tmpCount + 1];
			if (tmpCount > 0)
				System.Array.Copy(AValues, result, tmpCount);
			result[tmpCount] = Value;
			
			return result;
		}
		#endregion
		
		#region TCustomChartGrid Protected methods
		
		/// <summary>
		/// When the base grid allows the modification, the navigator is told through ActiveChanged.
		/// </summary>
		protected internal override bool CanEditModify()
		{
			bool result = base.CanEditModify();
			if (result)
				if (INavigator != null)
					INavigator.ActiveChanged(this);
			
			return result;
		}
		
		/// <summary>
		/// The OnEditingCell handler can veto the editor. The colours column never shows the
		/// editor, because colours change through the dialog. Otherwise the current text is saved
		/// in FOldValue for a later cancel.
		/// </summary>
		protected internal override bool CanEditShow()
		{
			bool result = base.CanEditShow();

			if (result)
			{
				if (FOnEditing != null)
					FOnEditing(this, Col, Row, ref result);
				
				if (result)
					if (FColors && Col == ColorsColumn())
						result = false;
					else
						FOldValue = GetEditText(Col, Row);
			};

			return result;
		}
		
		/// <summary>
		/// Checks are made in order. A double-click in the colours column with editing enabled
		/// changes the point colour. A double-click on a header symbol, when symbols are clickable,
		/// edits the series colour. Anything else goes to the base grid.
		/// </summary>
		protected internal override void DblClick()
		{
			
			TChartSeries Series = default(TChartSeries);
			
			if (FColors && Col == ColorsColumn() && (Options & EditingOption) != 0)
				ChangeColor();
			else if (AtSeriesColor(ref Series) && SeriesSymbolClickable)
			{
				TColor C = Series.Color;
				if (TeCanvas.Units.TeCanvas.EditColorDialog(this, ref C))
					Series.Color = C;
			}
			else
			{
				base.DblClick();
			};
		}
		
		/// <summary>
		/// Nothing is drawn until a chart or series is assigned. Offset counts the labels and
		/// colours columns; header cells in row 0 to their right show the series legend symbol and
		/// title.
		/// </summary>
		protected internal override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
		{
			
			
			int Offset;
			TChartSeries Series;
			TChartValueList TempList = default(TChartValueList);
			
			if (FChart != null || FSeries != null)
			{
				Offset = 0;
				if (FLabels)
					Offset = Offset + 1;
				
				if (FColors)
					Offset = Offset + 1;
				
				if (ARow == 0 && ACol > Offset)
				{
					Series = SeriesAtColumn(ACol);
					// A single series with field names hidden gets the value list name in row 0
					// instead of a legend.
					if (FSeries != null && !ShowFields)
					{
						GetSeries(ACol, ref TempList);
						Canvas.TextRect(ARect, ARect.Left + 18, ARect.Top + 4, TempList.Name);
					}
					else if (Series != null)
					{
						// In 3D mode only the first data column gets the symbol and title, because
						// every column belongs to the same series.
						if (!Grid3DMode || ACol - Offset == 1)
						{
							global::Chart.Units.Chart.PaintSeriesLegend(Series, Canvas, SymbolRect(ARect), null);
							Canvas.Brush.Style = TBrushStyle.bsClear;
							Canvas.Pen.Style = TPenStyle.psSolid;
							Canvas.Font.Color = Font.Color;
							// Line and column separators in the title are replaced by spaces, so
							// the title draws on one line.
							string aName = TeeProcs.Units.TeeProcs.ReplaceChar(TeEngine.Units.TeEngine.SeriesTitleOrName(Series), TeEngine.Units.TeEngine.TeeLineSeparator, ' ');
							aName = TeeProcs.Units.TeeProcs.ReplaceChar(aName, TeEngine.Units.TeEngine.TeeColumnSeparator, ' ');
							Canvas.TextRect(ARect, ARect.Left + 18, ARect.Top + 4, aName);
						}
					};
				}
				else
				{
					// The row-number column and, with fields shown, the field-name row get the
					// fixed colour as background.
					if (ACol == 0 || ShowFields && ARow == 1)
						FillCell(ARect, FixedColor);
					
					if (FColors && ACol == ColorsColumn())
					{
						// FirstRowNum - 1 is the row just above the data, that is row 1 with
						// fields shown, and it gets the colours caption.
						if (ARow == FirstRowNum() - 1)
							Canvas.TextRect(ARect, ARect.Left + 2, ARect.Top + 4, TeeConst.Units.TeeConst.TeeMsg_Colors);
						else if (ARow >= FirstRowNum())
						{
							// A colour cell shows the colour of the point in the series of the
							// next column. A missing point, or one coloured clNone, shows the
							// grid's own Color.
							Series = GetSeries(ACol + 1);
							bool HasPoint = Series != null ? Series.XValues.Count > (ARow - FirstRowNum()) : false;
							TColor PointColor;
							if (HasPoint)
							{
								PointColor = Series.get_ValueColor(ARow - FirstRowNum());
								if (PointColor == Graphics.clNone)
									PointColor = Color;
							}
							else
								PointColor = Color;
							FillCell(ARect, PointColor);
						};
					}
					else if (FLabels && ACol == LabelsColumn())
						Canvas.TextRect(ARect, ARect.Left + 2, ARect.Top + 3, GetEditText(ACol, ARow));
					else if (ARow == 0 && ACol == 0)
						DrawCellText(ARect, ARow, ACol, 4);
					else
						DrawCellText(ARect, ARow, ACol, 2);
				};
			};
			
		}
		
		/// <summary>
		/// Column 0 shows the point index counted from the first data row, starting at the rounded
		/// MinZValue in 3D mode, and "#" in the field-name row. The field-name row is row 0 without
		/// fields and row 1 with fields. 3D cells show the mandatory value of the point at that X
		/// and Z, or nothing when no point exists.
		/// </summary>
		protected internal override string GetEditText(int ACol, int ARow)
		{
			string result = "";
			
			if (ACol == 0)
			{
				if (ARow >= FirstRowNum())
				{
					if (Grid3DMode)
					{
						TChartSeries XYZ = GetXYZSeries();
						result = SysUtils.IntToStr((long)System.Math.Round(XYZ.MinZValue()) + (ARow - FirstRowNum()));
					}
					else
					{
						result = SysUtils.IntToStr(ARow - FirstRowNum());
					};
				}
				else if (!ShowFields || ARow == 1)
					result = "#";
			}
			else if (!ShowFields && ARow == 0 || ShowFields && ARow == 1)
				result = GetEditField(ACol);
			else if (ARow >= FirstRowNum())
			{
				// From here on, ARow is a point index, not a grid row.
				ARow = ARow - FirstRowNum();
				if (Grid3DMode)
				{
					TChartSeries XYZ = GetXYZSeries();
					int Index = FindXYZIndex(XYZ, ARow, ACol);
					if (Index != -1)
						result = SysUtils.FormatFloat(XYZ.ValueFormat, XYZ.MandatoryValueList.Value[Index]);
				}
				else if (FLabels && ACol == LabelsColumn())
					result = GetIndexLabel(ARow);
				else if (!FColors || ACol != ColorsColumn())
					result = GetValueText(ACol, ARow);
			};
			
			return result;
		}
		
		/// <summary>
		/// True when the single series, or any chart series, has at least one point; false when
		/// neither a series nor a chart is set.
		/// </summary>
		protected internal bool HasPoints()
		{
			bool result = false;
			
			if (FSeries != null)
				result = FSeries.XValues.Count > 0;
			else if (Chart != null)
			{
				global::Chart.TCustomChart tmpChart = Chart;
				for (int tcounter = 0; tcounter < tmpChart.SeriesCount(); tcounter++)
					if (tmpChart[tcounter].XValues.Count > 0)
					{
						result = true;
						break;
					};
			};
			
			return result;
		}
		
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			
			
			// Any key combined with Ctrl goes straight to the base grid.
			if (((int)Shift & ShiftCtrl) == 0)
				switch (Key)
				{
					case VK_ESCAPE:
								StopEditing(true);
						break;
					case VK_F2:
								if (FColors && Col == ColorsColumn())
									ChangeColor();
								else
									StartEditing();
						break;
					case VK_UP:
								// On the last row, Up removes that row when its point is null and
								// has no label, which undoes a row appended with Down.
								if (Row == RowCount - 1)
								{
									TChartSeries Series = default(TChartSeries);
									bool HasIndex;
									bool EmptyValue;
									int LocalCol;
									
									// The colours column belongs to the series in the next column,
									// as in GetSeriesColor.
									if (FColors && Col == ColorsColumn())
										LocalCol = Col + 1;
									else
										LocalCol = Col;
									Series = GetSeries(LocalCol);
									int AIndex = Row - FirstRowNum();
									if (Series != null)
										HasIndex = Series.XValues.Count > AIndex;
									else
										HasIndex = false;
									if (HasIndex)
										EmptyValue = Series.IsNull(AIndex);
									else
										EmptyValue = false;
									if (EmptyValue && Series.Labels[AIndex] == "")
									{
										RowCount = RowCount - 1;
										// The index is computed after RowCount shrinks; the +1
										// matches AIndex when the grid has moved Row onto the new
										// last row.
										Series.Delete(Row - FirstRowNum() + 1);
									}
									else
										base.KeyDown(ref Key, Shift);
								}
								else
									base.KeyDown(ref Key, Shift);
						break;
					case VK_DOWN:
								// Down on the last row appends a new row instead of moving;
								// AppendRow still applies its own read-only and permission checks.
								if (Row == RowCount - 1)
									AppendRow();
								else
									base.KeyDown(ref Key, Shift);
						break;
					case VK_INSERT:
								Insert();
						break;
					case VK_DELETE:
								if (((int)Shift & ShiftCtrl) != 0)
									Delete();
								else
								{
									// A plain Delete enters editor mode first, so the base grid
									// handles the key inside the editor.
									if (!EditorMode)
										EditorMode = true;
									base.KeyDown(ref Key, Shift);
								}
						break;
					case VK_RETURN:
					case VK_SPACE:
								// Return and Space in the colours column open the colour dialog
								// instead of editing.
								if (FColors && Col == ColorsColumn())
									ChangeColor();
								else
									base.KeyDown(ref Key, Shift);
						break;
					case VK_RIGHT:
								// Right on the last column adds a series of the same class as the
								// chart's last series, then lets the base grid move.
								if (AllowInsertSeries && Col == ColCount - 1 && FChart != null && FChart.SeriesCount() > 0)
								{
									FChart.AddSeries(FChart.SeriesList.Last().ClassType() as TChartSeries.SeriesClass);
									base.KeyDown(ref Key, Shift);
								}
								else
									base.KeyDown(ref Key, Shift);
						break;
					case VK_LEFT:

								// Left on the last column removes the last series only when it has
								// no points. Repainting is suspended during Free, and Invalidate
								// then repaints the chart once.
								if (AllowInsertSeries && Col == ColCount - 1 && FChart != null && FChart.SeriesCount() > 0 && FChart.SeriesList.Last().XValues.Count == 0)
								{
									FChart.AutoRepaint = false;
									FChart.SeriesList.Last().Free();
									FChart.AutoRepaint = true;
									FChart.Invalidate();
								}
								else
									base.KeyDown(ref Key, Shift);
						break;
					default:
							base.KeyDown(ref Key, Shift);
						break;
				}
			else
				base.KeyDown(ref Key, Shift);
		}
		
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			
			base.Notification(AComponent, Operation);
			// References are cleared through the Chart and Series setters, so listeners are
			// detached and the grid regenerates; the navigator reference is simply dropped.
			if (Operation == TOperation.opRemove)
			{
				if (FChart != null && object.Equals(AComponent, FChart))
					Chart = null;
				else if (INavigator != null && object.Equals(AComponent, INavigator))
					INavigator = null;
				else if (FSeries != null && object.Equals(AComponent, FSeries))
					Series = null;
			};
		}
		
		protected internal override void Loaded()
		{
			base.Loaded();
			// Header row height is reapplied after loading, since loaded properties may have
			// changed it.
			set_RowHeights(0, 20);
		}
		
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			TPoint tmp = default(TPoint);
			tmp.Y = Y;
			tmp.X = X;
			
			base.MouseDown(Button, Shift, tmp.X, tmp.Y);
			
			TChartSeries Series = default(TChartSeries);
			
			// Only a plain left click in the normal grid state counts, and not one on a series
			// symbol, which DblClick handles instead.
			if (FGridState == TGridState.gsNormal && Button == TMouseButton.mbLeft && !AtSeriesColor(ref Series))
			{
				
				TGridCoord Co = MouseCoord(tmp.X, tmp.Y);
				
				// A click on a header cell of a column right of the fixed columns selects that
				// column's data rows, from FixedRows down to the last row.
				if (Co.X > FixedCols && Co.Y < FixedRows)
				{
					TRect S = default(TRect);
					S.Left = Co.X;
					S.Right = S.Left;
					S.Top = FixedRows;
					S.Bottom = RowCount - 1;
					
					// When that exact column range is already selected, a second click collapses
					// the selection to the current row.
					if (S.Left == Selection.Left)
						if (S.Top == Selection.Top)
							if (S.Right == Selection.Right)
								if (S.Bottom == Selection.Bottom)
								{
									S.Top = Row;
									S.Bottom = Row;
								};
					
					Selection = S;
				};
			};
			
			// The navigator is told after every mouse down, whether or not the selection changed.
			if (INavigator != null)
				INavigator.ActiveChanged(this);
		}
		
		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			// Cursor feedback happens only while editing is enabled. With colours shown, the hand
			// appears over any colours-column cell that has a point, and header symbols are not
			// checked. Otherwise the hand appears over a header symbol when it is clickable.
			if ((Options & EditingOption) != 0)
			{
				TGridCoord Co= MouseCoord(X, Y);
				
				if (ShowColors)
				{
					
					TRect R = CellRect(Co.X, Co.Y);
					TColor AColor;
					bool ok = GetSeriesColor(out AColor, Co.X, Co.Y) != null;
					if (ok)
					{
						Borland.Vcl.TPoint aPoint;
						aPoint.X= X;
						aPoint.Y= Y;
						ok = Borland.Vcl.Units.Types.PtInRect(R, aPoint);
					}
					else
					{
						ok = false;
					}

					if (ok)
						Cursor = Borland.Vcl.Units.Controls.crHandPoint;
					else
						Cursor = Borland.Vcl.Units.Controls.crDefault;
				}
				else if (Co.Y == 0)
				{
					TChartSeries Series = GetSeries(Co.X);
					if (Series != null)
					{
						TRect R = SymbolRect(CellRect(Co.X, Co.Y));
						bool ok;
						
						Borland.Vcl.TPoint aPoint;
						aPoint.X= X;
						aPoint.Y= Y;

						if (Borland.Vcl.Units.Types.PtInRect(R, aPoint))
							ok = SeriesSymbolClickable;
						else
							ok = false;
						
						if (ok)
							Cursor = Borland.Vcl.Units.Controls.crHandPoint;
						else
							Cursor = Borland.Vcl.Units.Controls.crDefault;
					};
				};
			};
			
			base.MouseMove(Shift, X, Y);
		}
		
		protected internal override bool SelectCell(int ACol, int ARow)
		{
			// Column 0 and the header rows are never selectable, and the OnSelectCell handler can
			// still refuse a cell.
			bool result= base.SelectCell(ACol, ARow) && ACol > 0 && ARow >= FirstRowNum();
			
			if (result && FSelectedChanged != null)
				FSelectedChanged(this, ACol, ARow, ref result);
			
			return result;
		}
		
		/// <summary>
		/// Writes the edited text back into the series. Missing points are padded with null points
		/// up to the edited row; in 3D mode a typed value adds a point at the cell instead.
		/// A blank cell marks the point as null by giving it clNone as its
		/// colour, but only once the editor is closed, so clearing the box while typing does not
		/// null the point early. Text that fails to parse raises EConvertError, which is swallowed,
		/// so the series value stays unchanged. OnSetCell is then skipped.
		/// </summary>
		protected internal override void SetEditText(int ACol, int ARow, string Value)
		{
			base.SetEditText(ACol, ARow, Value);
			
			TChartSeries Series = default(TChartSeries);
			int Index;
			TChartValueList tlist = default(TChartValueList);
			
			if (FSeries != null || FChart != null)
			{
				
				// An edit into a chart with no series creates a bar series first when series
				// insertion is allowed, so the value has somewhere to go.
				if (FSeries == null && FChart.SeriesCount() == 0 && AllowInsertSeries)
					FChart.AddSeries((TChartSeries.SeriesClass)global::Series.TBarSeries.BarSeriesDefaults.Instance);
				
				
				try
				{
					// The affected series are marked as manual data before any value is written.
					SetManualData();
					// ARow becomes a point index here; OnSetCell gets the grid row back by adding
					// FirstRowNum again.
					ARow = ARow - FirstRowNum();
					if (FLabels && ACol == LabelsColumn())
						SetIndexLabel(ARow, Value);
					else if (!FColors || ACol != ColorsColumn())
					{
						Series = GetSeries(ACol, ref tlist);
						if (Series != null)
						{
							if (Grid3DMode)
							{
								Index = FindXYZIndex(Series, ARow, ACol);
								// A value typed into a cell with no point gets a null point at the
								// cell's X and Z, as the 2D branch below pads rows past the end.
								if (Index == -1 && SysUtils.Trim(Value) != "")
								{
									Index = Series.AddNullXY(ACol, 0d, "");
									// The new point gets X equal to the column and Z equal to ARow
									// + 1, the same pair FindXYZIndex looks for.
									Series.GetYValueList("Z").Value[Index] = ARow + 1;
								};
								// In 3D mode the typed value always goes into the mandatory list,
								// whatever list GetSeries returned.
								tlist = Series.MandatoryValueList;
							}
							else
							{
								while (ARow >= Series.Count())
									Series.AddNull("");
								Index = ARow;
							};
							
							
							if (SysUtils.Trim(Value) == "")
							{
								if (!EditorMode && Index != -1)
								{
									Series.set_ValueColor(Index, Graphics.clNone);
									Invalidate();
								};
							}
							else
							{
								if (tlist.DateTime)
									tlist.Value[Index] = (double)SysUtils.StrToDateTime(Value);
								else
									tlist.Value[Index] = SysUtils.StrToFloat(Value);
								// Marks the list as changed after the value is written.
								tlist.Modified = true;
								
								// A point that was null gets clDefault instead of clNone, so the
								// typed value shows; the colours column is repainted to reflect
								// this.
								if (Series.IsNull(Index))
								{
									Series.set_ValueColor(Index, Graphics.clDefault);
									if (FColors)
										Repaint();
								};
							};
							
							// Refreshes the series after the edit.
							Series.RefreshSeries();
						};
						
						// Repaints whichever owner the grid shows: the single series or the whole
						// chart.
						if (FSeries != null)
							FSeries.Repaint();
						else
							FChart.Repaint();
					};
					
					if (FOnSetCell != null)
						FOnSetCell(this, ACol, ARow + FirstRowNum(), Value);
				}
				catch (EConvertError)
				{
				};
			};
		}
		#endregion

        /// <summary>
        /// Defaults are labels shown, colours hidden, field names shown, X columns decided per
        /// series, and editing enabled. With no chart yet, RecalcDimensions leaves one column and
        /// three rows (1 + FirstRowNum 2).
        /// </summary>
        public TCustomChartGrid(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FSaveCellExtents = false;
            FSeriesSymbolClickable = true;
            FColors = false;
            FLabels = true;
            FXValues = TChartGridShow.cgsAuto;
            FShowFields = true;
            FWasNull = false;
            GridLineWidth = 1;
            set_ColWidths(0, 30);
            DefaultRowHeight = 16;
            FixedCols = 1;
            set_RowHeights(0, 20);
            Options = OptionSet(TGridOption.goVertLine) | OptionSet(TGridOption.goHorzLine) | OptionSet(TGridOption.goRangeSelect) | OptionSet(TGridOption.goDrawFocusSelected) | OptionSet(TGridOption.goRowSizing) | OptionSet(TGridOption.goColSizing) | OptionSet(TGridOption.goEditing) | OptionSet(TGridOption.goTabs) | OptionSet(TGridOption.goThumbTracking);
            RecalcDimensions();
        }
        
        /// <summary>
        /// Clearing Series and Chart through their setters unregisters the listeners before base
        /// teardown; Disposed_ makes repeated calls do nothing.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                Series = null;
                Chart = null;
                IHasNo = null;
                base.Destroy();
                Disposed_ = true;
            };
        }
        
        #region TCustomChartGrid Public methods
        
        /// <summary>
        /// Adds a null point only to the series under the current column, or the next column when
        /// on colours. It then grows the grid by one row and moves there. Nothing happens when the
        /// grid is read-only, in 3D mode, or when neither allow flag is set.
        /// </summary>
        public void AppendRow()
        {
            if (!ReadOnly)
                if (AllowInsertSeries || AllowAppend)
                    if (!Grid3DMode)
                    {
                        TChartSeries Series = default(TChartSeries);
                        int LocalCol;
                        
                        if (FColors && Col == ColorsColumn())
                            LocalCol = Col + 1;
                        else
                            LocalCol = Col;
                        
                        Series = GetSeries(LocalCol);
                        if (Series != null)
                        {
                            Series.AddNull("");
                            RowCount = RowCount + 1;
                            Row = RowCount - 1;
                        };
                    };
        }
        
        /// <summary>
        /// Opens the colour dialog for the point under the current row. If no series covers the
        /// cell and series may be added to a shown chart, a bar series is created and padded with
        /// null points up to the row, then coloured.
        /// </summary>
        public void ChangeColor()
        {
            
            TChartSeries Series = default(TChartSeries);
            TColor AColor;
            
            Series = GetSeriesColor(out AColor);
            if (Series != null)
            {
                
                if (TeCanvas.Units.TeCanvas.EditColorDialog(this, ref AColor))
                    ChangeColor(Series, AColor);
            }
            else if (AllowInsertSeries && FChart != null)
            {
                if (TeCanvas.Units.TeCanvas.EditColorDialog(this, ref AColor))
                {
                    Series = FChart.AddSeries((TChartSeries.SeriesClass)global::Series.TBarSeries.BarSeriesDefaults.Instance);
                    
                    // Pads the new series so the current row has a point. Row 4 with FirstRowNum 2
                    // needs index 2, so three null points are added.
                    while (Series.Count() <= (Row - FirstRowNum()))
                        Series.AddNull("");
                    
                    ChangeColor(Series, AColor);
                    
                    Invalidate();
                };
            };
        }
        
        /// <summary>
        /// Applies AColor without a dialog to the point under the current cell. Nothing happens
        /// unless that cell is in the colours column on a row with a point.
        /// </summary>
        public void ChangeColor(TColor AColor)
        {
            TChartSeries Series = default(TChartSeries);
            TColor Old;
            
            Series = GetSeriesColor(out Old);
            if (Series != null)
                ChangeColor(Series, AColor);
        }
        
        /// <summary>
        /// Colours the point at the current row's index and marks the series as manual data. It
        /// then redraws the current cell at once in the selected-and-focused state and raises
        /// OnChangeColor.
        /// </summary>
        public void ChangeColor(TChartSeries ASeries, TColor AColor)
        {
            ASeries.set_ValueColor(Row - FirstRowNum(), AColor);
            ASeries.ManualData = true;
            DrawCell(Col, Row, this.CellRect(Col, Row), FocusedCellState);
            if (FOnChangeColor != null)
                FOnChangeColor(this);
        }
        
        /// <summary>
        /// The colours column is always column 1; -1 means hidden and never equals a real column.
        /// </summary>
        public int ColorsColumn()
        {
            int result;
            
            if (FColors)
                result = 1;
            else
                result = -1;
            
            return result;
        }
        
        /// <summary>
        /// Needs editing enabled. It deletes the current row's point from each series that has one;
        /// with a whole chart there must be a Chart.
        /// </summary>
        public void Delete()
        {
            if ((Options & EditingOption) != 0)
            {
                if (FSeries != null)
                    DeleteCurrentRow(FSeries, 0);
                else
                {
                    int tcounter, StopValue;
                    global::Chart.TCustomChart tmpChart = FChart;
                    
                    // The do-while runs tcounter from 0 to SeriesCount - 1 and is skipped entirely
                    // when there are no series; the same pattern recurs below.
                    int tmpLast = tmpChart.SeriesCount() - 1;
                    tcounter = 0;
                    StopValue = tmpLast;
                    if (StopValue >= tcounter)
                    {
                        StopValue++;
                        do
                        {
                            DeleteCurrentRow(tmpChart[tcounter], tcounter);
                            tcounter++;
                        } while (!(tcounter == StopValue));
                    };
                };
                
                // The grid keeps at least one data row. With FirstRowNum 2, RowCount 4 drops to 3,
                // but RowCount 3 stays and the grid is only repainted and notified.
                if (RowCount > (1 + FirstRowNum()))
                    RowCount = RowCount - 1;
                else
                {
                    Repaint();
                    NotifyChange();
                };
            };
        }
        
        /// <summary>
        /// Linear search for the first point whose Z equals ARow + 1 and whose X equals ACol, so
        /// point index 0 matches Z 1. Returns -1 when no point matches or the series is empty.
        /// </summary>
        public int FindXYZIndex(TChartSeries ASeries, int ARow, int ACol)
        {
            int result= -1;
            
            TChartValueList tlist = ASeries.GetYValueList("Z");
            
            
            int tcounter, StopValue;
            
            int tmpLast = ASeries.XValues.Count - 1;
            tcounter = 0;
            StopValue = tmpLast;
            if (StopValue >= tcounter)
            {
                StopValue++;
                do
                {
                    if ((tlist.Value[tcounter] == (ARow + 1)) && (ASeries.NotMandatoryValueList.Value[tcounter] == ACol))
                    {
                        result = tcounter;
                        break;
                    };
                    tcounter++;
                } while (!(tcounter == StopValue));
            };
            
            return result;
        }
        
        /// <summary>
        /// First data row: 2 when the field-name row is shown, else 1.
        /// </summary>
        public int FirstRowNum()
        {
            int result;
            
            if (ShowFields)
                result = 2;
            else
                result = 1;
            
            return result;
        }
        
        /// <summary>
        /// Convenience overload that discards the value list.
        /// </summary>
        public TChartSeries GetSeries(int ACol)
        {
            TChartSeries result;
            TChartValueList tmplist = default(TChartValueList);
            
            result = GetSeries(ACol, ref tmplist);
            
            return result;
        }
        
        /// <summary>
        /// In 3D mode every column maps to the XYZ series with no list. Otherwise cc is ACol minus
        /// the labels and colours columns. Each series takes Count = ValuesList.Count columns,
        /// minus one when its X column is hidden. The first series with Count &gt;= cc wins, and cc
        /// shrinks by Count for each series passed. The list is chosen so that a hidden list is the
        /// non-mandatory one.
        /// </summary>
        public TChartSeries GetSeries(int ACol, ref TChartValueList AList)
        {
            TChartSeries result;
            int cc;
            int Count;
            
            cc = ACol;
            AList = null;
            if (Grid3DMode)
                result = GetXYZSeries();
            else
            {
                if (FLabels)
                    cc = cc - 1;
                if (FColors)
                    cc = cc - 1;
                
                // A negative cc, such as column 0 when labels are shown, maps to no series.
                if (cc >= 0)
                {
                    if (FSeries != null)
                    {
                        Count = FSeries.ValuesList.Count;
                        if (!IHasNo[0])
                            Count = Count - 1;
                        
                        // Example: an XY series without an X column has Count 1; cc 1 gives
                        // ValuesList[1] (Y) when YMandatory, and cc 0 gives ValuesList[0].
                        if (Count >= cc)
                        {
                            result = FSeries;
                            if (IHasNo[0])
                                if (cc > 0)
                                    AList = result.ValuesList[cc - 1];
                                else
                                    AList = result.ValuesList[cc];
                            else if (result.YMandatory || cc == 0)
                                AList = result.ValuesList[cc];
                            else if (cc > 0)
                                AList = result.ValuesList[cc - 1];
                            else
                                AList = result.ValuesList[cc];
                            return result;
                        };
                    }
                    else if (FChart != null)
                    {
                        
                        int tcounter, StopValue;
                        
                        int tmpLast = FChart.SeriesCount() - 1;
                        tcounter = 0;
                        StopValue = tmpLast;
                        if (StopValue >= tcounter)
                        {
                            StopValue++;
                            do
                            {
                                // With labels shown and two XY series without X columns, column 3
                                // gives cc 2. The first series has Count 1, so cc drops to 1, and
                                // the second series returns its list at index 1.
                                Count = FChart[tcounter].ValuesList.Count;
                                if (!IHasNo[tcounter])
                                    Count = Count - 1;
                                if (Count >= cc)
                                {
                                    result = FChart[tcounter];
                                    if (IHasNo[tcounter])
                                        if (cc > 0)
                                            AList = result.ValuesList[cc - 1];
                                        else
                                            AList = result.ValuesList[cc];
                                    else if (result.YMandatory || cc == 0)
                                        AList = result.ValuesList[cc];
                                    else if (cc > 0)
                                        AList = result.ValuesList[cc - 1];
                                    else
                                        AList = result.ValuesList[cc];
                                    return result;
                                };
                                // Skips the columns taken by this series before testing the next
                                // one.
                                cc = cc - Count;
                                tcounter++;
                            } while (!(tcounter == StopValue));
                        };
                    };
                };
                
                result = null;
            };
            return result;
        }
        
        /// <summary>
        /// Same lookup for the current cell.
        /// </summary>
        public TChartSeries GetSeriesColor(out TColor AColor)
        {
            TChartSeries result = GetSeriesColor(out AColor, Col, Row);
            return result;
        }
        
        /// <summary>
        /// Succeeds only for a colours-column cell on a data row whose point exists in the series
        /// of the next column. AColor stays clNone whenever the result is null.
        /// </summary>
        public TChartSeries GetSeriesColor(out TColor AColor, int ACol, int ARow)
        {
            TChartSeries result;
            
            AColor = Graphics.clNone;
            
            if (FColors && ACol == ColorsColumn() && ARow >= FirstRowNum())
            {
                result = GetSeries(ACol + 1);
                if (result != null)
                    if (result.XValues.Count > (ARow - FirstRowNum()))
                        AColor = result.get_ValueColor(ARow - FirstRowNum());
                    else
                        result = null;
            }
            else
                result = null;
            
            return result;
        }
        
        /// <summary>
        /// Returns the first chart series with Z values; a chart takes precedence over a single
        /// series. Returns null when none has Z values.
        /// </summary>
        public TChartSeries GetXYZSeries()
        {
            TChartSeries result = null;
            
            int tcounter, StopValue;
            int tmpLast;
            
            if (FChart != null)
            {
                tmpLast = FChart.SeriesCount() - 1;
                tcounter = 0;
                StopValue = tmpLast;
                if (StopValue >= tcounter)
                {
                    StopValue++;
                    do
                    {
                        if (FChart[tcounter].HasZValues)
                        {
                            result = FChart[tcounter];
                            break;
                        };
                        tcounter++;
                    } while ((tcounter != StopValue));
                };
            }
            else if (FSeries != null && FSeries.HasZValues)
                result = FSeries;
            
            return result;
        }
        
        /// <summary>
        /// Needs editing enabled. It appends a null point at the end of the single series or every
        /// chart series. The row count grows only when the last series handled already had points,
        /// since an empty grid already shows one blank data row. The cursor then moves to the last
        /// row.
        /// </summary>
        public void Insert()
        {
            if ((Options & EditingOption) != 0)
            {
                int tcounter, StopValue;
                bool tmpInc;
                
                tmpInc = false;
                if (FSeries != null)
                    InternalInsertRow(ref tmpInc, FSeries);
                else
                {
                    global::Chart.TCustomChart tmpChart = FChart;
                    
                    int tmpLast = tmpChart.SeriesCount() - 1;
                    tcounter = 0;
                    StopValue = tmpLast;
                    if (StopValue >= tcounter)
                    {
                        StopValue++;
                        do
                        {
                            InternalInsertRow(ref tmpInc, tmpChart[tcounter]);
                            tcounter++;
                        } while (!(tcounter == StopValue));
                    };
                };
                if (tmpInc)
                    RowCount = RowCount + 1;
                
                Row = RowCount - 1;
            };
        }
        
        /// <summary>
        /// The labels column is 1, shifted to 2 when the colours column takes column 1, and -1 when
        /// labels are hidden.
        /// </summary>
        public int LabelsColumn()
        {
            int result;
            
            if (FLabels)
                if (FColors)
                    result = 2;
                else
                    result = 1;
            else
                result = -1;
            
            return result;
        }
        
        public void RecalcDimensions()
        {
            int tcounter, StopValue;
            int col;
            
            if (FChart != null)
            {
                // The flag array is resized to one slot per series, or one slot for a single
                // series. Old flags are kept up to the shorter length, and RecalcDimensionsSeries
                // then overwrites each one.
                bool[] tmpOld = IHasNo;
                bool[] tmpNew = new bool[FChart.SeriesCount()];
                if (tmpOld != null)
                {
                    int tmpCount;
                    if ((tmpCount = tmpOld.Length) > FChart.SeriesCount())
                        tmpCount = FChart.SeriesCount();
                    if (tmpCount > 0)
                        System.Array.Copy(tmpOld, tmpNew, tmpCount);
                };
                IHasNo = tmpNew;
            }
            else if (FSeries != null)
            {
                bool[] tmpOld = IHasNo;
                bool[] tmpNew = new bool[1];
                if (tmpOld != null)
                {
                    int tmpCount;
                    if ((tmpCount = tmpOld.Length) > 1)
                        tmpCount = 1;
                    if (tmpCount > 0)
                        System.Array.Copy(tmpOld, tmpNew, tmpCount);
                };
                IHasNo = tmpNew;
            };
            
            if (Grid3DMode)
                RecalcDimensions3DGrid();
            else
            {
                // Column count is 1 for the row numbers, plus each series' width, plus the labels
                // and colours columns. Example: labels and fields shown with two XY series without
                // X columns, holding 5 and 3 points, gives 4 columns and Max(3, 5 + 2) = 7 rows.
                col = 1;
                if (FChart != null || FSeries != null)
                {
                    if (FSeries != null)
                        RecalcDimensionsSeries(ref col, FSeries, 0);
                    else
                    {
                        int tmpLast = FChart.SeriesCount() - 1;
                        tcounter = 0;
                        StopValue = tmpLast;
                        if (StopValue >= tcounter)
                        {
                            StopValue++;
                            do
                            {
                                RecalcDimensionsSeries(ref col, FChart[tcounter], tcounter);
                                tcounter++;
                            } while ((tcounter != StopValue));
                        };
                    };
                    
                    if (FLabels)
                        col = col + 1;
                    if (FColors)
                        col = col + 1;
                    
                    RowCount = Borland.Vcl.Units.Math.Max(1 + FirstRowNum(), MaxSeriesCount() + FirstRowNum());
                }
                else
                    RowCount = 1 + FirstRowNum();
                
                
                ColCount = col;
                
                set_ColWidths(0, 30);
                // The colours column is widened only when it actually exists beyond column 0.
                if (FColors && ColCount > 1)
                    set_ColWidths(1, 40);
                
                if (ShowFields)
                    FixedRows = 2;
                else
                    FixedRows = 1;
            };
            
            // Keeps the cursor off the row-number column whenever a data column exists.
            if (Col == 0 && ColCount > 1)
                Col = 1;
            
            // Listeners are notified after every recalculation, including the 3D path.
            NotifyChange();
        }
        
        public void StartEditing()
        {
            // Opens the editor only on a data column that maps to a series and while editing is
            // enabled and the editor is closed.
            if (((Options & EditingOption) != 0) && !EditorMode)
            {
                if (Col > 0)
                {
                    TChartSeries Se = GetSeries(Col);
                    if (Se != null)
                        if ((Se.DataSource == null) || AllowChanges)
                        {
                            // FWasNull decides whether a cancel restores the old text. In 3D mode
                            // it compares the grid row with MaxZValue; in 2D it is set for a
                            // missing or null point, and the saved text is then empty.
                            if (Grid3DMode)
                                FWasNull = Row > Se.MaxZValue();
                            else
                            {
                                int tmpIndex = Row - FirstRowNum();
                                FWasNull = (tmpIndex >= Se.XValues.Count) || Se.IsNull(tmpIndex);
                            }
                            if (FWasNull)
                                FOldValue = "";
                            else
                                FOldValue = GetEditText(Col, Row);
                            EditorMode = true;
                            NotifyChange();
                        };
                };
            };
        }
        
        public void StopEditing(bool Cancel)
        {
            if (EditorMode)
            {
                // On cancel, the editor text is emptied before the editor hides.
                if (Cancel)
                    InplaceEditor.Text = "";

                HideEditor();

                // On cancel, FOldValue is written back through SetEditText, but not when the edit
                // began on a null point.
                if (Cancel && !FWasNull)
                    SetEditText(Col, Row, FOldValue);

                NotifyChange();
            };
        }
		#endregion
		
		#region TCustomChartGrid Public properties
		[System.ComponentModel.Browsable(false)]
		public bool SeriesSymbolClickable
		{
			get
			{
				bool result = FSeriesSymbolClickable;
				
				return result;
			}
			set
			{
				FSeriesSymbolClickable = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool AllowAppend
		{
			get
			{
				bool result = FAllowAppend;
				
				return result;
			}
			set
			{
				FAllowAppend = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool AllowInsertSeries
		{
			get
			{
				bool result = FAllowInsertSeries;
				
				return result;
			}
			set
			{
				FAllowInsertSeries = value;
			}
		}
		
		/// <summary>
		/// Setting this always regenerates and repaints, even when the same chart is assigned
		/// again.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public global::Chart.TCustomChart Chart
		{
			get
			{
				global::Chart.TCustomChart result = FChart;
				
				return result;
			}
			set
			{
				SetChart(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ReadOnly
		{
			get
			{
				bool result = GetReadOnly();
				
				return result;
			}
			set
			{
				SetReadOnly(value);
			}
		}
		
		/// <summary>
		/// Setting a series clears Chart; setting null detaches the listener and regenerates.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TChartSeries Series
		{
			get
			{
				TChartSeries result = FSeries;
				
				return result;
			}
			set
			{
				SetSeries(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ShowColors
		{
			get
			{
				bool result = FColors;
				
				return result;
			}
			set
			{
				SetShowColors(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ShowFields
		{
			get
			{
				bool result = FShowFields;
				
				return result;
			}
			set
			{
				SetShowFields(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ShowLabels
		{
			get
			{
				bool result = FLabels;
				
				return result;
			}
			set
			{
				SetShowLabels(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TChartGridShow ShowXValues
		{
			get
			{
				TChartGridShow result = FXValues;
				
				return result;
			}
			set
			{
				SetShowXValues(value);
			}
		}
		
		/// <summary>
		/// This and the following grid properties simply pass through to the base grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int FixedCols
		{
			get
			{
				int result = base.FixedCols;
				
				return result;
			}
			set
			{
				base.FixedCols = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int DefaultRowHeight
		{
			get
			{
				int result = base.DefaultRowHeight;
				
				return result;
			}
			set
			{
				base.DefaultRowHeight = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Grid3DMode
		{
			get
			{
				bool result = FGrid3DMode;
				
				return result;
			}
			set
			{
				SetGrid3DMode(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.Int32 GridLineWidth
		{
			get
			{
				System.Int32 result = base.GridLineWidth;
				
				return result;
			}
			set
			{
				base.GridLineWidth = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Col
		{
			get
			{
				int result = base.Col;
				
				return result;
			}
			set
			{
				base.Col = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool EditorMode
		{
			get
			{
				bool result = base.EditorMode;
				
				return result;
			}
			set
			{
				base.EditorMode = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TGridOptions Options
		{
			get
			{
				TGridOptions result = base.Options;
				
				return result;
			}
			set
			{
				base.Options = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Row
		{
			get
			{
				int result = base.Row;
				
				return result;
			}
			set
			{
				base.Row = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int RowCount
		{
			get
			{
				int result = base.RowCount;
				
				return result;
			}
			set
			{
				base.RowCount = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnChangeColor
		{
			// Each add replaces the single stored handler instead of chaining handlers; remove
			// clears it only when it is that same handler. Synchronized accessors lock the
			// instance.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChangeColor(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnChangeColor == value)
					set_OnChangeColor(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChangeColor()
		{
			TNotifyEvent result = FOnChangeColor;
			
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChangeColor(TNotifyEvent Value)
		{
			FOnChangeColor = Value;
		}
		
		[System.ComponentModel.Browsable(false)]
		public event TEditingCellEvent OnEditingCell
		{
			// Same single-handler behaviour: add replaces the stored handler, and remove clears
			// only a matching one.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnEditingCell(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnEditing == value)
					set_OnEditingCell(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEditingCellEvent get_OnEditingCell()
		{
			TEditingCellEvent result = FOnEditing;
			
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEditingCell(TEditingCellEvent Value)
		{
			FOnEditing = Value;
		}
		
		[System.ComponentModel.Browsable(false)]
		public event TSetEditEvent OnSetEditText
		{
			// Same single-handler behaviour, for the handler SetEditText calls after writing a
			// cell.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnSetEditText(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnSetCell == value)
					set_OnSetEditText(null);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSetEditEvent get_OnSetEditText()
		{
			TSetEditEvent result = FOnSetCell;
			
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSetEditText(TSetEditEvent Value)
		{
			FOnSetCell = Value;
		}
		#endregion
		
		#region ITeeEventListener Members
		/// <summary>
		/// Ignored while the grid is being destroyed and for non-series events. Title, colour and
		/// active changes only repaint; any other series event recalculates the layout.
		/// </summary>
		protected internal void TeeEvent(global::TeeProcs.TTeeEvent Event)
		{
			if (!IsDestroying(this))
				if (Event is TTeeSeriesEvent)
				{
					TChartSeriesEvent AEvent = (Event as TTeeSeriesEvent).Event;
					if ((AEvent == TChartSeriesEvent.seChangeTitle) || (AEvent == TChartSeriesEvent.seChangeColor) || (AEvent == TChartSeriesEvent.seChangeActive))
						Repaint();
					else
						RecalcDimensions();
				};
		}
		/// <summary>
		/// The interface call forwards to the protected method, so both entry points behave the
		/// same.
		/// </summary>
		void ITeeEventListener.TeeEvent(global::TeeProcs.TTeeEvent Event)
		{
			this.TeeEvent(Event);
		}
		#endregion
		
		#region TCustomChartGrid Static constructor
		
		static TCustomChartGrid()
		{
			// Forces the class constructor of TeeChartGrid.Units.TeeChartGrid to run before this
			// class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeChartGrid.Units.TeeChartGrid).TypeHandle);
		}
		#endregion
	}
}
