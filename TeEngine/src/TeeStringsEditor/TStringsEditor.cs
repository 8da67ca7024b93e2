/*
 * A modal form for editing text in a memo. It can copy the selected text, or all of it when
 * nothing is selected, to the clipboard, and it can load or save the memo as a text file. Pressing
 * Escape closes the form with a cancel result.
 */
using System;
using Borland.Vcl;
namespace TeeStringsEditor
{
    [Borland.Delphi.TUnitNameAttribute("TeeStringsEditor")]
    public class TStringsEditor : Borland.Vcl.TForm
    {
        public void Button3Click(object Sender)
        {
            string s = default(string);
            s = Memo1.SelText;
            // When there is no selection, the whole memo text is copied instead.
            if ( System.String.IsNullOrEmpty(s) )
            {
                s = Memo1.Lines.Text;
            }
            Borland.Vcl.Units.Clipbrd.Clipboard().AsText = s;
        }
        
        public void Button4Click(object Sender)
        {
            if ( OpenDialog1.Execute() )
            {
                // Loading replaces everything in the memo. Closing the dialog with Cancel leaves
                // the memo unchanged.
                Memo1.Lines.LoadFromFile(OpenDialog1.FileName);
            }
        }
        
        public void Button5Click(object Sender)
        {
            if ( SaveDialog1.Execute() )
            {
                Memo1.Lines.SaveToFile(SaveDialog1.FileName);
            }
        }
        
        public void FormKeyDown(object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift)
        {
            // Key code 27 is Escape. Setting ModalResult closes the form when it is shown modally.
            if ( Key == 27 )
            {
                ModalResult = Borland.Vcl.TModalResult.mrCancel;
            }
        }
        
        public void FormCreate(object Sender)
        {
            // The filter string is a description, a bar, then the pattern, so both dialogs offer
            // only .txt files.
            OpenDialog1.Filter = TeeConst.Units.TeeConst.TeeMsg_TextFile + "|*.txt";
            OpenDialog1.Title = TeeConst.Units.TeeConst.TeeMsg_SelectTextFile;
            SaveDialog1.Filter = TeeConst.Units.TeeConst.TeeMsg_TextFile + "|*.txt";
            SaveDialog1.Title = TeeConst.Units.TeeConst.TeeMsg_SaveTextFile;
        }
        
        public Borland.Vcl.TPanel Panel1 = default(Borland.Vcl.TPanel);
        public Borland.Vcl.TPanel Panel2 = default(Borland.Vcl.TPanel);
        public Borland.Vcl.TButton Button1 = default(Borland.Vcl.TButton);
        public Borland.Vcl.TButton Button2 = default(Borland.Vcl.TButton);
        public Borland.Vcl.TButton Button3 = default(Borland.Vcl.TButton);
        public Borland.Vcl.TMemo Memo1 = default(Borland.Vcl.TMemo);
        public Borland.Vcl.TButton Button4 = default(Borland.Vcl.TButton);
        public Borland.Vcl.TButton Button5 = default(Borland.Vcl.TButton);
        public Borland.Vcl.TOpenDialog OpenDialog1 = default(Borland.Vcl.TOpenDialog);
        public Borland.Vcl.TSaveDialog SaveDialog1 = default(Borland.Vcl.TSaveDialog);
        static TStringsEditor ()
		{
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeStringsEditor.Units.TeeStringsEditor).TypeHandle);
		}
        
        
        public TStringsEditor(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TStringsEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.CreateOptions.cmNormal)] Borland.Vcl.TCustomForm.CreateOptions Mode) : 
                base(AOwner, Dummy, Mode)
        {
        }
        
    }
    
}
