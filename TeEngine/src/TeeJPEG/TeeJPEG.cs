/*
 * Exports a chart panel as a JPEG image. TJPEGExportFormat creates its TTeeJPEGOptions form lazily
 * and uses the form's controls as the only store for its settings: the gray checkbox, the
 * performance radio group and the quality up-down are read each time Jpeg builds an image. Jpeg
 * starts from a copy of the unit's JPEGDefaults record, overrides three fields from the form and
 * asks the unit to render the panel at the checked size. SaveToStream and DoCopyToClipboard each
 * build one image, use it and free it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using vcl = Borland.Vcl;
using Borland.Vcl;
using TeeExport;
using TeeJPEG.Units;
namespace TeeJPEG
{
	[StructLayout(LayoutKind.Sequential, Pack = 1), TUnitName("TeeJPEG")]
	public struct TJPEGDefaults
	{
		public bool GrayScale;
		
		public bool ProgressiveEncoding;
		
		public int CompressionQuality;
		
		public vcl.TPixelFormat PixelFormat;
		
		public bool ProgressiveDisplay;
		
		public TJPEGPerformance Performance;
		
		public int Scale;
		
		public bool Smoothing;
		static TJPEGDefaults()
		{
            RuntimeHelpers.RunClassConstructor(typeof(TeeJPEG.Units.TeeJPEG).TypeHandle);
		}
	}

	[TUnitName("TeeJPEG")]
	public class TJPEGExportFormat : TTeeExportFormat
	{
		/// <summary>
		/// Created on first need by CheckProperties; stays null until Options(true), Quality or
		/// Jpeg is called.
		/// </summary>
		protected internal TTeeJPEGOptions FProperties;
		
		internal void CheckProperties()
		{
			if (FProperties == null)
			{
                unchecked
                {
                	FProperties = new TTeeJPEGOptions((System.ComponentModel.Component)null);
                }
			}
        }
		
		/// <summary>
		/// Goes through Options(true) so the form exists, then reads quality from the up-down; the
		/// value lives only in that control, with no separate field.
		/// </summary>
		internal int GetQuality()
		{
			int result;
			Options(true);
            unchecked
            {
            	result = (int)FProperties.UpDown1.Position;
            }
            return result;
		}
		
		/// <summary>
		/// The cast to short is unchecked, so a value outside its range wraps before the control
		/// gets it: 70000 becomes 4464.
		/// </summary>
		internal void SetQuality([In]int Value)
		{
			Options(true);
            unchecked
            {
            	FProperties.UpDown1.Position = (short)Value;
            }
		}
		
		protected internal override void DoCopyToClipboard()
		{
			TJPEGImage AJpeg = Jpeg();
			try
			{
				vcl.Units.Clipbrd.Clipboard().Assign(AJpeg);
			}
			finally
			{
				AJpeg.Free();
			}
		}
		
		/// <summary>
		/// Disposed_ guards the body, so repeated calls run base.Dispose only once.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override string Description()
		{
			string result = TeeConst.Units.TeeConst.TeeMsg_AsJPEG;
			return result;
		}
		
		public override string FileExtension()
		{
			string result = "jpg";
			return result;
		}
		
		public override string FileFilter()
		{
			string result = TeeConst.Units.TeeConst.TeeMsg_JPEGFilter;
			return result;
		}
		
		[return: TAliasType(typeof(vcl.TGraphic.GraphicClassRef))]
		public override vcl.TGraphic.GraphicClassRef GraphicClass()
		{
            vcl.TGraphic.GraphicClassRef result;
            unchecked
            {
            	result = TJPEGImage.ClassMeta.Instance;
            }
            return result;
		}
		
		/// <summary>
		/// Builds a new image that the caller owns and must Free, and throws if no panel is set.
		/// Because TJPEGDefaults is a struct, changing ADefaults leaves the unit's shared defaults
		/// untouched.
		/// </summary>
		public TJPEGImage Jpeg()
		{
			TJPEGImage result;
			TJPEGDefaults ADefaults;
			if (Panel == null)
			{
				throw new System.Exception(TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet);
			}
			CheckProperties();
			ADefaults = TeeJPEG.Units.TeeJPEG.JPEGDefaults;
			ADefaults.GrayScale = FProperties.CBGray.Checked;
			ADefaults.CompressionQuality = FProperties.UpDown1.Position;
            unchecked
            {
            	// ItemIndex passes through byte before the enum cast, so with no item selected, -1
            	// becomes 255.
            	ADefaults.Performance = (TJPEGPerformance)(byte)FProperties.RGPerf.ItemIndex;
            	CheckSize();
            	result = TeeJPEG.Units.TeeJPEG.TeeGetJPEGImageParams(Panel, ADefaults, 0, 0, Width, Height);
            }
            return result;
		}
		
		/// <summary>
		/// With Check false no form is created, so the result is null until something else has
		/// built it.
		/// </summary>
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
		
		public override void SaveToStream(vcl.TStream Stream)
		{
			TJPEGImage AJpeg = Jpeg();
			try
			{
				AJpeg.SaveToStream(Stream);
			}
			finally
			{
				AJpeg.Free();
			}
		}

		[Browsable(false)]
		public int Quality
		{
			get
			{
				int result = GetQuality();
				return result;
			}
			[param: In]
			set
			{
				int AValue = value;
				SetQuality(AValue);
			}
		}

		static TJPEGExportFormat()
		{
            RuntimeHelpers.RunClassConstructor(typeof(TeeJPEG.Units.TeeJPEG).TypeHandle);
		}
	}

	/// <summary>
	/// A bitmap subclass carrying the same JPEG settings as public fields; GraphicClass reports
	/// this class as the export's graphic type.
	/// </summary>
	[TUnitName("TeeJPEG")]
	public class TJPEGImage : vcl.TBitmap
	{
		public bool GrayScale;
		
		public bool ProgressiveEncoding;
		
		public int CompressionQuality;
		
		public vcl.TPixelFormat PixelFormat;
		
		public bool ProgressiveDisplay;
		
		public TJPEGPerformance Performance;
		
		
		public int Scale;
		
		public bool Smoothing;
        static TJPEGImage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeJPEG.Units.TeeJPEG).TypeHandle);
        }
	}

	[TUnitName("TeeJPEG")]
	public class TTeeJPEGOptions : vcl.TForm
	{
		public vcl.TCheckBox CBGray;
		
		public vcl.TRadioGroup RGPerf;
		
		public vcl.TLabel Label1;
		
		public vcl.TEdit EQuality;
		
		public vcl.TUpDown UpDown1;
		
		public void FormCreate(System.Object Sender)
		{
            unchecked
            {
            	Align = vcl.TAlign.alClient;
            }
		}
        static TTeeJPEGOptions()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeJPEG.Units.TeeJPEG).TypeHandle);
        }
        
	    #region Constructors

	    public TTeeJPEGOptions(System.ComponentModel.Component AOwner) : base(AOwner)
	    {
	    }

	    [TIdentifier("CreateNew")]
	    public TTeeJPEGOptions(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(vcl.TCustomForm.CreateOptions))] vcl.TCustomForm.CreateOptions AOptions) : base(AOwner, Dummy, AOptions)
	    {
	    }
	    #endregion
	}
}
