/*
 * Editor dialog for a TTeePreviewPanel. The constructor stores the panel and adds a Panel tab
 * holding a TFormTeePanel editor for it. FormShow copies the panel's options into the check boxes,
 * orientation radio group, margin pen button, shadow tab and paper color button. Each click
 * handler then writes one control straight back to the panel, so changes take effect at once with
 * no Apply step.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
namespace TeePreviewPanelEditor
{
	public class TFormPreviewPanelEditor  :  Borland.Vcl.TForm
	{
		public Borland.Vcl.TPageControl PageControl1 = null;
		public Borland.Vcl.TTabSheet TabSheet1 = null;
		public Borland.Vcl.TCheckBox CBAllowMove = null;
		public Borland.Vcl.TCheckBox CBAllowResize = null;
		public Borland.Vcl.TCheckBox CBDragImage = null;
		public Borland.Vcl.TCheckBox CBAsBitmap = null;
		public Borland.Vcl.TCheckBox CBShowImage = null;
		public TeCanvas.TButtonColor BPaperColor = null;
		public Borland.Vcl.TRadioGroup RGOrientation = null;
		public Borland.Vcl.TPanel Panel1 = null;
		public Borland.Vcl.TButton Button1 = null;
		public TeePenDlg.TButtonPen Button2 = null;
		public Borland.Vcl.TTabSheet TabShadow = null;
		internal TeePreviewPanel.TTeePreviewPanel TeePreviewPanel1 = null;
		
		// Events support
		public void FormShow( object Sender )
		{
			// Controls are filled only when a panel was given; the first tab is activated either
			// way.
			if ( TeePreviewPanel1 != null )
			{
				TeePreviewPanel.TTeePreviewPanel p = TeePreviewPanel1;
				CBAllowMove.Checked = p.AllowMove;
				CBAllowResize.Checked = p.AllowResize;
				CBDragImage.Checked = p.DragImage;
				CBAsBitmap.Checked = p.AsBitmap;
				CBShowImage.Checked = p.ShowImage;
				// Uses the enum's underlying value as the radio index, so the radio items must
				// follow the enum order that RGOrientationClick maps back: 0 default, 1 portrait,
				// anything else landscape.
				RGOrientation.ItemIndex = ( sbyte )( p.Orientation );
				Button2.LinkPen( p.Margins );
				// Builds the shadow editor inside TabShadow and loads it from the panel's shadow.
				TeeShadowEditor.Units.TeeShadowEditor.InsertTeeShadowEditor( TabShadow ).RefreshControls( p.Shadow );
				// Binds the color button to the panel's PaperColor property by name.
				BPaperColor.LinkProperty( TeePreviewPanel1, "PaperColor" );
			}
			PageControl1.ActivePage = TabSheet1;
		}
		public void CBAllowMoveClick( object Sender )
		{
			TeePreviewPanel1.AllowMove = CBAllowMove.Checked;
		}
		public void CBAllowResizeClick( object Sender )
		{
			TeePreviewPanel1.AllowResize = CBAllowResize.Checked;
		}
		public void CBDragImageClick( object Sender )
		{
			TeePreviewPanel1.DragImage = CBDragImage.Checked;
		}
		public void CBAsBitmapClick( object Sender )
		{
			TeePreviewPanel1.AsBitmap = CBAsBitmap.Checked;
		}
		public void CBShowImageClick( object Sender )
		{
			TeePreviewPanel1.ShowImage = CBShowImage.Checked;
		}
		public void RGOrientationClick( object Sender )
		{
			TeePreviewPanel.TTeePreviewPanel p = TeePreviewPanel1;
			switch ( RGOrientation.ItemIndex )
			{
				case 0: p.Orientation = TeePreviewPanel.TTeePreviewPanelOrientation.ppoDefault; break;
				case 1: p.Orientation = TeePreviewPanel.TTeePreviewPanelOrientation.ppoPortrait; break;
				default: 
				{
					p.Orientation = TeePreviewPanel.TTeePreviewPanelOrientation.ppoLandscape;
					break;
				}
			}
		}
		public void FormCreate( object Sender )
		{
			// Fixes the window as a dialog.
			BorderStyle = TFormBorderStyle.bsDialog;
		}
		/// <summary>
		/// Stores the panel first, because FormShow and the click handlers all read
		/// TeePreviewPanel1. It then adds a tab captioned with the Panel message to PageControl1,
		/// translates the form and inserts a TFormTeePanel editor for the same panel into that tab.
		/// Mode has only the Default value and is not read here.
		/// </summary>
		[Borland.Delphi.TIdentifier( "CreatePanel" )]
		public TFormPreviewPanelEditor( System.ComponentModel.Component AOwner, TeePreviewPanel.TTeePreviewPanel APanel, [Optional, DefaultParameterValue( TFormPreviewPanelEditor.CreateMode.Default )] TFormPreviewPanelEditor.CreateMode Mode ) : base( AOwner )
		{
			TeePreviewPanel1 = APanel;
			TTabSheet t = new Borland.Vcl.TTabSheet( this );
			t.Caption = TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel;
			t.PageControl = PageControl1;
			TeeProcs.Units.TeeProcs.TeeTranslateControl( this );
			TeeEdiPane.TFormTeePanel.InsertAt( TeeEdiPane.TFormTeePanel.FormTeePanelClass.Instance, this, t, TeePreviewPanel1 );
		}
		public TFormPreviewPanelEditor( System.ComponentModel.Component AOwner ) : base( AOwner )
		{
		}
		[Borland.Delphi.TIdentifier( "CreateNew" )]
		public TFormPreviewPanelEditor( System.ComponentModel.Component AOwner, [Optional, DefaultParameterValue( 0 )] int Dummy, [Optional, DefaultParameterValue( default( TCustomForm.CreateOptions ) )] TCustomForm.CreateOptions Options ) : base( AOwner, Dummy, Options )
		{
		}
		public enum CreateMode : byte
		{
			Default = 0
		}
	}
}
