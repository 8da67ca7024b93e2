/*
 * Opens background-image editor forms. One is embedded into a given tab sheet and returned to the
 * caller. Another is shown modally for a picture and freed in a finally block, and reports whether
 * the user confirmed.
 */
using System.ComponentModel;
using Borland.Vcl;
using TeCanvas;
namespace TeeBackImage
{
	namespace Units
	{
		public sealed class TeeBackImage
		{
			private const int mrOk = 1;

			public static TBackImageEditor InsertImageEditor(TTabSheet ATab)
			{
				TBackImageEditor form = new TBackImageEditor(null);
				TeePenDlg.Units.TeePenDlg.AddFormTo(form, ATab);
				return form;
			}

			public static bool EditTeePicture(Component AOwner, TTeePicture APicture)
			{
				TBackImageEditor form = new TBackImageEditor(AOwner);
				try
				{
					form.PanelButtons.Show();
					form.RefreshControls(APicture);
					// True only when the modal result equals 1.
					return form.ShowModal() == mrOk;
				}
				finally
				{
					(form as TControl).Free();
				}
			}

			public static void InitializeBackImage()
			{
			}
		}
	}
}
