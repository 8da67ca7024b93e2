/*
 * Shows a chart panel's print preview with printer, orientation, margin, resolution and
 * proportional controls, and exports a panel to a file, stream or the clipboard through pluggable
 * formats, one of which renders a bitmap. FormShow copies the panel's print settings into the
 * controls. Edits then flow through ChangeMargin back into PrintMargins, while
 * TeePreviewPanel1ChangeMargins pushes margins the other way. The ChangingMargins and ChangingProp
 * flags keep those two directions from undoing each other. On the export side, SaveToFile and
 * CopyToClipboard require Panel, call Options(true) and CheckSize, then hand off to the subclass;
 * the bitmap format draws the panel, applies FFilters, and its options form previews the result.
 */
using System;
using Borland.Vcl;
using TeeProcs;
using TeCanvas;
using TeePreviewPanel;
using TeeNavigator;

namespace TeePrevi
{
	[Borland.Delphi.TUnitName("TeePrevi")]
	public partial class TChartPreview : Borland.Vcl.TForm
	{
	
		public TPanel Panel1;
		public TComboFlat CBPrinters;
		public TLabel Label1;
		public TPanel Panel2;
		public TRadioGroup Orientation;
		public TGroupBox GBMargins;
		public TEdit SETopMa;
		public TEdit SELeftMa;
		public TEdit SEBotMa;
		public TEdit SERightMa;
		public TGroupBox ChangeDetailGroup;
		public TLabel Label2;
		public TLabel Label3;
		public TUpDown UDLeftMa;
		public TUpDown UDTopMa;
		public TUpDown UDRightMa;
		public TUpDown UDBotMa;
		public TTeePreviewPanel TeePreviewPanel1;
		public TTrackBar Resolution;
		public TPanel PanelMargins;
		public TButton BReset;
		public TCheckBox ShowMargins;
		public TPanel PanelOptions;
		public TCheckBox CBProp;
		public TCheckBox CBBitmap;
		public TPanel PanelClose;
		public TButton BClose;
		public TPanel Panel3;
		public TButton BSetupPrinter;
		public TButton BPrint;
		
		/// <summary>
		/// True while TeePreviewPanel1ChangeMargins writes positions into the up-downs, so
		/// ChangeMargin treats that as a sync and does not read margins or clear CBProp; it also
		/// starts true from FormCreate.
		/// </summary>
		internal bool ChangingMargins;
		/// <summary>
		/// Set only around the programmatic uncheck in TeePreviewPanel1ChangeMargins so CBPropClick
		/// ignores that change.
		/// </summary>
		internal bool ChangingProp;
		/// <summary>
		/// Margins captured when the form is shown; BResetClick restores them and ChangeMargin
		/// compares against them to enable Reset.
		/// </summary>
		internal Borland.Vcl.TRect OldMargins;
		/// <summary>
		/// Exists only when PageNavigatorClass is set; freed in FormDestroy.
		/// </summary>
		internal TCustomTeeNavigator PageNavigator1;
		public Borland.Vcl.TPrinterSetupDialog PrinterSetupDialog1;
		
		
		public void FormShow(System.Object Sender)
		{
			
			if (PageNavigatorClass != null) 
			{
				PageNavigator1 = PageNavigatorClass.CreateInstance(this) as TCustomTeeNavigator;
				PageNavigator1.Parent = Panel2;
				PageNavigator1.Align = Borland.Vcl.TAlign.alBottom;
				PageNavigator1.HelpContext = 1488;
				PageNavigator1.set_OnButtonClicked(Navigator1ButtonClicked);
			}
			
			Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
			
			// Tag carries the panel to preview; if it is not a TCustomTeePanel the cast gives null
			// and the else branch further down disables the print controls.
			if (Tag != null) 
			{
				TeePreviewPanel1.Panel = Tag as TCustomTeePanel;
			}
			
			CBPrinters.Items = Borland.Vcl.Units.Printers.Printer().Printers;
			// With no printers, printing, setup and orientation are disabled and the printer's
			// orientation is never read.
			if ( Borland.Vcl.Units.Printers.Printer().Printers.Count > 0 )
			{
				CBPrinters.ItemIndex = Borland.Vcl.Units.Printers.Printer().PrinterIndex;
				// Landscape is forced on the printer first so CheckOrientation then shows it in
				// the radio group.
				if (TeePrevi.Units.TeePrevi.TeeChangePaperOrientation) 
				{
					Borland.Vcl.Units.Printers.Printer().Orientation = Borland.Vcl.TPrinterOrientation.poLandscape;
				}
	
				CheckOrientation();
			}
			else
			{
				TeeProcs.Units.TeeProcs.EnableControls(false, new TControl[]{BPrint, BSetupPrinter, Orientation});
			}
	
			
			TTeePreviewPanel a = TeePreviewPanel1;
			if ( a.Panel != null )
			{
				
				CBProp.Checked = a.Panel.PrintProportional;
				// The track bar is offset by 100 from PrintResolution, and TrackBar1Change
				// subtracts it again: resolution 0 gives position 100, resolution -20 gives 80.
				Resolution.Position = a.Panel.PrintResolution + 100;
				
				// Captured before ResetMargins, which may replace the margins with proportional
				// ones, so Reset returns to the margins the panel had when shown.
				OldMargins = a.Panel.PrintMargins;
				ResetMargins();
				
				if ( PageNavigator1 != null )
				{
					PageNavigator1.Panel = a.Panel;
				}
			
			}
			else
			{
				CBProp.Enabled = false;
				Resolution.Enabled = false;
				GBMargins.Enabled = false;
				BPrint.Enabled = false;
			}
			
			// Reset stays disabled until a margin edit or unchecking proportional enables it.
			BReset.Enabled = false;
			
			CBBitmap.Checked = TeePreviewPanel1.AsBitmap;
			
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}
	
		public void BSetupPrinterClick(System.Object Sender)
		{
		
			// The dialog result is not checked; the printer list, selection and orientation are
			// reread either way.
			PrinterSetupDialog1.Execute();
			
			CBPrinters.Items = Borland.Vcl.Units.Printers.Printer().Printers;
			CBPrinters.ItemIndex = Borland.Vcl.Units.Printers.Printer().PrinterIndex;
			
			CheckOrientation();
			TeePreviewPanel1.Invalidate();
		
		}
	
		public void CBPrintersChange(System.Object Sender)
		{
		
			Borland.Vcl.Units.Printers.Printer().PrinterIndex = CBPrinters.ItemIndex;
			CheckOrientation();
			// Re-applies the radio group's orientation, just read from the newly chosen printer,
			// and recomputes margins.
			OrientationClick(this);
		
		}
	
		public void OrientationClick(System.Object Sender)
		{
		
			// The cast relies on the radio items following TPrinterOrientation order (portrait,
			// landscape); CheckOrientation does the reverse mapping.
			Borland.Vcl.Units.Printers.Printer().Orientation = (Borland.Vcl.TPrinterOrientation)(byte)(Orientation.ItemIndex);
			
			ResetMargins();
			TeePreviewPanel1.Invalidate();
		
		}
	
		public void SETopMaChange(System.Object Sender)
		{
		
			if ( Showing )
			{
			
				// TRect is a struct, so one side is changed on the copy and the whole rectangle is
				// written back.
				Borland.Vcl.TRect tmpR = TeePreviewPanel1.Panel.PrintMargins;
				// The opposite side is passed so ChangeMargin can keep the pair under 100.
				ChangeMargin(UDTopMa, ref tmpR.Top, tmpR.Bottom);
				TeePreviewPanel1.Panel.PrintMargins = tmpR;
			
			}
		
		}
	
		public void SERightMaChange(System.Object Sender)
		{
		
			if (Showing) 
			{
				Borland.Vcl.TRect tmpR = TeePreviewPanel1.Panel.PrintMargins;
				ChangeMargin(UDRightMa, ref tmpR.Right, tmpR.Left);
				TeePreviewPanel1.Panel.PrintMargins = tmpR;
			}
		
		}
	
		public void SEBotMaChange(System.Object Sender)
		{
		
			if (Showing) 
			{
				Borland.Vcl.TRect tmpR = TeePreviewPanel1.Panel.PrintMargins;
				ChangeMargin(UDBotMa, ref tmpR.Bottom, tmpR.Top);
				TeePreviewPanel1.Panel.PrintMargins = tmpR;
			}
		
		}
	
		public void SELeftMaChange(System.Object Sender)
		{
		
			if (Showing) 
			{
				Borland.Vcl.TRect tmpR = TeePreviewPanel1.Panel.PrintMargins;
				ChangeMargin(UDLeftMa, ref tmpR.Left, tmpR.Right);
				TeePreviewPanel1.Panel.PrintMargins = tmpR;
			}
		
		}
	
		public void ShowMarginsClick(System.Object Sender)
		{
		
			TeePreviewPanel1.Margins.Visible = ShowMargins.Checked;
		
		}
	
		public void FormCreate(System.Object Sender)
		{
			// Starting true means ChangeMargin calls before the first margin sync do not clear
			// CBProp.
			ChangingMargins = true;
			ChangingProp = false;
			PrinterSetupDialog1 = new Borland.Vcl.TPrinterSetupDialog(this);
		}
	
		public void BResetClick(System.Object Sender)
		{
		
			TTeePreviewPanel a = TeePreviewPanel1;
			
			a.Panel.PrintMargins = OldMargins;
			// Pushes the restored margins into the up-downs without touching the proportional
			// setting.
			TeePreviewPanel1ChangeMargins(this, false, a.Panel.PrintMargins);
			a.Invalidate();
			
			BReset.Enabled = false;
		
		}
	
		public void BPrintClick(System.Object Sender)
		{
			
			Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
			try
			{
			// A navigator with more than one page prints all pages through it; otherwise the
			// preview panel prints once.
			if ((PageNavigator1 != null) && ( PageNavigator1.PageCount() > 1 )) 
			{
				PageNavigator1.Print();
			}
			else
			{
				TeePreviewPanel1.Print();
			}
			}
			
			finally
			{
				Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
			}
		
		}
	
		public void BCloseClick(System.Object Sender)
		{
		
			this.Close();
		
		}
	
		public void CBPropClick(System.Object Sender)
		{
		
			if ( ! ChangingProp )
			{
				TeePreviewPanel1.Panel.PrintProportional = CBProp.Checked;
				ResetMargins();
				// Turning proportional off enables Reset; turning it on disables it because
				// ResetMargins has just recomputed the margins.
				BReset.Enabled = ! CBProp.Checked;
			}
		
		}
	
		public void TeePreviewPanel1ChangeMargins(System.Object Sender, bool DisableProportional, Borland.Vcl.TRect NewMargins)
		{
			
			// Reset in finally so an exception while setting positions cannot leave edits treated
			// as syncs.
			ChangingMargins = true;
			try 
			{
				// Up-down positions are short, so margins are narrowed on assignment.
				UDLeftMa.Position = (short)NewMargins.Left;
				UDRightMa.Position = (short)NewMargins.Right;
				UDTopMa.Position = (short)NewMargins.Top;
				UDBotMa.Position = (short)NewMargins.Bottom;
				if (DisableProportional) 
				{
					TeePreviewPanel1.Panel.PrintProportional = false;
					// Brackets the uncheck so CBPropClick does not run ResetMargins and undo the
					// margins just dragged.
					ChangingProp = true;
					CBProp.Checked = false;
					ChangingProp = false;
				}
			}
			finally
			{
				ChangingMargins = false;
			}
		
		}
		
		public void TrackBar1Change(System.Object Sender)
		{
		
			TTeePreviewPanel a = TeePreviewPanel1;
			// Position 130 gives PrintResolution 30.
			a.Panel.PrintResolution = Resolution.Position - 100;
			a.Invalidate();
		
		}
	
		public void FormDestroy(System.Object Sender)
		{
			PrinterSetupDialog1.Free();
			if (PageNavigator1 != null)
			{
				PageNavigator1.Free();
			}
		}
	
		public void CBBitmapClick(System.Object Sender)
		{
		
			TeePreviewPanel1.AsBitmap = CBBitmap.Checked;
		
		}
	
		public void Panel1Resize(System.Object Sender)
		{
		
			// Stretches the printer combo to fill the space up to Panel3's left edge.
			CBPrinters.Width = Panel3.Left - CBPrinters.Left;
		
		}
		
		internal void ResetMargins()
		{
		
			TTeePreviewPanel tmpP = TeePreviewPanel1;
			if (tmpP.Panel != null)
			{
				// Proportional margins are recalculated only when proportional printing is on and
				// a printer exists; otherwise the current margins are kept and just pushed to the
				// up-downs.
				if (tmpP.Panel.PrintProportional && (Borland.Vcl.Units.Printers.Printer().Printers.Count > 0 )) 
				{
					tmpP.Panel.PrintMargins = tmpP.Panel.CalcProportionalMargins();
				}
				TeePreviewPanel1ChangeMargins(this, false, tmpP.Panel.PrintMargins);
				tmpP.Invalidate();
				
			}
		
		}
		
		internal void Navigator1ButtonClicked( TeeNavigator.TTeeNavigateBtn Index)
		{
			TeePreviewPanel1.Invalidate();
		}
	
		internal void CheckOrientation()
		{
		
			Orientation.ItemIndex = (int)Borland.Vcl.Units.Printers.Printer().Orientation;
		
		}
		
		internal void ChangeMargin(TUpDown UpDown, ref int APos, int OtherSide)
		{
		
			Borland.Vcl.TRect newMargins = new Borland.Vcl.TRect();
			if (Showing) 
			{
				// The edited margin plus the opposite one must stay below 100. With Left 10 and
				// Right currently 80, setting Right to 95 gives 105, so the up-down goes back to
				// 80; setting 89 gives 99 and is accepted.
				if (UpDown.Position + OtherSide < 100) 
				{
					APos = UpDown.Position;
					// Only a user edit reads the panel's margins, repaints and clears the
					// proportional check box.
					if ( ! ChangingMargins )
					{
						TTeePreviewPanel tmpP = TeePreviewPanel1;
						tmpP.Invalidate();
						newMargins = tmpP.Panel.PrintMargins;
						CBProp.Checked = false;
					}
					// Reset is enabled whenever the compared rectangle differs from OldMargins.
					BReset.Enabled = ! Borland.Vcl.Units.Types.EqualRect(newMargins, OldMargins);
				}
				else
				{
					// Rejected values revert the up-down to the margin still held in APos.
					UpDown.Position = (short)APos;
				}
			}
		
		}
		
		public TChartPreview(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The preview panel is created in code, then laid out to fill the client area below.
			TeePreviewPanel1 = new TTeePreviewPanel(this );
			Left = 256;
			Top = 190;
			AutoScroll = false;
			Caption = "TeeChart Print Preview";
			ClientHeight = 379;
			ClientWidth = 543;
			Color = Borland.Vcl.Units.Graphics.clBtnFace;
			ParentFont = true;
			KeyPreview = true;
			Position = Borland.Vcl.TPosition.poScreenCenter;
			OnCreate = FormCreate;
			OnDestroy = FormDestroy;
			OnShow = FormShow;
			PixelsPerInch = 96;
			// 
			// TeePreviewPanel1
			// 
			TeePreviewPanel1.Parent = this;
			TeePreviewPanel1.Left = 112;
			TeePreviewPanel1.Top = 38;
			TeePreviewPanel1.Width = 431;
			TeePreviewPanel1.Height = 341;
			TeePreviewPanel1.HelpContext = 1197;
			TeePreviewPanel1.Shadow.Color = Borland.Vcl.Units.Graphics.clGray;
			TeePreviewPanel1.Shadow.HorizSize = 4;
			TeePreviewPanel1.Shadow.VertSize = 4;
			// Margin drags on the preview are routed to TeePreviewPanel1ChangeMargins to update
			// the up-downs.
			TeePreviewPanel1.set_OnChangeMargins(TeePreviewPanel1ChangeMargins);
			TeePreviewPanel1.Gradient.Direction = TGradientDirection.gdFromTopLeft;
			TeePreviewPanel1.Gradient.EndColor = Borland.Vcl.Units.Graphics.clGray;
			TeePreviewPanel1.Gradient.Visible = true;
			TeePreviewPanel1.Align = Borland.Vcl.TAlign.alClient;
			TeePreviewPanel1.TabOrder = (short)(2);
			
		}

		
		public void HideCloseButton()
		
		{
		
			// Hides the whole panel that holds the Close button.
			PanelClose.Hide();
		
		}
		
		public TTeePreviewPanel PreviewPanel()
		
		{
		
			
			return TeePreviewPanel1;
		
		}
	
	}
}

namespace TeeExport
{
	/// <summary>
	/// Holds format instances, not classes: Add creates an instance from a class reference, and Get
	/// and the indexer map a stored instance back to its class.
	/// </summary>
	[Borland.Delphi.TUnitName("TeeExport")]
	public class TTeeExportFormats : Borland.Vcl.TList
	{
	
		internal new TTeeExportFormat.ExportFormatClass Get( int Index)
		{
		
			// Converts the stored instance to its class reference.
			return Borland.Delphi.Units.System.GetClassReference(base.get_Items(Index)) as TTeeExportFormat.ExportFormatClass;
		
		}
		
		public void Add( TTeeExportFormat.ExportFormatClass Item)
		{
			base.Add( Item.CreateInstance() as TTeeExportFormat );
		}
	
		public void Remove(TTeeExportFormat.ExportFormatClass Item)
		{
			// Removal finds the owned instance whose class is Item, deletes and frees it.
			for (int t = 0; t < Count; t++)
			{
				// Matches by class reference; the break means only the first match is removed.
				if (Item.Equals(Get(t)))
				{
					TTeeExportFormat tmpFormat = base.get_Items(t) as TTeeExportFormat;
					Delete(t);
					tmpFormat.Free();
					break;
				}
			}
		}
	
		/// <summary>
		/// Read-only indexer, exposed as Format, yielding classes rather than instances.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Format")]
		[System.ComponentModel.Browsable(false)]
		public new TTeeExportFormat.ExportFormatClass this[int Index]
        {
			get
            {
				
				
				return Get(Index);
			}
		}
	}
	
	[Borland.Delphi.TUnitName("TeeExport")]
	public abstract partial class TTeeExportFormat : IDisposable
	{
	
		internal TeeProcs.TCustomTeePanel FPanel;
		/// <summary>
		/// Set by IncFileFilterIndex and compared in WantsFilterIndex. Passing 2 to
		/// IncFileFilterIndex stores 3, so WantsFilterIndex(3) is then true.
		/// </summary>
		protected internal int FFilterIndex;
		/// <summary>
		/// Zero means use the panel's size; CheckSize fills it in.
		/// </summary>
		public int Height;
		public int Width;
		
		/// <summary>
		/// Makes Dispose act once; the bitmap subclass checks and sets it too.
		/// </summary>
		protected internal bool Disposed_;
		
		protected internal abstract void DoCopyToClipboard();

		public abstract string Description();
	
		public abstract string FileExtension();
	
		public abstract string FileFilter();
	
		public abstract void SaveToStream( Borland.Vcl.TStream Stream);

		protected internal void CheckSize()
		
		{
		
			// Each zero side is taken from the panel separately: Width 0 and Height 300 on a 400
			// by 250 panel becomes 400 by 300.
			if (Width == 0) 
			{
				Width = Panel.Width;
			}
			if (Height == 0) 
			{
				Height = Panel.Height;
			}
		
		}
		
		
		protected internal virtual int FileFilterIndex()
		
		{
		
			int result = default(int);
			result = FFilterIndex;
			
			return result;
		
		}
		
		protected internal virtual void IncFileFilterIndex( ref int FilterIndex)
		
		{
		
			FilterIndex = FilterIndex + 1;
			FFilterIndex = FilterIndex;
		
		}
		
		public virtual bool WantsFilterIndex( int Index)
		
		{
		
			
			return FileFilterIndex() == Index;
		
		}
	
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Options(false) tests for an existing options form without creating one; only
				// then is it fetched and freed.
				if (Options(false) != null)
				{
					Options(true).Free();
				}
				Disposed_ = true;
			}
		}

		public void CopyToClipboard()
		
		{
		
			if ( Panel != null )
			{
			
				// Creating the options form first lets subclasses read their settings from it;
				// CheckSize fills zero dimensions.
				Options(true);
				CheckSize();
				
				DoCopyToClipboard();
			
			}
			else
			{
				// Exporting without a panel is an error rather than a no-op.
				throw new Exception(TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet);
			}
		
		}
		
		
		public virtual Borland.Vcl.TGraphic.GraphicClassRef GraphicClass()
		
		{
		
			Borland.Vcl.TGraphic.GraphicClassRef result = default(Borland.Vcl.TGraphic.GraphicClassRef);
			result = null;
			
			return result;
		
		}
		
		public void SaveToFile( string FileName)
		
		{
		
			if ( Panel != null )
			{
			
				Options(true);
				CheckSize();
				
				// fmCreate creates or overwrites the file; the stream is freed even if
				// SaveToStream throws.
				Borland.Vcl.TStream tempStream = new Borland.Vcl.TFileStream(FileName, Borland.Vcl.Units.Classes.fmCreate);
				try
				{
					SaveToStream(tempStream);
				}
				finally
				{
					tempStream.Free();
				}
			
			}
			else
			{
				throw new Exception(TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet);
			}
		
		}
		
		/// <summary>
		/// Creates a throwaway instance of the given format class, exports APanel to the file and
		/// frees the instance.
		/// </summary>
		public static void SaveToFile(TTeeExportFormat.ExportFormatClass Self, TeeProcs.TCustomTeePanel APanel, string FileName)
		
		{
		
			TTeeExportFormat tempObj = Self.CreateInstance() as TTeeExportFormat;
			try
			{
				tempObj.Panel = APanel;
				tempObj.SaveToFile(FileName);
			}
			finally
			{
				tempObj.Free();
			}
		
		}
		
		/// <summary>
		/// The base format has no options form; subclasses return theirs, creating it when Check is
		/// true.
		/// </summary>
		public virtual Borland.Vcl.TForm Options( bool Check = true)
		{
			Borland.Vcl.TForm result = default(Borland.Vcl.TForm);
			result = null;
			return result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TeeProcs.TCustomTeePanel Panel
		
		{
			
			
			get
			{TeeProcs.TCustomTeePanel result;
				result = FPanel;
				return result;
			}
			set
			{
				FPanel = value;
			}
		}
		
		public void Free()
		{Borland.Delphi.TObjectHelper.Free(this);}
		
		public Borland.Delphi.ClassReference ClassType()
		{return Borland.Delphi.TObjectHelper.ClassType(this);}
		
		public static string ClassName(TTeeExportFormat.ExportFormatClass Self)
		{return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);}
		
		public static bool ClassNameIs(TTeeExportFormat.ExportFormatClass Self, string Name)
		{return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);}
		
		public static Borland.Delphi.ClassReference ClassParent(TTeeExportFormat.ExportFormatClass Self)
		{return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);}
		
		public static System.Type ClassInfo(TTeeExportFormat.ExportFormatClass Self)
		{return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);}
		
		public static bool InheritsFrom(TTeeExportFormat.ExportFormatClass Self, Borland.Delphi.ClassReference AClass)
		{return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);}
		
		public static System.Reflection.MemberInfo MethodAddress(TTeeExportFormat.ExportFormatClass Self, string AName)
		{return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);}
		
		public static string MethodName(TTeeExportFormat.ExportFormatClass Self, System.Reflection.MemberInfo ACode)
		{return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);}
		
		public object FieldAddress(string AName)
		{return Borland.Delphi.TObjectHelper.FieldAddress(this,AName);}
		
		public void Dispatch(ref object Message)
		{Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);}
		
	}
}

namespace TeeBmpOptions
{
	[Borland.Delphi.TUnitName("TeeBmpOptions")]
	public partial class TBMPExportFormat : TeeExport.TTeeExportFormat
	{
	
		/// <summary>
		/// Options form created lazily by CheckProperties and linked back through IFormat; its
		/// controls drive bitmap settings.
		/// </summary>
		internal TBMPOptions FProperties;
		
		internal void CheckProperties()
		{
		
			if (FProperties == null) 
			{
				// Created with no owner, so it is freed through Dispose via Options.
				FProperties = new TBMPOptions(null);
				FProperties.IFormat = this;
			}
		
		}
		
		/// <summary>
		/// Returns an unfiltered bitmap the caller must free; it reads FProperties, so
		/// CheckProperties must have run first.
		/// </summary>
		internal Borland.Vcl.TBitmap InternalGetBitmap()
		{
			Borland.Vcl.TBitmap result = new Borland.Vcl.TBitmap();
			CheckSize();
			TeCanvas.Units.TeCanvas.TeeSetBitmapSize(result, Width, Height);
			
			result.Monochrome = FProperties.CBMono.Checked;
			
			if ( ! FProperties.CBMono.Checked )
			{
				// The color combo's item order must match TPixelFormat's order for this cast.
				result.PixelFormat = (Borland.Vcl.TPixelFormat) (FProperties.CBColors.ItemIndex);
			}
			
			// A canvas with full rotation forces 24-bit, overriding the color and monochrome
			// choices above.
			if (Panel.Canvas.SupportsFullRotation)
			{
				result.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
			}
		
			int xsize = result.Width;
			int ysize = result.Height;
			Borland.Vcl.TRect r;
			r.Left = 0;
			r.Top = 0;
			r.Bottom = ysize;
			r.Right = xsize;
		
			// The background is filled with the panel color before the panel draws over it.
			result.Canvas.Brush.Color = Panel.Color;
			result.Canvas.FillRect(r);
			
			bool oldBuffer = Panel.BufferedDisplay;
			// Buffering is switched off while drawing onto the bitmap and its previous value
			// restored afterwards.
			Panel.BufferedDisplay = false;

			Panel.Draw(result.Canvas, r);
			
			Panel.BufferedDisplay = oldBuffer;
			
			return result;
		
		}

		protected internal override void DoCopyToClipboard()
		{
		
			Borland.Vcl.TBitmap tempBitmap = Bitmap();
			try
			{
				// The temporary bitmap is freed even if the clipboard assignment throws.
				Borland.Vcl.Units.Clipbrd.Clipboard().Assign(tempBitmap);
			}
			finally
			{
				tempBitmap.Free();
			}
		
		}
		
		
		public TBMPExportFormat()
		{
			// Filter list applied to every bitmap produced by Bitmap.
			FFilters = new TeCanvas.TFilterItems(null, TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter);
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				// Filters are freed before the base frees the options form.
				FFilters.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public Borland.Vcl.TBitmap Bitmap()
		
		{
		
			CheckProperties();
			
			Borland.Vcl.TBitmap result = InternalGetBitmap();
			
			// Filters run after rendering; InternalGetBitmap alone gives the unfiltered image the
			// filters editor works on.
			FFilters.ApplyTo(result);
			
			return result;
		
		}
		
		public override string Description()
		
		{
		
			string result = "";
			result = TeeConst.Units.TeeConst.TeeMsg_AsBMP;
			
			return result;
		
		}
		
		public override string FileExtension()
		
		{
		
			string result = "";
			result = "bmp";
			
			return result;
		
		}
		
		public override string FileFilter()
		
		{
		
			string result = "";
			result = TeeConst.Units.TeeConst.TeeMsg_BMPFilter;
			
			return result;
		
		}
		
		
		public override Borland.Vcl.TGraphic.GraphicClassRef GraphicClass()
		
		{
		
			Borland.Vcl.TGraphic.GraphicClassRef result = default(Borland.Vcl.TGraphic.GraphicClassRef);
			result = Borland.Vcl.TBitmap.BitmapClassRef.Instance;
			
			return result;
		
		}
		
		public override Borland.Vcl.TForm Options( bool Check = true)
		
		{
		
			Borland.Vcl.TForm result = default(Borland.Vcl.TForm);
			if ( Check )
			{
				CheckProperties();
			}
			// With Check false this can return null when no options form exists yet.
			result = FProperties;
			
			return result;
		
		}

		public override void SaveToStream( Borland.Vcl.TStream Stream)
		
		{

			Borland.Vcl.TBitmap tempBitmap = Bitmap();
			try
			{
				tempBitmap.SaveToStream(Stream);
			}
			finally
			{
				tempBitmap.Free();
			}
		
		}
	}
	

	[Borland.Delphi.TUnitName("TeeBmpOptions")]
	public class TBMPOptions : Borland.Vcl.TForm
	{
	
		public TCheckBox CBMono;
		public TLabel Label1;
		public TComboFlat CBColors;
		public TButton Button1;
		public TGroupBox GroupBox1;
		public TeeFilters.TImageFiltered ImageFiltered1;
		
		/// <summary>
		/// Back reference set by CheckProperties; Preview does nothing until it is set.
		/// </summary>
		protected internal TBMPExportFormat IFormat;
		
		public void CBMonoClick(System.Object Sender)
		{
		
			// Monochrome disables the color choice, which InternalGetBitmap ignores in that case.
			CBColors.Enabled = !CBMono.Checked;
			
			Preview();
		
		}
	
		public void FormCreate(System.Object Sender)
		{
		
			CBColors.ItemIndex = 0;
		
		}
	
		public void FormShow(System.Object Sender)
		{
		
			// Every show resets the color choice to the first item before previewing.
			CBColors.ItemIndex = 0;
			
			Preview();
		
		}
	
		public void Button1Click(System.Object Sender)
		{
		
			// The editor receives an unfiltered render and the live filter list; the preview
			// refreshes only when it reports a change.
			if ( TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this, IFormat.InternalGetBitmap(), IFormat.FFilters) )
			{
				Preview();
			}
		
		}
	
		public void CBColorsChange(System.Object Sender)
		{
		
			Preview();
		
		}
		
		internal void Preview()
		
		{
		
			if (IFormat != null) 
			{
				// Each preview renders a fresh filtered bitmap, freed once assigned to the
				// picture.
				Borland.Vcl.TBitmap bmp = IFormat.Bitmap();
				try
				{
					ImageFiltered1.Picture.Graphic = bmp;
				}
				finally
				{
					bmp.Free();
				}
			}
		
		}
		
		public TBMPOptions(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
