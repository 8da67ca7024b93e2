/*
 * Shows a modal print-preview window for a chart and applies the component's options to it before
 * display. Execute creates the preview form and sets its title, chart, window state and paper
 * color. It disables each form control whose cpo flag is off, and temporarily sets the global
 * PrintTeePanel flag. After the form closes it frees the form, clears TheForm and repaints the
 * chart. PreviewPanel is non-null only while that form exists, such as inside OnShow or OnClose.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
namespace TeeEdit
{
	[Borland.Delphi.TUnitName("TeeEdit")]
	public partial class TChartPreviewer : TCustomChartEditor
	{
		/// <summary>
		/// Returns null whenever no preview form is open, which is any time outside Execute.
		/// </summary>
		internal TeePreviewPanel.TTeePreviewPanel GetPreview()
		{
			TeePreviewPanel.TTeePreviewPanel result;
			if ( TheForm != null ) result = TheForm.TeePreviewPanel1 ;
			else result = null ;
			return result;
		}
		
		public TChartPreviewer(System.ComponentModel.Component AOwner) : base(AOwner) 
		{
			// Default options enable every feature except cpoDragChart, cpoPrintPanel and
			// cpoAsBitmap.
			FOptions = TChartPreviewOptions.cpoChangePrinter | TChartPreviewOptions.cpoSetupPrinter | TChartPreviewOptions.cpoResizeChart | TChartPreviewOptions.cpoMoveChart | TChartPreviewOptions.cpoChangeDetail | TChartPreviewOptions.cpoChangePaperOrientation | TChartPreviewOptions.cpoChangeMargins | TChartPreviewOptions.cpoProportional ;
			FPaperColor = (Borland.Vcl.TColor) 16777215 ;
			FWindowState = TWindowState.wsNormal ;
		}
		
		/// <summary>
		/// Holds a single handler: adding replaces any previous one, and removing clears it only if
		/// the same handler is passed.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnAfterDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterDraw(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnAfterDraw() == value) set_OnAfterDraw(null);
			}
		}
		
		public override void Execute()
		{
			// With no chart assigned, Execute does nothing and no form is shown.
			if (FChart != null)
			{
				TheForm = new TeePrevi.TChartPreview(null);
				TeePrevi.TChartPreview o = TheForm;
				try
				{
					// A null or empty title leaves the form's own caption in place.
					if (FTitle != null && FTitle.Length != 0)
						o.Caption = FTitle;
					o.TeePreviewPanel1.Panel = FChart;
					o.TeePreviewPanel1.set_OnAfterDraw(get_OnAfterDraw());
					o.WindowState = FWindowState;
					if ((FOptions & TChartPreviewOptions.cpoChangePrinter) == 0)
					{
						o.CBPrinters.Enabled = false;
					}
					if ((FOptions & TChartPreviewOptions.cpoSetupPrinter) == 0)
					{
						o.BSetupPrinter.Enabled = false;
					}
					o.TeePreviewPanel1.AllowResize = (FOptions & TChartPreviewOptions.cpoResizeChart) != 0;
					o.TeePreviewPanel1.AllowMove = (FOptions & TChartPreviewOptions.cpoMoveChart) != 0;
					if ((FOptions & TChartPreviewOptions.cpoChangeDetail) == 0)
					{
						o.ChangeDetailGroup.Enabled = false;
					}
					if ((FOptions & TChartPreviewOptions.cpoChangePaperOrientation) == 0)
					{
						o.Orientation.Enabled = false;
					}
					if ((FOptions & TChartPreviewOptions.cpoChangeMargins) == 0)
					{
						o.GBMargins.Enabled = false;
						o.BReset.Enabled = false;
					}
					TeeProcs.TCustomTeePanel tmp = o.TeePreviewPanel1.Panel;
					// Only turns proportional printing off, never on: a chart already printing
					// non-proportionally stays that way whatever cpoProportional says.
					if(tmp.PrintProportional)
					{
						tmp.PrintProportional = (FOptions & TChartPreviewOptions.cpoProportional) != 0 ;
					}
					o.TeePreviewPanel1.PaperColor = FPaperColor;
					o.TeePreviewPanel1.DragImage = (FOptions & TChartPreviewOptions.cpoDragChart) != 0;
					// PrintTeePanel is process-wide, so its old value is saved and put back once
					// the modal preview closes.
					bool LPrintTeePanel = TeeProcs.Units.TeeProcs.PrintTeePanel;
					TeeProcs.Units.TeeProcs.PrintTeePanel = (FOptions & TChartPreviewOptions.cpoPrintPanel) != 0;
					o.TeePreviewPanel1.AsBitmap = (FOptions & TChartPreviewOptions.cpoAsBitmap) != 0;
					// OnShow runs after all settings are applied, so a handler sees the configured
					// form and can reach it through PreviewPanel.
					if (FOnShow!= null) FOnShow(TheForm);
					o.ShowModal();
					TeeProcs.Units.TeeProcs.PrintTeePanel = LPrintTeePanel;
				}
				finally
				{
					// OnClose still receives the form here; after the form is freed and TheForm is
					// cleared, PreviewPanel returns null.
					if (FOnClose!= null) FOnClose(TheForm);
					o.Free();
					TheForm = null;
					FChart.Repaint();
				}
				// This stops the chart from acting on mouse input left over from the preview
				// session.
				FChart.CancelMouse = true;
			}
		}
		
		[Browsable(false)]
		public TeePreviewPanel.TTeePreviewPanel PreviewPanel
		{
			get
			{
				TeePreviewPanel.TTeePreviewPanel result;
				TeePreviewPanel.TTeePreviewPanel Temp;
				
				Temp = GetPreview();
				result = Temp;
				return result;
			}
		}
		
		[
		DefaultValue(255),
		Browsable(true)
		]
		public TChartPreviewOptions Options
		{
			// Options, PaperColor and WindowState are read only in Execute, so changes apply the
			// next time the preview is shown.
			get
			{
				TChartPreviewOptions result;
				
				result = FOptions;
				return result;
			}
			set
			{
				FOptions = value;
			}
		}
		
		[
		DefaultValue(16777215),
		Browsable(true)
		]
		public Borland.Vcl.TColor PaperColor
		{
			get
			{
				Borland.Vcl.TColor result;
				
				result = FPaperColor;
				return result;
			}
			set
			{
				FPaperColor = value;
			}
		}
		
		[Browsable(true)]
		new public string Title
		{
			get
			{
				return base.Title;
			}
			set
			{
				base.Title = value;
			}
		}
		
		[
		DefaultValue(0),
		Browsable(true)
		]
		public Borland.Vcl.TWindowState WindowState
		{
			get
			{
				Borland.Vcl.TWindowState result;
				
				result = FWindowState;
				return result;
			}
			set
			{
				FWindowState = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnAfterDraw()
		{
			Borland.Vcl.TNotifyEvent result;
			
			result = FOnAfterDraw;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterDraw(Borland.Vcl.TNotifyEvent Value)
		{
			
			FOnAfterDraw = Value;
		}
		
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public partial class PreviewerClassInfo : TCustomChartEditor.ChartEditorClassInfo
		{
			/// <summary>
			/// Factory metadata for creating TChartPreviewer by class, linked to the chart-editor
			/// parent record.
			/// </summary>
			public PreviewerClassInfo()
			{
				FInstanceTypeHandle = typeof(TChartPreviewer).TypeHandle;
				FClassParent = TCustomChartEditor.ChartEditorClassInfo.cmj;
			}
			
			static PreviewerClassInfo()
			{
				ClassInstance = new TChartPreviewer.PreviewerClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartPreviewer).TypeHandle);
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result = new TChartPreviewer(AOwner);
				return result;
			}
			
			/// <summary>
			/// Uses the parameterless constructor, which does not set the options, paper color and
			/// window state that the owner-taking constructor does.
			/// </summary>
			public virtual object CreateInstance()
			{
				object result = new TChartPreviewer();
				return result;
			}
		}
		
		static TChartPreviewer()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdit.Units.TeeEdit).TypeHandle);
		}
		
		public TChartPreviewer()
		{
		}
	}
}
