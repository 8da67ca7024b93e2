/*
 * Wraps standard dialogs for editing a font or a chart brush and for choosing a picture file, each
 * created per call and freed in a finally block. It also clears or loads a picture, and loads
 * numbered brush bitmaps by index.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using TeCanvas;
namespace TeeBrushDlg
{
	namespace Units
	{
		public sealed class TeeBrushDlg
		{
			private const int mrOk = 1;

			public static bool EditTeeFont(Component AOwner, TFont AFont)
			{
				TFontDialog dialog;
				bool Result = false;

				dialog = new TFontDialog(AOwner);
				try
				{
					dialog.Font.Assign(AFont);
					// The font is copied back only when the dialog returns true, so cancelling
					// leaves AFont unchanged.
					if(dialog.Execute() == true)
					{
						AFont.Assign(dialog.Font);
						Result = true;
					}
				}
				finally
				{
					(dialog as TCommonDialog).Free();
				}

				return Result;
			}

			public static bool EditChartBrush(Component AOwner, TChartBrush ChartBrush)
			{
				TBrushDialog form = (TBrushDialog)TeePenDlg.Units.TeePenDlg.TeeCreateForm(TBrushDialog.MetaClass.Instance, AOwner);
				try
				{
					form.TheBrush = ChartBrush;
					TeeProcs.Units.TeeProcs.TeeTranslateControl(form);
					return form.ShowModal() == mrOk;
				}
				finally
				{
					(form as TControl).Free();
				}
			}

			public static string TeeGetPictureFileName(Component AOwner)
			{
				TOpenPictureDialog dialog;
				string Result = "";

				dialog = new TOpenPictureDialog(AOwner);
				try
				{
					if(dialog.Execute() == true)
					{
						Result = dialog.FileName;
					}
				}
				finally
				{
					(dialog as TCommonDialog).Free();
				}

				return Result;
			}

			public static void TeeLoadClearImage(Component AOwner, TPicture AImage)
			{
				// Acts as a toggle: an existing graphic is cleared; otherwise the user picks a
				// file, and an empty name from a cancelled dialog loads nothing.
				if(AImage.Graphic != null)
					AImage.Assign(null);
				else
				{
					string FileName;
					FileName = TeeGetPictureFileName(AOwner);
					if(!String.IsNullOrEmpty(FileName))
						AImage.LoadFromFile(FileName);
				}
			}

			internal static string BrushBitmapName([In] ref BrushIndexState _ref)
			{
				// The name uses Index plus one, so Index 0 maps to "TeeBrush" followed by
				// TeeStr(1).
				string Result = "TeeBrush" + TeeProcs.Units.TeeProcs.TeeStr(1 + _ref.Index);

				return Result;
			}

			public static void GetTeeBrush(int Index, TBitmap ABitmap)
			{
				BrushIndexState _ref;
{
				_ref.Index = Index;
				TeeProcs.Units.TeeProcs.TeeLoadBitmap(ABitmap, BrushBitmapName(ref _ref), "");
}
			}

			public static void InitializeBrushDlg()
			{
			}
		}
	}
}
