/*
 * Shows a font editor in one of two ways. It can be embedded in a tab sheet and returned to the
 * caller, or shown as a modal dialog whose OK result EditTeeFontEx reports before freeing it.
 */
using System.ComponentModel;
using Borland.Vcl;

namespace TeeEdiFont.Units
{
	public sealed class TeeEdiFont
	{
		public static TTeeAddFontNames TeeAddFontNames;
		
		public static TTeeFontEditor InsertTeeFontEditor(TTabSheet ATab)
		{
			TTeeFontEditor aTeeFontEditor = new TTeeFontEditor(null);
			
			aTeeFontEditor.Align = TAlign.alClient;
			TeePenDlg.Units.TeePenDlg.AddFormTo(aTeeFontEditor, ATab);
			return aTeeFontEditor;
		}
		
		public static bool EditTeeFontEx(Component AOwner, TeCanvas.TTeeFont AFont)
		{
			TTeeFontEditor aTeeFontEditor;
			bool disposeResult;
			
			aTeeFontEditor = new TTeeFontEditor(AOwner);
			
			try
			{
				aTeeFontEditor.BorderStyle = TFormBorderStyle.bsDialog;
				aTeeFontEditor.TheFont = AFont;
				aTeeFontEditor.PanelButtons.Visible = true;
				// Growing the form by the panel's height keeps the editing area at its usual size
				// once the buttons show.
				aTeeFontEditor.Height += aTeeFontEditor.PanelButtons.Height;
				
				// Any modal result other than mrOk yields false.
				disposeResult = (aTeeFontEditor.ShowModal() == TModalResult.mrOk);
			}
			finally
			{
				aTeeFontEditor.Free();
			}
			
			return disposeResult;
		}
		
		public static void InitializeFontEditor()
		{
		}
	}
}
