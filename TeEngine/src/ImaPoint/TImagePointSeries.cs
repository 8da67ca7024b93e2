/*
 * Shows each point as a picture: the constructor loads a bitmap by resource name into the
 * inherited picture, turns transparency on and sizes the pointer to that picture. The picture,
 * transparency flag and OnGetImage event forward straight to the base class and are re-declared
 * here with Browsable(true) so designers show them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Series;
using ImageBar;
using System.Drawing.Drawing2D;
using TeeGDIPlus;
using System.Drawing;
using TeEngine;
using TeeProcs;
using TeCanvas;
using TeePenDlg;
using Borland.Vcl.Messages;
using System.Reflection;
using System.Drawing.Imaging;
namespace ImaPoint
{
	/// <summary>
    /// <para>
    /// Allows to represent each point as a bitmap.
    /// </para>
    /// <para>
    /// It is a Series with the appearance of points can be changed by
    /// specifying a different bitmap.
    /// </para>
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ImaPoint")]
	public class TImagePointSeries : TCustomImagePointSeries
	{
		internal void SetupFields()
		{
			ImageBar.Units.ImageBar.LoadBitmapFromResourceName(FImagePoint.Bitmap, "TeeDefaultImage");
			FImageTransp = true;
			// The pointer is sized after the load so it takes the loaded bitmap's width and
			// height, not whatever size it had before.
			Pointer.ChangeHorizSize(FImagePoint.Width);
			Pointer.ChangeVertSize(FImagePoint.Height);
        }

		public TImagePointSeries(Component AOwner)
			: base(AOwner)
		{
			// Defaults are applied after base(AOwner) has run, so they replace any values set
			// during base construction.
			SetupFields();
		}
		[Browsable(true)]
		public TTeePicture ImagePoint
		{
			get
			{
				TTeePicture result = base.ImagePoint;
				return result;
			}
			[param: In]set
			{
				base.ImagePoint = value;
			}
		}

		[DefaultValue(-1)]
		[Browsable(true)]
		public bool ImageTransparent
		{
			get
			{
				bool result = base.ImageTransparent;
				return result;
			}
			[param: In]set
			{
				base.ImageTransparent = value;
			}
		}

		public event TGetImageEvent OnGetImage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetImage += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetImage -= value;
			}
		}

		/// <summary>
		/// Accessor-method form of OnGetImage, synchronized like the event's add and remove, which
		/// passes straight to the base accessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetImageEvent get_OnGetImage()
		{
			TGetImageEvent result = base.get_OnGetImage();
			return result;
		}

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetImage(TGetImageEvent Value)
        {
            base.set_OnGetImage(Value);
        }
	}
}
