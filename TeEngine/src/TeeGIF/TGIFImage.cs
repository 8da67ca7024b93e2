/*
 * Bitmap subclass that carries GIF settings as plain stored values, with no validation in the
 * setters. GIF() in the export format fills in DitherMode and ColorReduction.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using TeeGIF.Units;

namespace TeeGIF
{
	[TUnitName("TeeGIF")]
	public class TGIFImage : Borland.Vcl.TBitmap
	{
		internal int FCompression;
		internal int FDitherMode;
		internal TColorReduction FColorReduction;
		
		/// <summary>
		/// GIF() never assigns this, so exported images keep the field's default of 0.
		/// </summary>
		[Browsable(false)]
		public int Compression
		{
			get
			{
				int Result = 0;
				Result = FCompression;
				return Result;
			}

			set
			{
				FCompression = value;
			}
		} // Compression
		
		[Browsable(false)]
		public int DitherMode
		{
			get
			{
				int Result = 0;
				Result = FDitherMode;
				return Result;
			}

			set
			{
				FDitherMode = value;
			}
		} // DitherMode
		
		[Browsable(false)]
		public TColorReduction ColorReduction
		{
			get
			{
				TColorReduction Result;
				Result = FColorReduction;
				return Result;
			}

			set
			{
				FColorReduction = value;
			}
		} // ColorReduction
		
		static TGIFImage()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeGIF.Units.TeeGIF).TypeHandle);
		}
	}
}
