/*
 * Shows a modal filters editor for a graphic and its filter list. An overload takes both from a
 * TTeePicture and repaints it after confirmation. The file also smooth-stretches a graphic into a
 * picture at a requested size.
 */
using System.ComponentModel;
using Borland.Vcl;
using TeCanvas;
namespace TeeFiltersEditor
{
	namespace Units
	{
		public sealed class TeeFiltersEditor
		{
			private const int mrOk = 1;

			public static bool ShowFiltersEditor(Component AOwner, TGraphic APicture, TFilterItems AFilters)
			{
				TFiltersEditor form = new TFiltersEditor(AOwner);
				try
				{
					form.Picture = APicture;
					form.FilterItems = AFilters;
					return form.ShowModal() == mrOk;
				}
				finally
				{
					(form as TControl).Free();
				}
			}

			public static bool ShowFiltersEditor(Component AOwner, TTeePicture APicture)
			{
				// Repaint runs only when the dialog returned mrOk, so a cancelled edit does not
				// redraw.
				bool Result = ShowFiltersEditor(AOwner, APicture.Graphic, APicture.Filters);
				if(Result == true)
				{
					APicture.Repaint();
				}
				return Result;
			}

			internal static void StretchTo(TGraphic Graphic, TPicture Picture, int AWidth, int AHeight)
			{
				TBitmap Source;
				TBitmap Bitmap;

				Source = new TBitmap();
				try
				{
					TeCanvas.Units.TeCanvas.TeeSetBitmapSize(Source, AWidth, AHeight);

					if(Graphic is TBitmap)
						Bitmap = Graphic as TBitmap;
					else
					{
						Bitmap = new TBitmap();
						Bitmap.Assign(Graphic);
					}

					try
					{
						TeCanvas.Units.TeCanvas.SmoothStretch(Bitmap, Source);
						Picture.Assign(Source);
					}
					finally
					{
						// Only the temporary bitmap copied from a non-bitmap graphic is freed; a
						// TBitmap passed in is used directly and not freed here.
						if(!(Graphic is TBitmap))
							(Bitmap as TGraphic).Free();
					}
				}
				finally
				{
					(Source as TGraphic).Free();
				}
			}

			public static void InitializeFiltersEditor()
			{
			}
		}
	}
}
