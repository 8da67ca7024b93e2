/*
 * Edits an XML data source for a chart series. Two class helpers expose XmlNodeList.Count and
 * XmlNode.Value under Delphi-style names. In TXMLSourceEditor, FormShow reuses the series'
 * TTeeXMLSource or creates one, copies its settings into the controls and lists the series nodes
 * found in the XML. BApplyClick writes the controls back and reopens the source. FillXMLSeries
 * fills the series combo from a temporary source built from the file name or memo, and editing the
 * file name empties that combo so the next drop-down refills it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeXML
{
	[ComVisible( false ), CLSCompliant( false ), Borland.Delphi.TClassHelper( typeof( System.Xml.XmlNodeList ) )]
	internal class XmlNodeListHelper  :  Borland.Delphi.TClassHelperBase
	{
		public static int Length( System.Xml.XmlNodeList Self )
		{
			int result = Self.Count;
			return result;
		}
		/// <summary>
		/// Counts the nodes of the wrapped list through Length.
		/// </summary>
		internal int GetNodeCount(  )
		{
			int result = Length( FInstance as System.Xml.XmlNodeList );
			return result;
		}
	}
	[ComVisible( false ), CLSCompliant( false ), Borland.Delphi.TClassHelper( typeof( System.Xml.XmlNode ) )]
	internal class XmlNodeHelper  :  Borland.Delphi.TClassHelperBase
	{
		public static string NodeValue( System.Xml.XmlNode Self )
		{
			string result = Self.Value;
			return result;
		}
		/// <summary>
		/// Reads the value of the wrapped node through NodeValue.
		/// </summary>
		internal string ReadNodeValue(  )
		{
			string result = NodeValue( FInstance as System.Xml.XmlNode );
			return result;
		}
	}
	public partial class TXMLSourceEditor  :  TeeSourceEdit.TBaseSourceEditor
	{
		public Borland.Vcl.TOpenDialog OpenDialog1 = null;
		public Borland.Vcl.TPageControl PageControl1 = null;
		public Borland.Vcl.TTabSheet TabSheet1 = null;
		public Borland.Vcl.TTabSheet TabSheet2 = null;
		public Borland.Vcl.TLabel Label2 = null;
		public Borland.Vcl.TLabel Label3 = null;
		public Borland.Vcl.TLabel Label4 = null;
		public TeCanvas.TComboFlat CBSeries = null;
		public Borland.Vcl.TEdit ESource = null;
		public Borland.Vcl.TCheckBox CBActive = null;
		public TeCanvas.TComboFlat CBLoadMode = null;
		public Borland.Vcl.TLabel Label1 = null;
		public Borland.Vcl.TSpeedButton SpeedButton1 = null;
		public Borland.Vcl.TEdit EFile = null;
		public Borland.Vcl.TRadioButton RBFile = null;
		public Borland.Vcl.TRadioButton RBManual = null;
		public Borland.Vcl.TMemo Memo1 = null;
		public Borland.Vcl.TButton Button1 = null;
		
		// Events support
		public void SpeedButton1Click( object Sender )
		{
			if ( OpenDialog1.Execute(  ) )
			{
				EFile.Text = OpenDialog1.FileName;
			}
		}
		public void EFileChange( object Sender )
		{
			// Typing a file name switches the radio buttons to file mode and empties CBSeries,
			// whose entries came from the earlier XML; CBSeriesDropDown refills it on the next
			// drop-down.
			EFileEnter( this );
			CBSeries.Clear(  );
			EnableApply(  );
		}
		public void CBSeriesDropDown( object Sender )
		{
			// Lists the series nodes only when the combo is empty, so an existing list is not read
			// again.
			if ( CBSeries.Items.Count == 0 )
			{
				FillXMLSeries(  );
			}
		}
		public void CBSeriesChange( object Sender )
		{
			EnableApply(  );
		}
		public void BApplyClick( object Sender )
		{
			CheckReplaceSource( DataSource );
			// File mode empties the XML lines so the file is the only input; manual mode empties
			// FileName and takes the memo lines.
			if ( RBFile.Checked )
			{
				DataSource.FileName = EFile.Text;
				DataSource.XML.Clear(  );
			}
			else
			{
				DataSource.FileName = "";
				DataSource.XML = Memo1.Lines;
			}
			DataSource.SeriesNode = CBSeries.CurrentItem(  );
			DataSource.ValueSource = ESource.Text;
			BApply.Enabled = false;
			// Index 0 means clear and any other index means append, matching how FormShow sets
			// CBLoadMode.
			if ( CBLoadMode.ItemIndex == 0 )
			{
				DataSource.LoadMode = TeEngine.TSourceLoadMode.lmClear;
			}
			else
			{
				DataSource.LoadMode = TeEngine.TSourceLoadMode.lmAppend;
			}
			// The source is closed first and reopened only when it has a file name or XML lines;
			// with neither, it stays closed.
			DataSource.Close(  );
			if ( ( ! string.IsNullOrEmpty( DataSource.FileName ) ) || ( DataSource.XML.Count > 0 ) )
			{
				DataSource.Open(  );
			}
		}
		public void FormShow( object Sender )
		{
			base.FormShow( Sender );
			LLabel.Visible = false;
			CBSources.Visible = false;
			// Without a series, nothing is loaded into the controls. A series with no XML source
			// gets a new one owned by the series' owner and given a unique name based on
			// TeeXMLSource.
			if ( TheSeries != null )
			{
				if ( TheSeries.DataSource is TTeeXMLSource )
				{
					DataSource = ( TheSeries.DataSource as TTeeXMLSource );
				}
				else
				{
					DataSource = new TTeeXMLSource( Borland.Vcl.TComponentHelper.get_Owner( TheSeries ) );
					DataSource.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName( Borland.Vcl.TComponentHelper.get_Owner( DataSource ), "TeeXMLSource" );
				}
				TTeeXMLSource source = DataSource;
				EFile.Text = source.FileName;
				Memo1.Lines.Assign( source.XML );
				// The series list is filled before SeriesNode is selected so IndexOf can find it;
				// a name missing from the list leaves no selection (-1).
				FillXMLSeries(  );
				if ( ! string.IsNullOrEmpty( source.SeriesNode ) )
				{
					TeCanvas.TComboFlat combo = CBSeries;
					combo.ItemIndex = combo.Items.IndexOf( source.SeriesNode );
				}
				ESource.Text = source.ValueSource;
				CBActive.Checked = source.Active;
				if ( source.LoadMode == TeEngine.TSourceLoadMode.lmClear )
				{
					CBLoadMode.ItemIndex = 0;
				}
				else
				{
					CBLoadMode.ItemIndex = 1;
				}
				// Memo text present means manual mode; otherwise file mode is selected.
				if ( Memo1.Lines.Count > 0 )
				{
					RBManual.Checked = true;
				}
				else
				{
					RBFile.Checked = true;
				}
				// Apply starts enabled only when this source is not yet the series' source, as for
				// one just created.
				BApply.Enabled = ! object.Equals( DataSource, TheSeries.DataSource );
			}
		}
		public void FormDestroy( object Sender )
		{
			// Any source without a series is freed here, including one created in FormShow and
			// never applied.
			if ( ( DataSource != null ) && ( DataSource.Series == null ) )
			{
				DataSource.Free(  );
			}
		}
		public void ESourceChange( object Sender )
		{
			EnableApply(  );
		}
		public void CBActiveClick( object Sender )
		{
			// Active takes effect at once, without Apply, and only once a source exists.
			if ( DataSource != null )
			{
				DataSource.Active = CBActive.Checked;
			}
		}
		public void FormCreate( object Sender )
		{
			base.FormCreate( Sender );
			// The filter uses the dialog's description|pattern form, so only .xml files are
			// offered.
			OpenDialog1.Filter = TeeProCo.Units.TeeProCo.TeeMsg_XMLFile + "|*.xml";
			SpeedButton1.HelpContext = 1865;
		}
		public void CBLoadModeChange( object Sender )
		{
			EnableApply(  );
		}
		public void RBManualClick( object Sender )
		{
			RBFile.Checked = false;
			Memo1.SetFocus(  );
		}
		public void RBFileClick( object Sender )
		{
			RBManual.Checked = false;
			EFile.SetFocus(  );
		}
		public void Button1Click( object Sender )
		{
			// After a confirmed edit of the memo lines in the strings editor, Apply is enabled and
			// the form switches to manual mode.
			if ( TeeStringsEditor.Units.TeeStringsEditor.TeeEditStrings( this, Memo1.Lines, false ) )
			{
				EnableApply(  );
				Memo1Enter( this );
				Memo1.SetFocus(  );
			}
		}
		public void Memo1Change( object Sender )
		{
			EnableApply(  );
		}
		public void Memo1Enter( object Sender )
		{
			// Entering the memo selects manual mode and entering the file edit selects file mode,
			// so the radio buttons follow where the user types.
			RBFile.Checked = false;
			RBManual.Checked = true;
		}
		public void EFileEnter( object Sender )
		{
			RBFile.Checked = true;
			RBManual.Checked = false;
		}
		internal void EnableApply(  )
		{
			BApply.Enabled = true;
		}
		internal void FillXMLSeries(  )
		{
			Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
			try
			{
				// The file name or memo in the controls comes first: a temporary source with no
				// owner reads them and is freed in finally even if FillSeries throws. Only when
				// both are empty are the nodes read from DataSource's own XML lines.
				if ( ( ! string.IsNullOrEmpty( EFile.Text ) ) || ( Memo1.Lines.Count > 0 ) )
				{
					TTeeXMLSource source = new TTeeXMLSource( null );
					try
					{
						source.FileName = EFile.Text;
						source.XML = Memo1.Lines;
						source.FillSeries( CBSeries.Items );
					}
					finally
					{
						source.Free(  );
					}
				}
				else if ( ( DataSource != null ) && ( DataSource.XML.Count > 0 ) )
				{
					DataSource.FillSeries( CBSeries.Items );
				}
			}
			finally
			{
				Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
			}
		}
		public TXMLSourceEditor( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
		}
		[Borland.Delphi.TIdentifier( "CreateNew" )]
		public TXMLSourceEditor( System.ComponentModel.Component AOwner, [Optional, DefaultParameterValue( 0 )] int Dummy, [Optional, DefaultParameterValue( default( TCustomForm.CreateOptions ) )] TCustomForm.CreateOptions Options ) : base( AOwner, Dummy, Options )
		{
		}
	}
}
