/*
 * Exports a chart panel as PNG. TPNGExportFormat keeps the compression level in FCompression,
 * starting at 9, and a pixel format starting at pfDevice; its TTeePNGOptions form is created
 * lazily and linked back through IFormat. The level is kept in step both ways: SetCompression
 * pushes it into the form's up-down when the form exists, and Edit1Change copies the up-down back
 * into FCompression. Saving renders the panel to a bitmap, encodes it through GDI+ and writes the
 * bytes to the caller's stream.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using vcl = Borland.Vcl;
using Borland.Vcl;
using TeeProcs;
using TeeExport;
using TeePNG.Units;
namespace TeePNG
{
	[TUnitName("TeePNG")]
	public class TPNGExportFormat : TTeeExportFormat
	{
		internal int FCompression;
		
		internal vcl.TPixelFormat FPixel;
		
		protected internal TTeePNGOptions FProperties;
		
		/// <summary>
		/// IFormat is set before the position is assigned, and the stored FCompression then
		/// replaces whatever position the form chose when it was created.
		/// </summary>
		internal void CheckProperties()
		{
			if (FProperties == null)
			{
                unchecked
                {
                	FProperties = new TTeePNGOptions(null);
                	FProperties.IFormat = this;
                	FProperties.UpDown1.Position = (short)FCompression;
                }
            }
		}
		
		/// <summary>
		/// Writes the field even when no form exists, so the value is kept and later copied into
		/// the form by CheckProperties.
		/// </summary>
		internal void SetCompression([In]int Value)
		{
			FCompression = Value;
            if (FProperties != null)
            {
                unchecked
                {
                	FProperties.UpDown1.Position = (short)FCompression;
                }
            }
		}
		
		protected internal override void DoCopyToClipboard()
		{
			vcl.TBitmap ABitmap = Bitmap();
			try
			{
                unchecked
                {
                	vcl.Units.Clipbrd.Clipboard().Assign(ABitmap);
                }
			}
			finally
			{
				ABitmap.Free();
			}
		}
		
		public TPNGExportFormat() : base()
		{
            unchecked
            {
            	FCompression = 9;
            	FPixel = vcl.TPixelFormat.pfDevice;
            }
		}
		
		/// <summary>
		/// Renders the panel at Width by Height on a rectangle from 0,0, passing the panel color
		/// and FPixel; for an export of 400 by 300 the rectangle is (0,0)-(400,300). The caller
		/// owns the bitmap and must Free it.
		/// </summary>
		public vcl.TBitmap Bitmap()
		{
			vcl.TColor AColor;
			TCustomTeePanel APanel = Panel;
			vcl.TRect ARect;
			AColor = Panel.Color;
			int Width_ = Width;
			int Height_ = Height;
			ARect.Left = 0;
			ARect.Top = 0;
			ARect.Bottom = Height_;
			ARect.Right = Width_;
			vcl.TBitmap result = APanel.TeeCreateBitmap(AColor, ARect, FPixel);
			return result;
		}

		[Browsable(false)]
		public int Compression
		{
			get
			{
				int result = FCompression;
				return result;
			}
			[param: In]
			set
			{
				int AValue = value;
				SetCompression(AValue);
			}
		}
		
		public override string Description()
		{
			string result = TeeConst.Units.TeeConst.TeeMsg_AsPNG;
			return result;
		}
		
		public override string FileExtension()
		{
			string result = "PNG";
			return result;
		}
		
		public override string FileFilter()
		{
			string result = TeeConst.Units.TeeConst.TeeMsg_PNGFilter;
			return result;
		}
		
		public override vcl.TForm Options([DefaultParameterValue(true)]bool Check)
		{
			if (Check)
			{
				CheckProperties();
			}
            vcl.TForm result;
            unchecked
            {
            	result = FProperties;
            }
            return result;
		}

		[Browsable(false)]
		public vcl.TPixelFormat PixelFormat
		{
			get
			{
				vcl.TPixelFormat result = FPixel;
				return result;
			}
			// Takes effect on the next Bitmap call; nothing is rebuilt here.
			set
			{
				FPixel = value;
			}
		}
		
		/// <summary>
		/// Reads the level from the form's up-down rather than from FCompression, creating the form
		/// first if needed.
		/// </summary>
		public override void SaveToStream(vcl.TStream AStream)
		{
			CheckProperties();
			SaveToStreamCompression(AStream, FProperties.UpDown1.Position);
		}
		
		/// <summary>
		/// GDI+ encodes the bitmap as PNG data and the bytes are written to the stream.
		/// CompressionLevel is accepted but not read here: the GDI+ PNG encoder takes no compression
		/// level. CheckSize runs before Bitmap so the size is settled first.
		/// </summary>
		public void SaveToStreamCompression(vcl.TStream AStream, int CompressionLevel)
		{
			vcl.TBitmap ABitmap;
			CheckSize();
			ABitmap = Bitmap();
			try
			{
				// FromHbitmap builds a GDI+ image from the bitmap handle; that image is disposed
				// in the finally even if Save throws.
				System.Drawing.Image AImage = System.Drawing.Image.FromHbitmap(ABitmap.Handle);
				System.IO.MemoryStream AData = new System.IO.MemoryStream();
				try
				{
					AImage.Save(AData, System.Drawing.Imaging.ImageFormat.Png);
				}
				finally
				{
					AImage.Dispose();
				}
				// The whole PNG is buffered in memory first, and ToArray returns exactly Length
				// bytes, which are written in one call.
				AStream.Write(AData.ToArray(), (int)AData.Length);
			}
			finally
			{
				ABitmap.Free();
			}
		}
		
		static TPNGExportFormat()
		{
            RuntimeHelpers.RunClassConstructor(typeof(TeePNG.Units.TeePNG).TypeHandle);
		}
	}

	[TUnitName("TeePNG")]
	public class TTeePNGOptions : vcl.TForm
	{
		public vcl.TLabel Label1;
		
		public vcl.TEdit Edit1;
		
		public vcl.TUpDown UpDown1;
		internal TPNGExportFormat IFormat;
		
		public void FormCreate(System.Object Sender)
		{
			// CheckProperties assigns the stored level after construction, replacing this value.
			UpDown1.Position = (short)9;
		}
		
		/// <summary>
		/// Does nothing until IFormat is linked, so changes made before CheckProperties sets it do
		/// not reach the export.
		/// </summary>
		public void Edit1Change(System.Object Sender)
		{
			if (IFormat != null)
			{
                unchecked
                {
                	IFormat.FCompression = (int)UpDown1.Position;
                }
            }
		}
        static TTeePNGOptions()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeePNG.Units.TeePNG).TypeHandle);
        }
        
	    #region Constructors

	    public TTeePNGOptions(System.ComponentModel.Component AOwner) : base(AOwner)
	    {
	    }

	    [TIdentifier("CreateNew")]
	    public TTeePNGOptions(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(vcl.TCustomForm.CreateOptions))] vcl.TCustomForm.CreateOptions AOptions) : base(AOwner, Dummy, AOptions)
	    {
	    }
	    #endregion
	}
}
