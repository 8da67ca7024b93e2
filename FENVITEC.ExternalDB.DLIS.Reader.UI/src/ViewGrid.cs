/*
 * A DataGridView for editing CurveData rows before loading. Columns are built once, when Curves
 * first goes from null to a list, and are removed when Curves is set back to null. Curve-type
 * choices come from ICurveTypesService or from a text file. Load-set choices come from the well's
 * curve sets plus any set a curve names. Both combo columns accept values outside their lists by
 * adding them. The busy flag makes DataError and CellValidating do nothing while the grid rebinds
 * or the set list is rebuilt.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using FENVITEC.ExternalDB.DLIS.Reader;
using FENVITEC.IP;
using FENVITEC.IP.API;
using FENVITEC.IP.Core;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CurveTypes;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class ViewGrid : DataGridView
	{
		/// <summary>
		/// Source for the curve-type combo. It is filled by the service at start-up or replaced by
		/// CurveTypeOptionsFile.
		/// </summary>
		List<string> curveTypes = new List<string>();
		String curveTypeOptionsFile = "";
		bool busy = false;
		
		List<CurveData> curves;
		
		DataGridViewComboBoxColumn typeComboCol;
		DataGridViewComboBoxColumn setComboCol;
		DataGridViewCheckBoxColumn loadCheckCol;
		IWell well;
		
		/// <summary>
		/// Built once and reused, so binding a new list after a null re-adds the same column
		/// objects.
		/// </summary>
		DataGridViewColumn[] channelCols = null;
		
		System.ComponentModel.IContainer components;
		
		public ViewGrid()
			: base()
		{
			InitializeComponent();
			
			init();
		}

		/// <summary>
		/// Registering with the container ties this grid's disposal to it.
		/// </summary>
		public ViewGrid( IContainer container )
		{
			container.Add(this);
			
			InitializeComponent();
			
			init();
		}
		
		[Browsable(false)]
		public DataGridViewCheckBoxColumn LoadCheckCol
		{
			get { return loadCheckCol; }
		}
		
		void init()
		{
			if ( DesignMode )
				return;

			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.ReadOnly = false;
			this.AllowUserToResizeColumns = true;
			// Only the hand-built columns appear, each bound by DataPropertyName.
			this.AutoGenerateColumns = false;
			this.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(ViewGrid_EditingControlShowing);
			this.CellValidating += new DataGridViewCellValidatingEventHandler(ViewGrid_CellValidating);
			this.CellContentClick += new DataGridViewCellEventHandler(ViewGrid_CellContentClick);
			this.DataError += new DataGridViewDataErrorEventHandler(ViewGrid_DataError);
			
			// Without the service, curveTypes stays empty unless an options file is loaded.
			ICurveTypesService service = ServiceContainer.Instance.GetService<ICurveTypesService>();
			
			if ( service != null )
				service.GetCurveTypes(curveTypes);
		}
		
		/// <summary>
		/// Rebuilds the set combo from the well's curve sets, or "Default" without a well, then
		/// adds each curve's LoadSet not already present, compared case-insensitively. Example:
		/// sets "Main" and "Edit" with curves naming "main" and "Run2" add only "Run2".
		/// </summary>
		void fixupSetCombo( bool switching )
		{
			if ( DesignMode )
				return;

			busy = true;
			try
			{
				if ( setComboCol != null )
				{
					setComboCol.Items.Clear();

					if ( well != null )
					{
						foreach ( ICurveSet set in well.CurveSets )
							setComboCol.Items.Add( set.DisplayName );
					}
					else
						setComboCol.Items.Add( "Default" );
					
					if ( curves != null && curves.Count > 0 )
					{
						// Reads the full curve list of the file that owns the first row, not the
						// bound list.
						foreach ( CurveData c in curves[0].FileData.Curves )
						{
							bool found = false;
							foreach ( object o in setComboCol.Items )
							{
								if ( string.Compare(o as String, c.LoadSet, true) == 0 )
								{
									found = true;
									break;
								}
							}
							
							if ( !found )
								setComboCol.Items.Add( c.LoadSet );
						}
					}
				}
			}
			finally
			{
				busy = false;
			}
		}
		
		/// <summary>
		/// The grid raises DataError when a cell value is missing from its combo's Items. Adding
		/// the value lets the cell format on the next pass.
		/// </summary>
		void ViewGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			if ( DesignMode || busy )
				return;
			
			if ( typeComboCol != null && curves != null && e.ColumnIndex == typeComboCol.Index )
			{
				if ( !typeComboCol.Items.Contains( curves[e.RowIndex].Type ) )
					typeComboCol.Items.Add( curves[e.RowIndex].Type );
			}
			else if ( setComboCol != null && curves != null && e.ColumnIndex == setComboCol.Index )
			{
				// "Default" is added only to an empty list, and an empty LoadSet is never added.
				if ( curves[e.RowIndex].LoadSet == "Default" && setComboCol.Items.Count == 0 )
					setComboCol.Items.Add( curves[e.RowIndex].LoadSet );
				else if ( curves[e.RowIndex].LoadSet != "" && !setComboCol.Items.Contains( curves[e.RowIndex].LoadSet ) )
					setComboCol.Items.Add( curves[e.RowIndex].LoadSet );
			}
		}
		
		void ViewGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if ( DesignMode || busy )
				return;

			// Text typed into a type cell that is not in the list is added and written back, so
			// free-text types are kept.
			if ( typeComboCol != null && e.ColumnIndex == typeComboCol.Index )
			{
				object formattedValue = e.FormattedValue;
				
				if ( !typeComboCol.Items.Contains( formattedValue ) )
				{
					typeComboCol.Items.Add( formattedValue );
					this.CurrentCell.Value = formattedValue;
				}
			}
		}
		
		void ViewGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if ( DesignMode )
				return;

			if ( loadCheckCol != null && e.RowIndex >= 0 && e.ColumnIndex == loadCheckCol.Index )
			{
				// EditedFormattedValue holds the new check state before it is committed, so Load
				// is updated on the click itself.
				curves[e.RowIndex].Load = (bool)this.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
			}
		}
		
		void ViewGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if ( DesignMode )
				return;

			if ( curves != null )
			{
				if ( typeComboCol != null && this.CurrentCell.ColumnIndex == typeComboCol.Index )
				{
					// comboc combo is editing event
					ComboBox combo = e.Control as ComboBox;
					if ( combo != null )
					{
						// DropDown style lets the user type a new type, which CellValidating then
						// adds to the list.
						combo.DropDownStyle = ComboBoxStyle.DropDown;
					}
					return;
				}
			}
		}

		void configureChannelCols()
		{
			if ( DesignMode )
				return;

			if ( channelCols == null )
			{
				List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
				
				// read only cells
				DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Name";
				col.DataPropertyName = "Name";
				col.CellTemplate.Style.BackColor = Color.GhostWhite;
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				col.ReadOnly = true;
				// Programmatic columns are sorted in OnColumnHeaderMouseClick, and NotSortable
				// ones ignore header clicks.
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 64;
				cols.Add(col);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Step";
				col.DataPropertyName = "Spacing";
				col.CellTemplate.Style.BackColor = Color.GhostWhite;
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.DefaultCellStyle.Format = "G6";
				col.Width = 36;
				cols.Add(col);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Data Type";
				col.DataPropertyName = "DataType";
				col.CellTemplate.Style.BackColor = Color.GhostWhite;
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 50;
				cols.Add(col);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Vals";
				col.DataPropertyName = "Vals";
				col.CellTemplate.Style.BackColor = Color.GhostWhite;
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 35;
				cols.Add(col);

				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Import Name";
				col.DataPropertyName = "IPName";
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				col.ReadOnly = false;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 73;
				cols.Add(col);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Description";
				col.DataPropertyName = "Description";
				col.ReadOnly = false;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 104;
				cols.Add(col);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Units";
				col.DataPropertyName = "Units";
				col.ReadOnly = false;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 60;
				cols.Add(col);
				
				// read write cells
				typeComboCol = new DataGridViewComboBoxColumn();
				foreach ( string curve in curveTypes )
					typeComboCol.Items.Add( curve );
				// Shows combo cells as plain text until edited.
				typeComboCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
				typeComboCol.Sorted = true;
				typeComboCol.AutoComplete = true;
				typeComboCol.HeaderText = "Curve Type";
				typeComboCol.DataPropertyName = "Type";
				typeComboCol.ReadOnly = false;
				typeComboCol.SortMode = DataGridViewColumnSortMode.Programmatic;
				typeComboCol.Width = 60;
				cols.Add(typeComboCol);

				setComboCol = new DataGridViewComboBoxColumn();
				setComboCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
				setComboCol.Sorted = true;
				setComboCol.AutoComplete = true;
				setComboCol.HeaderText = "Load Set";
				setComboCol.DataPropertyName = "LoadSet";
				setComboCol.ReadOnly = false;
				setComboCol.SortMode = DataGridViewColumnSortMode.Programmatic;
				setComboCol.Width = 77;
				cols.Add(setComboCol);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Top Depth";
				col.DataPropertyName = "TopDepth";
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				col.Width = 72;
				cols.Add(col);
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Bottom Depth";
				col.DataPropertyName = "BottomDepth";
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				col.Width = 79;
				cols.Add(col);
				
				DataGridViewCheckBoxColumn bcol = new DataGridViewCheckBoxColumn();
				bcol.HeaderText = "Fill Gaps";
				bcol.DataPropertyName = "FillGaps";
				bcol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				bcol.ReadOnly = false;
				bcol.SortMode = DataGridViewColumnSortMode.NotSortable;
				cols.Add(bcol);
				
				bcol = new DataGridViewCheckBoxColumn();
				bcol.HeaderText = "Load";
				bcol.DataPropertyName = "Load";
				bcol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				bcol.ReadOnly = false;
				bcol.SortMode = DataGridViewColumnSortMode.NotSortable;
				cols.Add(bcol);
				// Kept so CellContentClick can find the Load column and so callers can reach it.
				loadCheckCol = bcol;
				
				col = new DataGridViewTextBoxColumn();
				col.HeaderText = "Tools found";
				col.DataPropertyName = "ImageTool";
				col.ReadOnly = true;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Width = 104;
				cols.Add(col);
				
				channelCols = new DataGridViewColumn[cols.Count];
				int columnIndex = 0;
				foreach ( DataGridViewColumn viewcol in cols )
				{
					channelCols[columnIndex] = viewcol;
					columnIndex++;
				}
			}
			
			// Adds the cached columns each time the grid goes from no list to a list.
			this.Columns.AddRange( channelCols );
		}
		
		void clearSortDirections()
		{
			if ( DesignMode )
				return;

			foreach ( DataGridViewColumn col in Columns )
				col.HeaderCell.SortGlyphDirection = SortOrder.None;
		}
		
		/// <summary>
		/// Header clicks cycle None to Ascending, Ascending to Descending and Descending back to
		/// Ascending. The header text is the sort key passed to SortCurves, so renaming a header
		/// changes the key. curves must be non-null here.
		/// </summary>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			if ( !DesignMode && curves.Count > 0 )
			{
				if ( Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic )
				{
					DataGridViewColumnHeaderCell head = Columns[e.ColumnIndex].HeaderCell;
					if ( head.SortGlyphDirection == SortOrder.None )
					{
						clearSortDirections();
						head.SortGlyphDirection = SortOrder.Ascending;
						LogicalFileData.SortCurves( Columns[e.ColumnIndex].HeaderText, true, curves );
					}
					else if ( head.SortGlyphDirection == SortOrder.Ascending )
					{
						clearSortDirections();
						head.SortGlyphDirection = SortOrder.Descending;
						LogicalFileData.SortCurves( Columns[e.ColumnIndex].HeaderText, false, curves );
					}
					else
					{
						clearSortDirections();
						head.SortGlyphDirection = SortOrder.Ascending;
						LogicalFileData.SortCurves( Columns[e.ColumnIndex].HeaderText, true, curves );
					}
					
					this.Invalidate();
					this.DataSource = curves;
				}
			}
			
			base.OnColumnHeaderMouseClick (e);
		}
		
		public void UpdateCurveSets()
		{
			fixupSetCombo(false);
		}
		
		/// <summary>
		/// Reloads the combo from curveTypes. CurveTypeOptionsFile only changes the list, so this
		/// call is needed after it.
		/// </summary>
		public void UpdateCurveTypes()
		{
			if ( DesignMode )
				return;

			if ( typeComboCol != null )
			{
				typeComboCol.Items.Clear();
				foreach ( string curve in curveTypes )
					typeComboCol.Items.Add( curve );
			}
		}
		
		[Browsable(false)]
		public List<CurveData> Curves
		{
			get { return curves; }
			set
			{
				// A list replacing a list keeps the existing columns, and only null transitions
				// add or remove them.
				if ( curves != value )
				{
					if ( curves == null && value != null )
						configureChannelCols();
					else if ( curves != null && value == null )
						this.Columns.Clear();
					
					curves = value;
					if ( curves != null )
						fixupSetCombo(true);
					
					// Binding with busy set makes the data-error and validation handlers do
					// nothing during the bind.
					busy = true;
					try
					{
						this.DataSource = curves;
					}
					finally
					{
						busy = false;
					}
				}
			}
		}
		
		[Browsable(false)]
		public string CurveTypeOptionsFile
		{
			get { return curveTypeOptionsFile; }
			set
			{
				if ( value != curveTypeOptionsFile )
				{
					curveTypeOptionsFile = value;
					// A missing file leaves the current list as it is. Lines are trimmed, blank or
					// "$"-prefixed lines are skipped and duplicates are dropped. Example: " GR ",
					// "$note", "GR" and "" give just "GR".
					if ( File.Exists( curveTypeOptionsFile ) )
					{
						curveTypes.Clear();
						
						StreamReader reader = new StreamReader( curveTypeOptionsFile );
						try
						{
							string line = "";
							while ( (line=reader.ReadLine()) != null )
							{
								line = line.Trim();
								if ( line.StartsWith("$") || line == "" )
									continue;

								if ( !curveTypes.Contains( line ) )
									curveTypes.Add( line );
							}
						}
						finally
						{
							reader.Dispose();
							reader = null;
						}
					}
				}
			}
		}
		
		[Browsable(false)]
		public List<string> LoadSets
		{
			// Returns a copy of the set combo's current items as strings, or an empty list before
			// columns exist.
			get
			{
				List<string> list = new List<string>();
				if ( setComboCol != null )
				{
					foreach ( object s in setComboCol.Items )
					{
						list.Add( s.ToString() );
					}
				}
				return list;
			}
		}
		
		[Browsable(false)]
		public List<string> CurveTypes
		{
			get { return curveTypes; }
		}
		
		[Browsable(false)]
		public IWell Well
		{
			get { return well; }
			set
			{
				if ( well != value )
				{
					well = value;
					
					fixupSetCombo(true);
				}
			}
		}
		
		[Browsable(false)]
		public bool Busy
		{
			get { return busy; }
			// Lets callers mute the data-error and validation handlers around their own changes.
			set { busy = value; }
		}
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
