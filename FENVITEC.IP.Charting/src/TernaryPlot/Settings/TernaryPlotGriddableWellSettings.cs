/*
 * Adapts a list of ternary-plot well settings for editing in a WinForms data grid. The constructor
 * stores a DeepClone of each incoming setting in an ArrayList and builds one column per bound
 * property, and Bind hands that same list to a BindingSource. Add, AddWell, Remove, RemoveWell,
 * SwapRows and both Copy overloads change that bound list or its items directly. EndEdit
 * re-resolves a curve or zone set by name against the row's well after its name cell changes.
 * RowsAsList and Wells read the current rows back out.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.WinForms.Components.DataGrid.Columns;
using FENVITEC.IP.UI.WinForms.Components.SettingsGrid;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
	public class TernaryPlotGriddableWellSettings : IGriddableWellSettings
	{
		public string FormTitle { get { return "Ternary Plot Multi-Well Settings"; } }

		public DataGridViewWellColumn WellColumn { get { return _wellColumn; } }

		public List<DataGridViewColumn> Columns { get { return _columns; } }

		public int RowCount { get { return Rows.Count; } }

		/// <summary>
		/// This is the very list given to the BindingSource in Bind, so every add, remove or
		/// reorder below acts on what the grid is bound to.
		/// </summary>
		public ArrayList Rows { get; private set; }

		public List<TernaryPlotWellSettings> RowsAsList
		{
			get
			{
				var settings = new List<TernaryPlotWellSettings>();
				foreach (var item in Rows)
				{
					// The as cast turns an element of any other type into a null entry rather than
					// throwing.
					settings.Add(item as TernaryPlotWellSettings);
				}
				return settings;
			}
		}

		public List<API.IWell> Wells
		{
			get
			{
				var wells = new List<API.IWell>();
				// The foreach casts each element explicitly, so an element of another type throws
				// InvalidCastException here instead of becoming null as in RowsAsList.
				foreach (TernaryPlotWellSettings wellSettings in Rows)
				{
					wells.Add(wellSettings.Well);
				}
				return wells;
			}
		}

		/// <summary>
		/// These are DataPropertyName values: the grid binds each column to the property of that
		/// name on the row object, and Copy and EndEdit compare a column's DataPropertyName against
		/// them to decide what to act on.
		/// </summary>
		private const string WellIdentityPropertyName = "WellIdentity";
		private const string ShowDataPropertyName = "ShowData";
		private const string ACurveNamePropertyName = "ACurveName";
		private const string ACurveMinPropertyName = "ACurveMin";
		private const string ACurveMaxPropertyName = "ACurveMax";
		private const string BCurveNamePropertyName = "BCurveName";
		private const string BCurveMinPropertyName = "BCurveMin";
		private const string BCurveMaxPropertyName = "BCurveMax";
		private const string CCurveNamePropertyName = "CCurveName";
		private const string CCurveMinPropertyName = "CCurveMin";
		private const string CCurveMaxPropertyName = "CCurveMax";
		private const string ZCurveNamePropertyName = "ZCurveName";
		private const string ZCurveMinPropertyName = "ZCurveMin";
		private const string ZCurveMaxPropertyName = "ZCurveMax";
		private const string ZoneSetNamePropertyName = "ZoneSetName";

		private DataGridViewWellColumn _wellColumn;
		private List<DataGridViewColumn> _columns;

		public TernaryPlotGriddableWellSettings(IEnumerable<TernaryPlotWellSettings> wellSettings)
		{
			Rows = new ArrayList();
			foreach (var settings in wellSettings)
			{
				// Each row holds the DeepClone result rather than the object passed in.
				Rows.Add(settings.DeepClone());
			}

			// The well column is kept in a field because each curve and zone-set column below is
			// constructed with it; NullValue "" shows a null cell as blank.
			_wellColumn = new DataGridViewWellColumn { DataPropertyName = WellIdentityPropertyName, HeaderText = "Well", MinimumWidth = 140, DefaultCellStyle = { NullValue = "" } };
			// Column order fixes the indices Copy and EndEdit receive: 0 Well, 1 Show, then curve,
			// min and max for A, B, C and Z, and 14 Zone Set, 15 in all. Min and max cells use
			// format F3, so 0.5 shows as 0.500.
			_columns = new List<DataGridViewColumn>
			{
				_wellColumn,
				new DataGridViewCheckBoxColumn { DataPropertyName = ShowDataPropertyName, HeaderText = "Show" },
				new DataGridViewCurveColumn(_wellColumn) { DataPropertyName = ACurveNamePropertyName, HeaderText = "A Curve", MinimumWidth = 90, DefaultCellStyle = { NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = ACurveMinPropertyName, HeaderText = "A Min", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = ACurveMaxPropertyName, HeaderText = "A Max", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewCurveColumn(_wellColumn) { DataPropertyName = BCurveNamePropertyName, HeaderText = "B Curve", MinimumWidth = 90, DefaultCellStyle = { NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = BCurveMinPropertyName, HeaderText = "B Min", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = BCurveMaxPropertyName, HeaderText = "B Max", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewCurveColumn(_wellColumn) { DataPropertyName = CCurveNamePropertyName, HeaderText = "C Curve", MinimumWidth = 90, DefaultCellStyle = { NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = CCurveMinPropertyName, HeaderText = "C Min", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = CCurveMaxPropertyName, HeaderText = "C Max", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewCurveColumn(_wellColumn) { DataPropertyName = ZCurveNamePropertyName, HeaderText = "Z Curve", MinimumWidth = 90, DefaultCellStyle = { NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = ZCurveMinPropertyName, HeaderText = "Z Min", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewTextBoxColumn { DataPropertyName = ZCurveMaxPropertyName, HeaderText = "Z Max", DefaultCellStyle = { Format = "F3", NullValue = "" } },
				new DataGridViewZoneSetColumn(_wellColumn) { DataPropertyName = ZoneSetNamePropertyName, HeaderText = "Zone Set", MinimumWidth = 120, DefaultCellStyle = { NullValue = "" } }
			};
		}

		public void Bind(BindingSource bindingSource)
		{
			bindingSource.DataSource = Rows;
		}

		public void CustomiseGridView(DataGridView gridView)
		{
		}

		/// <summary>
		/// Moves one row rather than exchanging two: with rows a,b,c,d, SwapRows(0,2) removes a
		/// giving b,c,d and inserts it at index 2 giving b,c,a,d. The target index is read after
		/// the removal, and an out-of-range index makes ArrayList throw.
		/// </summary>
		public void SwapRows(int rowIndexToMove, int moveToIndex)
		{
			var rowToMove = Rows[rowIndexToMove];
			Rows.RemoveAt(rowIndexToMove);
			Rows.Insert(moveToIndex, rowToMove);
		}

		public void Add()
		{
			// The new row has no well; it starts as TernaryPlotWellSettings(null).
			Rows.Add(new TernaryPlotWellSettings(null));
		}

		public void AddWell(API.IWell well)
		{
			Rows.Add(new TernaryPlotWellSettings(well));
		}

		/// <summary>
		/// An out-of-range source index falls back to fresh settings for the well. Otherwise the
		/// source row is cloned, given the new well and a random point colour, and Fixup(true) runs
		/// only after Well is assigned so it sees the new well. If the source row is not a
		/// TernaryPlotWellSettings, nothing is added.
		/// </summary>
		public void AddWell(API.IWell well, int copyFromRowIndex)
		{
			if (copyFromRowIndex < 0 || copyFromRowIndex >= Rows.Count)
			{
				Rows.Add(new TernaryPlotWellSettings(well));
				return;
			}

			var currentWellSettings = Rows[copyFromRowIndex] as TernaryPlotWellSettings;
			if (currentWellSettings != null)
			{
				var newWellSettings = currentWellSettings.DeepClone();
				newWellSettings.Well = well;
				newWellSettings.PointColor = PaletteHelper.GenerateRandomColour();
				newWellSettings.Fixup(true);
				Rows.Add(newWellSettings);
			}
		}

		/// <summary>
		/// Copies the A, B, C and Z curve settings and the zone set from one row to another, each
		/// resolved against the target row's well; ShowData and point colour are not touched. Only
		/// upper bounds are checked, so a negative index makes the Rows indexer throw.
		/// </summary>
		public void Copy(int sourceRowIndex, int targetRowIndex)
		{
			if (sourceRowIndex >= Rows.Count || targetRowIndex >= Rows.Count || Rows[targetRowIndex] == null || Rows[sourceRowIndex] == null)
			{ return; }

			var fromSettings = Rows[sourceRowIndex] as TernaryPlotWellSettings;
			var toSettings = Rows[targetRowIndex] as TernaryPlotWellSettings;
			if (fromSettings == null || toSettings == null)
			{
				return;
			}

			// The source is fixed up before any of its values are read.
			fromSettings.Fixup(false);
			toSettings.ACurve.CopyFrom(fromSettings.ACurve, toSettings.Well);
			toSettings.BCurve.CopyFrom(fromSettings.BCurve, toSettings.Well);
			toSettings.CCurve.CopyFrom(fromSettings.CCurve, toSettings.Well);
			toSettings.ZCurve.CopyFrom(fromSettings.ZCurve, toSettings.Well);
			toSettings.Zones.CopyZoneSetFrom(fromSettings.Zones, toSettings.Well);
		}

		/// <summary>
		/// Copies just the one property whose column is given. Curve-name and zone-set columns go
		/// through CopyFrom or CopyZoneSetFrom against the target well, min and max columns copy
		/// the bare number, and the Well column has no case so copying it does nothing.
		/// </summary>
		public void Copy(int columnIndex, int sourceRowIndex, int targetRowIndex)
		{
			if (columnIndex >= Columns.Count || sourceRowIndex >= Rows.Count || targetRowIndex >= Rows.Count || Rows[targetRowIndex] == null || Rows[sourceRowIndex] == null)
			{
				return;
			}

			var fromSettings = Rows[sourceRowIndex] as TernaryPlotWellSettings;
			var toSettings = Rows[targetRowIndex] as TernaryPlotWellSettings;
			if (fromSettings == null || toSettings == null)
			{
				return;
			}

			fromSettings.Fixup(false);

			// For example columnIndex 3 is the A Min column, so only ACurve.Minimum is copied.
			switch (Columns[columnIndex].DataPropertyName)
			{
				case ShowDataPropertyName:
					toSettings.ShowData = fromSettings.ShowData;
					break;
				case ACurveNamePropertyName:
					toSettings.ACurve.CopyFrom(fromSettings.ACurve, toSettings.Well);
					break;
				case ACurveMinPropertyName:
					toSettings.ACurve.Minimum = fromSettings.ACurve.Minimum;
					break;
				case ACurveMaxPropertyName:
					toSettings.ACurve.Maximum = fromSettings.ACurve.Maximum;
					break;
				case BCurveNamePropertyName:
					toSettings.BCurve.CopyFrom(fromSettings.BCurve, toSettings.Well);
					break;
				case BCurveMinPropertyName:
					toSettings.BCurve.Minimum = fromSettings.BCurve.Minimum;
					break;
				case BCurveMaxPropertyName:
					toSettings.BCurve.Maximum = fromSettings.BCurve.Maximum;
					break;
				case CCurveNamePropertyName:
					toSettings.CCurve.CopyFrom(fromSettings.CCurve, toSettings.Well);
					break;
				case CCurveMinPropertyName:
					toSettings.CCurve.Minimum = fromSettings.CCurve.Minimum;
					break;
				case CCurveMaxPropertyName:
					toSettings.CCurve.Maximum = fromSettings.CCurve.Maximum;
					break;
				case ZCurveNamePropertyName:
					toSettings.ZCurve.CopyFrom(fromSettings.ZCurve, toSettings.Well);
					break;
				case ZCurveMinPropertyName:
					toSettings.ZCurve.Minimum = fromSettings.ZCurve.Minimum;
					break;
				case ZCurveMaxPropertyName:
					toSettings.ZCurve.Maximum = fromSettings.ZCurve.Maximum;
					break;
				case ZoneSetNamePropertyName:
					toSettings.Zones.CopyZoneSetFrom(fromSettings.Zones, toSettings.Well);
					break;
			}
		}

		/// <summary>
		/// Only the four curve-name columns and the zone-set column do anything here; edits to the
		/// well, show, min or max columns return with no change.
		/// </summary>
		public void EndEdit(int columnIndex, int rowIndex)
		{
			if (columnIndex >= Columns.Count || rowIndex >= Rows.Count)
			{
				return;
			}

			var wellSettings = Rows[rowIndex] as TernaryPlotWellSettings;
			if (wellSettings == null)
			{
				return;
			}

			if (Columns[columnIndex].DataPropertyName == ACurveNamePropertyName)
			{
				EndCurveEdit(wellSettings.Well, wellSettings.ACurve);
			}
			else if (Columns[columnIndex].DataPropertyName == BCurveNamePropertyName)
			{
				EndCurveEdit(wellSettings.Well, wellSettings.BCurve);
			}
			else if (Columns[columnIndex].DataPropertyName == CCurveNamePropertyName)
			{
				EndCurveEdit(wellSettings.Well, wellSettings.CCurve);
			}
			else if (Columns[columnIndex].DataPropertyName == ZCurveNamePropertyName)
			{
				EndCurveEdit(wellSettings.Well, wellSettings.ZCurve);
			}
			else if(Columns[columnIndex].DataPropertyName == ZoneSetNamePropertyName)
			{
				EndZoneEdit(wellSettings.Well, wellSettings.Zones);
			}
		}

		/// <summary>
		/// The curve is looked up again against the well, and the limits are reset to defaults only
		/// when a curve is found and differs from the previous one. Re-picking the same curve keeps
		/// the edited min and max, and a curve that is not found leaves them as they were.
		/// </summary>
		private static void EndCurveEdit(API.IWell well, TernaryPlotCurveSettings curveSettings)
		{
			var oldCurve = curveSettings.Curve;
			curveSettings.FindCurve(well);
			if (curveSettings.Curve != null && oldCurve != curveSettings.Curve)
			{
				curveSettings.SetMinMaxDefaults();
			}
		}

		/// <summary>
		/// Null zone settings are skipped, and the found or not-found result of FindZoneSet is
		/// discarded.
		/// </summary>
		private static void EndZoneEdit(API.IWell well, TernaryPlotZoneSettings zoneSettings)
		{
			if (zoneSettings != null)
			{
				zoneSettings.FindZoneSet(well);
			}
		}

		/// <summary>
		/// Rows with no bound item, or a bound item of another type, are ignored; ArrayList.Remove
		/// drops the first element equal to the bound item.
		/// </summary>
		public void Remove(DataGridViewRow row)
		{
			if (row == null || row.DataBoundItem == null)
			{
				return;
			}

			var wellSettings = row.DataBoundItem as TernaryPlotWellSettings;
			if (wellSettings != null)
			{
				Rows.Remove(wellSettings);
			}
		}

		/// <summary>
		/// Walks backwards so RemoveAt does not shift the indices still to visit; every row whose
		/// Well is == the given well is removed, not only the first.
		/// </summary>
		public void RemoveWell(API.IWell well)
		{
			for (var i = Rows.Count - 1; i >= 0; i--)
			{
				var settings = Rows[i] as TernaryPlotWellSettings;
				if (settings != null && settings.Well == well)
				{
					Rows.RemoveAt(i);
				}
			}
		}
	}
}
