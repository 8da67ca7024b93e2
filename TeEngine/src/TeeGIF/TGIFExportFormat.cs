/*
 * Exports a chart panel as a GIF. GIF() renders the panel into a bitmap at the export Width and
 * Height, filled with the panel color. It copies that bitmap into a TGIFImage along with the
 * dither and color-reduction choices from the options form. SaveToStream and DoCopyToClipboard
 * both build the image through GIF() and free it in a finally block. The options form is created
 * lazily, so GIF() and Options(true) always find it present.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using TeeExport;
using TeeConst.Units;
using TeeProcs;
using TeeGIF.Units;
using TeCanvas;

namespace TeeGIF
{
	[TUnitName("TeeGIF")]
	public class TGIFExportFormat : TeeExport.TTeeExportFormat
	{
		protected internal TTeeGIFOptions FProperties;
		
		/// <summary>
		/// On first use this creates the form with no owner and calls FormShow directly to load the
		/// default selections; later calls keep the existing form and whatever the user picked.
		/// </summary>
		internal void  CheckProperties()
		{
			if (FProperties == null)
			{
				FProperties = new TTeeGIFOptions(null);
				FProperties.FormShow(this);
			}
		}
		
		protected internal override void  DoCopyToClipboard()
		{
			TGIFImage IMG = GIF();
			try
			{
				Borland.Vcl.Units.Clipbrd.Clipboard().Assign(IMG);
			}
			finally
			{
				IMG.Free();
			}
		}
		
		public override string Description()
		{
			string Result;
			Result = TeeConst.Units.TeeConst.TeeMsg_AsGIF;
			return Result;
		}
		
		public override string FileExtension()
		{
			string Result;
			Result = "gif";
			return Result;
		}
		
		public override string FileFilter()
		{
			string Result;
			Result = TeeConst.Units.TeeConst.TeeMsg_GIFFilter;
			return Result;
		}
		
		[return: TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))]
		public override Borland.Vcl.TGraphic.GraphicClassRef GraphicClass()
		{
			Borland.Vcl.TGraphic.GraphicClassRef Result = TGIFImage.MetaClass.Instance;
			return Result;
		}
		
		public TGIFImage GIF()
		{
			CheckProperties();
			// CheckSize runs before Width and Height are read for the render rectangle below.
			CheckSize();
			TGIFImage Result = new TGIFImage();
			Result.DitherMode = FProperties.CBDither.ItemIndex;
			// The combo box index is cast straight to TColorReduction, so the list order must
			// match the enum's values.
			Result.ColorReduction = (TColorReduction) FProperties.CBReduction.ItemIndex;
			TColor tempColor1 = Panel.Color;
			TRect tempRect1 = new TRect();
			tempRect1.Left = 0;
			tempRect1.Top = 0;
			tempRect1.Bottom = Height;
			tempRect1.Right = Width;
			// The bitmap is freed right after Assign, even if Assign throws, so only the GIF image
			// outlives this method.
			Borland.Vcl.TBitmap tempBitmap1 = Panel.TeeCreateBitmap(tempColor1, tempRect1, TPixelFormat.pfDevice);
			try
			{
				Result.Assign(tempBitmap1);
			}
			finally
			{
				tempBitmap1.Free();
			}
			return Result;
		}
		
		/// <summary>
		/// With Check false and no prior GIF() or Options(true) call, FProperties is still null and
		/// null is returned.
		/// </summary>
		public override Borland.Vcl.TForm Options([DefaultParameterValue(true)] bool Check)
		{
			if (Check)
				CheckProperties();
			Borland.Vcl.TForm Result = FProperties;
			return Result;
		}
		
		public override void  SaveToStream(Borland.Vcl.TStream Stream)
		{
			TGIFImage IMG = GIF();
			try
			{
				IMG.SaveToStream(Stream);
			}
			finally
			{
				IMG.Free();
			}
		}
		
		/// <summary>
		/// Forces the TeeGIF unit's class constructor to run before this type is first used.
		/// </summary>
		static TGIFExportFormat()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeGIF.Units.TeeGIF).TypeHandle);
		}
	}
}
