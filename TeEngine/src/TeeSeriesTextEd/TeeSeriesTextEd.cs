/*
 * Edits a text-file data source for a chart series. TSeriesTextField records one mapping from a
 * named value list to a column number. TSeriesTextEditor is the form that reads a
 * TSeriesTextSource into its controls and writes them back. FormShow uses Tag to decide which
 * source and series to edit, creating a source when the series has none, and then fills the
 * separator, header lines, file, web or manual text, and the field grid. SetOptions is the one
 * path from the controls back to the source; Button1, ButtonLoad and BApply use it, and the last
 * two then open the source to load data.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
namespace TeeSeriesTextEd
{
	public class TSeriesTextField  :  Borland.Vcl.TCollectionItem
	{
		/// <summary>
		/// Starts at 0; any value assigned through FieldIndex must be above zero.
		/// </summary>
		internal int FFieldIndex = 0;
		internal string FFieldName = null;
		internal TSeriesTextGetValue FOnGetValue = null;
		protected internal object Data = null;
		/// <summary>
		/// Accepts only positive column numbers. Assigning 3 stores 3, while 0 or -1 throws with
		/// the TeeMsg_SeriesTextFieldZero message and keeps the old value.
		/// </summary>
		internal void SetFieldIndex( int Value )
		{
			if ( Value > 0 )
			{
				FFieldIndex = Value;
			}
			else
			{
				throw new System.Exception( TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero );
			}
		}
		[System.ComponentModel.Browsable( true )]
		public int FieldIndex
		{
			get
			{
				int result = FFieldIndex;
				return result;
			}
			set
			{
				SetFieldIndex( value );
			}
		}
		[System.ComponentModel.Browsable( true )]
		public string FieldName
		{
			get
			{
				string result = FFieldName;
				return result;
			}
			set
			{
				FFieldName = value;
			}
		}
		/// <summary>
		/// These accessors and the event accessors are marked Synchronized, so each locks on the
		/// instance while it reads or writes FOnGetValue.
		/// </summary>
		[MethodImpl( MethodImplOptions.Synchronized )]
		public TSeriesTextGetValue get_OnGetValue(  )
		{
			TSeriesTextGetValue result = FOnGetValue;
			return result;
		}
		[MethodImpl( MethodImplOptions.Synchronized )]
		public void set_OnGetValue( TSeriesTextGetValue Value )
		{
			FOnGetValue = Value;
		}
		/// <summary>
		/// Holds only one handler. Adding replaces any earlier handler, and removing clears the
		/// field only when the given handler is the stored one, so removing a different handler
		/// does nothing.
		/// </summary>
		public event TSeriesTextGetValue OnGetValue
		{
			[MethodImpl( MethodImplOptions.Synchronized )]
			add
			{
				set_OnGetValue( value );
			}
			[MethodImpl( MethodImplOptions.Synchronized )]
			remove
			{
				if ( FOnGetValue == value )
				{
					set_OnGetValue( null );
				}
			}
		}
		public TSeriesTextField( Borland.Vcl.TCollection Collection ) : base( Collection )
		{
		}
	}
	public partial class TSeriesTextEditor  :  TeeSourceEdit.TBaseSourceEditor
	{
		/// <summary>
		/// Bit tested against the source's component state in FormDestroy; the source is freed only
		/// while this bit is clear.
		/// </summary>
		private const int CsDesigningFlag = 16;
		public Borland.Vcl.TOpenDialog OpenDialog1 = null;
		public Borland.Vcl.TButton Button1 = null;
		public Borland.Vcl.TButton Button2 = null;
		public Borland.Vcl.TPageControl PageControl1 = null;
		public Borland.Vcl.TTabSheet TabSheet1 = null;
		public Borland.Vcl.TLabel Label1 = null;
		public Borland.Vcl.TLabel Label2 = null;
		public Borland.Vcl.TLabel Label3 = null;
		public Borland.Vcl.TEdit Edit1 = null;
		public Borland.Vcl.TUpDown UpDown1 = null;
		public Borland.Vcl.TStringGrid StringGrid1 = null;
		public TeCanvas.TComboFlat CBSeries = null;
		public TeCanvas.TComboFlat CBSep = null;
		public Borland.Vcl.TTabSheet TabSheet2 = null;
		public Borland.Vcl.TSpeedButton BBrowse = null;
		public Borland.Vcl.TRadioButton RBFile = null;
		public Borland.Vcl.TEdit EFile = null;
		public Borland.Vcl.TRadioButton RBWeb = null;
		public Borland.Vcl.TEdit EWeb = null;
		public Borland.Vcl.TButton ButtonLoad = null;
		public Borland.Vcl.TPanel PanBot = null;
		public Borland.Vcl.TTabSheet TabSheet3 = null;
		public Borland.Vcl.TMemo MemoText = null;
		public Borland.Vcl.TRadioButton RBManual = null;
		/// <summary>
		/// True only when FormShow created the source with the series' owner as its owner;
		/// FormDestroy uses it to decide whether to free the source.
		/// </summary>
		internal bool InternalSource = false;
		
		// Events support
		public void FormShow( object Sender )
		{
			base.FormShow( Sender );
			InternalSource = false;
			StringGrid1.set_ColWidths( 1, 50 );
			// A TSeriesTextSource in Tag means the source itself is being edited. Its series is
			// taken from the source and Pan is hidden, which also stops EFileChange from enabling
			// Apply.
			if ( Tag is TeeSeriesTextEd.TSeriesTextSource )
			{
				DataSource = this.Tag as TeeSeriesTextEd.TSeriesTextSource;
				TheSeries = DataSource.Series;
				Pan.Visible = false;
			}
			else if ( ( Tag is TeEngine.TChartSeries ) )
			{
				// Opened for a series that already has a text source: that source is edited in
				// place, and the series combo is hidden because the series is fixed.
				if ( TheSeries.DataSource is TeeSeriesTextEd.TSeriesTextSource )
				{
					DataSource = ( TheSeries.DataSource as TeeSeriesTextEd.TSeriesTextSource );
					HideSeriesCombo(  );
				}
			}
			// A series without a text source gets a new one. When the series has an owner, the
			// source gets that same owner, a unique name based on SeriesTextSource, and
			// InternalSource is set; otherwise the series itself owns the source. TabSheet2 is
			// then made the active page.
			if ( ( DataSource == null ) && ( Tag is TeEngine.TChartSeries ) )
			{
				if ( ( Borland.Vcl.TComponentHelper.get_Owner( TheSeries ) != null ) )
				{
					DataSource = new TeeSeriesTextEd.TSeriesTextSource( Borland.Vcl.TComponentHelper.get_Owner( TheSeries ) );
					InternalSource = true;
					DataSource.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName( Borland.Vcl.TComponentHelper.get_Owner( DataSource ), "SeriesTextSource" );
				}
				else
				{
					DataSource = new TeeSeriesTextEd.TSeriesTextSource( TheSeries );
				}
				HideSeriesCombo(  );
				PageControl1.ActivePage = TabSheet2;
			}
			if ( DataSource != null )
			{
				TSeriesTextSource textSource = DataSource;
				UpDown1.Position = ( short )( textSource.HeaderLines );
				// Maps the three known separators to combo indices 0, 1 and 2, the same order
				// SetOptions reads back. Any other separator, such as ';', leaves no item selected
				// and shows the separator text itself.
				if ( textSource.FieldSeparator == "," )
				{
					CBSep.ItemIndex = 0;
				}
				else if ( textSource.FieldSeparator == " " )
				{
					CBSep.ItemIndex = 1;
				}
				else if ( textSource.FieldSeparator == "\t" )
				{
					CBSep.ItemIndex = 2;
				}
				else
				{
					CBSep.ItemIndex = - 1;
					CBSep.Text = textSource.FieldSeparator;
				}
				// The series list is built only when the source has an owner. With the combo
				// visible, every TChartSeries among the owner's components is listed; with it
				// hidden, only TheSeries is.
				if ( Borland.Vcl.TComponentHelper.get_Owner( textSource ) != null )
				{
					if ( CBSeries.Visible )
					{
						System.ComponentModel.Component comp = Borland.Vcl.TComponentHelper.get_Owner( textSource );
						// Counted loop from 0 to ComponentCount-1; with no components _stop is -1
						// and the body never runs.
						int _step = 1;
						int i = 0;
						int _stop = Borland.Vcl.TComponentHelper.get_ComponentCount( comp ) - 1;
						if ( i <= _stop )
						{
							int _stop2 = _stop + _step;
							do
							{
								if ( ( Borland.Vcl.TComponentHelper.get_Components( comp, i ) is TeEngine.TChartSeries ) )
								{
									TeEngine.TChartSeries series = ( Borland.Vcl.TComponentHelper.get_Components( comp, i ) as TeEngine.TChartSeries );
									CBSeries.Items.AddObject( TeEngine.Units.TeEngine.SeriesTitleOrName( series ), series );
								}
								i += _step;
							}
							while ( i != _stop2 );
						}
					}
					else
					{
						CBSeries.Items.AddObject( TeEngine.Units.TeEngine.SeriesTitleOrName( TheSeries ), TheSeries );
					}
					// Selects the source's series when the user may choose one, otherwise the
					// fixed series; when nothing matches, IndexOfObject gives -1.
					TeCanvas.TComboFlat combo = CBSeries;
					if ( combo.Visible )
					{
						combo.ItemIndex = combo.Items.IndexOfObject( textSource.Series );
					}
					else
					{
						combo.ItemIndex = combo.Items.IndexOfObject( TheSeries );
					}
					// A found series fills the grid through CBSeriesChange; without one, the grid
					// and the Load button are disabled.
					if ( CBSeries.ItemIndex != - 1 )
					{
						CBSeriesChange( this );
					}
					else
					{
						StringGrid1.Enabled = false;
						ButtonLoad.Enabled = false;
					}
				}
				if ( string.IsNullOrEmpty( textSource.FileName ) )
				{
					RBManual.Checked = true;
				}
				else if ( Borland.Vcl.Units.SysUtils.UpperCase( textSource.FileName ).StartsWith( "HTTP://", StringComparison.Ordinal ) )
				{
					EWeb.Text = textSource.FileName;
					RBWeb.Checked = true;
					RBFileClick( RBWeb );
				}
				else
				{
					EFile.Text = textSource.FileName;
					RBFile.Checked = true;
					RBFileClick( RBFile );
				}
				MemoText.Lines.Assign( textSource.Text );
				// Apply starts enabled only when the series exists and does not yet use this
				// source, as when the source was just created above.
				BApply.Enabled = ( TheSeries != null ) && ! object.Equals( TheSeries.DataSource, DataSource );
			}
			// The bottom panel is shown only when the form is not placed inside a parent control.
			PanBot.Visible = ! ( Parent != null );
		}
		public void CBSeriesChange( object Sender )
		{
			// In StringGrid1, row 0 holds the headers, row 1 the text label, and each value list
			// gets one row from row 2 on, so a series with X and Y lists gets 2 + 2 = 4 rows.
			// Column 1 shows each row's mapped column from the source's fields, or stays empty
			// when that name has no field.
			if ( CBSeries.ItemIndex != - 1 )
			{
				StringGrid1.Enabled = true;
				ButtonLoad.Enabled = true;
				int i = 0;
				TeEngine.TChartSeries ser = SelectedSeries(  );
				if ( ser != null )
				{
					StringGrid1.RowCount = 2 + ser.ValuesList.Count;
					StringGrid1.set_Cells( 1, 0, TeeProCo.Units.TeeProCo.TeeMsg_Column );
					StringGrid1.set_Cells( 0, 1, TeeConst.Units.TeeConst.TeeMsg_Text );
					StringGrid1.set_Cells( 1, 1, GetFieldIndex( this, TeeConst.Units.TeeConst.TeeMsg_Text ) );
					int _step = 1;
					int _stop = ser.ValuesList.Count - 1;
					if ( i <= _stop )
					{
						int _stop2 = _stop + _step;
						do
						{
							StringGrid1.set_Cells( 0, 2 + i, ser.ValuesList[i].Name );
							StringGrid1.set_Cells( 1, 2 + i, GetFieldIndex( this, ser.ValuesList[i].Name ) );
							i += _step;
						}
						while ( i != _stop2 );
					}
				}
			}
		}
		public void Button1Click( object Sender )
		{
			SetOptions(  );
		}
		public void ButtonLoadClick( object Sender )
		{
			// The hourglass is restored in the finally block even if SetOptions, Close or Open
			// throws. Close comes before Open so the source reloads with the options just written.
			Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
			try
			{
				SetOptions(  );
				DataSource.Close(  );
				DataSource.Open(  );
			}
			finally
			{
				Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
			}
		}
		public void RBFileClick( object Sender )
		{
			// Keeps the radio buttons and edit boxes consistent: the file edit and browse button
			// follow RBFile, and the web edit is enabled whenever the file edit is not. It ends by
			// calling EFileChange so the change can enable Apply.
			EFile.Enabled = RBFile.Checked;
			// Clicking the manual option leaves it checked and leaves the web option as
			// RBManualClick set it, instead of flipping it against the file option.
			if ( ! object.Equals( Sender, RBManual ) )
			{
				RBManual.Checked = false;
				RBWeb.Checked = ! ( RBFile.Checked );
			}
			EWeb.Enabled = ! ( EFile.Enabled );
			BBrowse.Enabled = EFile.Enabled;
			EFileChange( Sender );
		}
		public void SpeedButton1Click( object Sender )
		{
			if ( OpenDialog1.Execute(  ) )
			{
				EFile.Text = OpenDialog1.FileName;
			}
		}
		public void FormCreate( object Sender )
		{
			base.FormCreate( Sender );
			this.Align = TAlign.alClient;
			this.BorderStyle = TFormBorderStyle.bsDialog;
			LLabel.Visible = false;
			CBSources.Visible = false;
			BBrowse.Flat = true;
		}
		public void BApplyClick( object Sender )
		{
			// SetOptions runs before Open so the source loads with the values now in the controls;
			// Apply stays disabled until a later edit enables it again.
			CheckReplaceSource( DataSource );
			SetOptions(  );
			BApply.Enabled = false;
			DataSource.Open(  );
		}
		public void EFileChange( object Sender )
		{
			// Edits enable Apply only while Pan is visible. FormShow hides Pan when Tag held the
			// source itself, so in that mode these edits leave Apply unchanged.
			if ( Pan.Visible )
			{
				BApply.Enabled = true;
			}
		}
		/// <summary>
		/// Edits to the web address, separator, header count and grid all go through EFileChange,
		/// so they share its Pan check.
		/// </summary>
		public void EWebChange( object Sender )
		{
			EFileChange( Sender );
		}
		public void CBSepChange( object Sender )
		{
			EFileChange( Sender );
		}
		public void Edit1Change( object Sender )
		{
			EFileChange( Sender );
		}
		public void StringGrid1SetEditText( object Sender, int ACol, int ARow, string Value )
		{
			EFileChange( Sender );
		}
		public void FormDestroy( object Sender )
		{
			// Frees the source only when this form created it with the series' owner, the tested
			// state bit is clear and the source has no series. A source that has a series stays
			// alive.
			if ( ( DataSource != null ) && ( InternalSource ) && ( ( ( int )Borland.Vcl.TComponentHelper.get_ComponentState( DataSource ) & CsDesigningFlag ) == 0 ) && ( DataSource.Series == null ) )
			{
				DataSource.Free(  );
			}
		}
		public void MemoTextChange( object Sender )
		{
			// Unlike EFileChange, memo edits enable Apply whether or not Pan is visible.
			BApply.Enabled = true;
		}
		public void RBManualClick( object Sender )
		{
			// Both other options are cleared before RBFileClick runs. With RBFile unchecked, the
			// file edit and browse button are disabled and the web edit is enabled.
			RBFile.Checked = false;
			RBWeb.Checked = false;
			RBFileClick( Sender );
		}
		internal void HideSeriesCombo(  )
		{
			// Used when the series is fixed: the combo and its label are hidden and PageControl1
			// fills the client area.
			CBSeries.Visible = false;
			Label3.Visible = false;
			PageControl1.Align = TAlign.alClient;
		}
		internal TeEngine.TChartSeries SelectedSeries(  )
		{
			// Returns the object stored with the selected combo item, or null when that object is
			// not a TChartSeries.
			TeEngine.TChartSeries result = ( CBSeries.SelectedObject(  ) as TeEngine.TChartSeries );
			return result;
		}
		internal void SetOptions(  )
		{
			// Manual mode clears FileName and copies the memo lines; web and file modes set
			// FileName from their edit box and leave Text alone.
			TSeriesTextSource textSource = DataSource;
			if ( RBManual.Checked )
			{
				textSource.FileName = "";
				textSource.Text = MemoText.Lines;
			}
			else if ( RBWeb.Checked )
			{
				textSource.FileName = EWeb.Text;
			}
			else
			{
				textSource.FileName = EFile.Text;
			}
			textSource.HeaderLines = ( int )( UpDown1.Position );
			// Indices 0, 1 and 2 give comma, space and tab, matching FormShow; with no item
			// selected, the typed text becomes the separator.
			switch ( CBSep.ItemIndex )
			{
				case 0: textSource.FieldSeparator = ","; break;
				case 1: textSource.FieldSeparator = " "; break;
				case 2: textSource.FieldSeparator = "\t"; break;
				default: 
				{
					textSource.FieldSeparator = CBSep.Text;
					break;
				}
			}
			// Fields are cleared first so applying twice adds no duplicates. They are rebuilt only
			// when a series is selected; otherwise the source keeps its series and ends up with no
			// fields.
			textSource.Fields.Clear(  );
			if ( CBSeries.ItemIndex != - 1 )
			{
				textSource.Series = SelectedSeries(  );
				int _step = 1;
				// Starts at row 1 to skip the header row, so the text row and every value-list row
				// are read. Rows with an empty column cell are skipped, and a cell holding a
				// non-integer makes StrToInt raise.
				int i = 1;
				int _stop = StringGrid1.RowCount - 1;
				if ( ( i <= _stop ) )
				{
					int _stop2 = _stop + _step;
					do
					{
						if ( ! string.IsNullOrEmpty( StringGrid1.get_Cells( 1, i ) ) )
						{
							textSource.AddField( StringGrid1.get_Cells( 0, i ), Borland.Vcl.Units.SysUtils.StrToInt( StringGrid1.get_Cells( 1, i ) ) );
						}
						i += _step;
					}
					while ( i != _stop2 );
				}
			}
		}
		private static string GetFieldIndex( TSeriesTextEditor Self, string AName )
		{
			// Names are matched ignoring letter case and the first matching field wins. The result
			// is that field's column number as text, or empty when no field matches, which leaves
			// the grid cell blank.
			string result = "";
			TSeriesTextSource textSource = Self.DataSource;
			for ( int i = 0; i <= textSource.Fields.Count - 1; i++ )
			{
				if ( Borland.Vcl.Units.SysUtils.UpperCase( textSource.Fields[i].FieldName ) == Borland.Vcl.Units.SysUtils.UpperCase( AName ) )
				{
					result = Borland.Vcl.Units.SysUtils.IntToStr( textSource.Fields[i].FieldIndex );
					break;
				}
			}
			return result;
		}
		public TSeriesTextEditor( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
		}
		[Borland.Delphi.TIdentifier( "CreateNew" )]
		public TSeriesTextEditor( System.ComponentModel.Component AOwner, [Optional, DefaultParameterValue( 0 )] int Dummy, [Optional, DefaultParameterValue( default( TCustomForm.CreateOptions ) )] TCustomForm.CreateOptions Options ) : base( AOwner, Dummy, Options )
		{
		}
	}
}
