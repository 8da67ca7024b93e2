/*
 * Extends the annotation tool editor with a Link page holding text, URL and hint edits. FormShow
 * takes the tool as a TLinkTool and fills the edits, and each edit's change handler writes
 * straight back to that link. FormCreate enables Timer1; its first tick disables it and switches
 * PageControl1 to the Link page, so the switch happens on a later tick rather than during
 * FormCreate.
 */
using System.Runtime.InteropServices;

namespace TeeLinkTool {
[Borland.Delphi.TUnitNameAttribute("TeeLinkTool")]
public partial class TLinkToolEditor : TeeAnnToolEdit.TAnnotationToolEdit {
    public Borland.Vcl.TTabSheet TabLink;
    
    public Borland.Vcl.TLabel Label16;
    
    public Borland.Vcl.TEdit EURL;
    
    public Borland.Vcl.TLabel Label17;
    
    public Borland.Vcl.TEdit EHint;
    
    public Borland.Vcl.TLabel Label18;
    
    public Borland.Vcl.TEdit EText;
    
    public Borland.Vcl.TTimer Timer1;
    public void FormShow(object Sender) {
        base.FormShow(Sender);
        if (Tool != null) {
            // The change handlers below all use Link, so they rely on FormShow having assigned it
            // first.
            Link = Tool as TLinkTool;
            EText.Text = Link.Text;
            EURL.Text = Link.URL;
            EHint.Text = Link.Hint;
        }
    }
    
    public void EURLChange(object Sender) {
        Link.URL = EURL.Text;
    }
    
    public void EHintChange(object Sender) {
        Link.Hint = EHint.Text;
    }
    
    public void FormCreate(object Sender) {
        base.FormCreate(Sender);
        Timer1.Enabled = true;
    }
    
    public void Timer1Timer(object Sender) {
        // Disabled before switching pages so the switch happens only once.
        Timer1.Enabled = false;
        PageControl1.ActivePage = TabLink;
    }
    
    public void ETextChange(object Sender) {
        Link.Text = EText.Text;
    }
    
    static TLinkToolEditor() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinkTool.Units.TeeLinkTool).TypeHandle);
    }
    
    public TLinkToolEditor(System.ComponentModel.Component AOwner) : 
            base(AOwner) {
    }
    
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TLinkToolEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions Options) : 
            base(AOwner, Dummy, Options) {
    }
}
}
