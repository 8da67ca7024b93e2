/*
 * Options form whose two combo boxes supply the dither and reduction indexes that
 * TGIFExportFormat.GIF reads; the RGCompression radio group is not read there. FormShow resets
 * both selections to defaults. FormCreate makes the form fill its parent.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using TeCanvas;
using TeeGIF.Units;

namespace TeeGIF
{
	[TUnitName("TeeGIF")]
	public class TTeeGIFOptions : Borland.Vcl.TForm
	{
		public Borland.Vcl.TRadioGroup RGCompression;
		public Borland.Vcl.TLabel Label1;
		public TeCanvas.TComboFlat CBDither;
		public Borland.Vcl.TLabel Label2;
		public TeCanvas.TComboFlat CBReduction;

		public void  FormShow(object Sender)
		{
			CBDither.ItemIndex = TeeGIF.Units.TeeGIF.GIFImageDefaultDitherMode;
			// Selects the ninth reduction entry, which GIF() later casts to TColorReduction.
			CBReduction.ItemIndex = 8;
		}
		
		public void  FormCreate(object Sender)
		{
			// alClient stretches the form over its parent's whole client area.
			Align = TAlign.alClient;
		}
		
		static TTeeGIFOptions()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeGIF.Units.TeeGIF).TypeHandle);
		}
		
		public TTeeGIFOptions(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TTeeGIFOptions(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions AOptions) : base(AOwner, Dummy, AOptions)
		{
		}
	}
}
