/*
 * Lets a user edit either a TStrings list or a single string in a modal memo dialog. The edit is
 * written back only when the dialog closes with mrOk and ReadOnly is false. Both TeeEditStrings
 * overloads create a TStringsEditor owned by AOwner, translate it, show it, free it in a finally
 * block, and return whether OK was chosen. The static constructor forces its dependency units to
 * initialize and then calls InitializeStringsEditor, which has no body.
 */
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeeProcs;
using TeeConst;
using TeePenDlg;

namespace TeeStringsEditor.Units
{
    public static class TeeStringsEditor
    {
        /// <summary>
        /// Centers the dialog only when AOwner is given and has no owner of its own; any other
        /// AOwner leaves the default position. It returns true on OK even when ReadOnly: with
        /// ReadOnly true, OK gives true and Strings is left untouched, while Cancel gives false
        /// with no change.
        /// </summary>
        public static bool TeeEditStrings(Component AOwner, TStrings Strings, bool ReadOnly = false)
        {
            bool result;
            TStringsEditor tmpStringsEditor = new TStringsEditor(AOwner);
            try
            {
                if (AOwner != null
                && TComponentHelper.get_Owner(AOwner) == null)
                {
                    TeePenDlg.Units.TeePenDlg.PositionToCenter(tmpStringsEditor);
                }
                
                tmpStringsEditor.Memo1.Lines = Strings;
                tmpStringsEditor.Memo1.ReadOnly = ReadOnly;
                TeeProcs.Units.TeeProcs.TeeTranslateControl(tmpStringsEditor);
                // Any modal result other than mrOk counts as not accepted.
                result = tmpStringsEditor.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                // The memo's lines are copied back through Assign only when editing was both
                // allowed and accepted.
                if (!ReadOnly & result)
                {
                    Strings.Assign(tmpStringsEditor.Memo1.Lines);
                }
                
            }
            finally 
            {
                tmpStringsEditor.Free();
            }
            
            return result;
        }
        
        /// <summary>
        /// Follows the same flow for a single string. Text becomes the memo's full text and, after
        /// an accepted edit that is not read-only, is replaced by the memo's text, so line breaks
        /// typed in the memo end up inside Text. Unlike the TStrings overload, it centers the
        /// dialog whenever AOwner is not null.
        /// </summary>
        public static bool TeeEditStrings(Component AOwner, ref string Text, bool ReadOnly = false)
        {
            bool result;
            TStringsEditor tmpStringsEditor = new TStringsEditor(AOwner);
            try
            {
                if (AOwner != null)
                {
                    TeePenDlg.Units.TeePenDlg.PositionToCenter(tmpStringsEditor);
                }
                
                tmpStringsEditor.Memo1.Lines.Text = Text;
                tmpStringsEditor.Memo1.ReadOnly = ReadOnly;
                TeeProcs.Units.TeeProcs.TeeTranslateControl(tmpStringsEditor);
                result = tmpStringsEditor.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (!ReadOnly & result)
                {
                    Text = tmpStringsEditor.Memo1.Lines.Text;
                }
                
            }
            finally 
            {
                tmpStringsEditor.Free();
            }
            
            return result;
        }
        
        public static void InitializeStringsEditor()
        {
        }
        
        static TeeStringsEditor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            InitializeStringsEditor();
        }
        
        private static class StringsEditorRefs
        {
            private static TStringsEditor TStringsEditor;
        }
    }
}
