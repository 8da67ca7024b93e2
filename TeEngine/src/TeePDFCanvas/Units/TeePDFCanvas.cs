/*
 * Turns chart values into PDF text: zero-padded integers, font names with spaces removed and style
 * suffixes added, and colours as three fractions from 0 to 1. FixSeparator forces the decimal mark
 * in those fractions to a period. TeeSaveToPDFFile saves a panel in one call and CloneGraphic
 * copies a graphic. The PDF export format is registered at initialization and removed at
 * finalization under the same key.
 */
namespace TeePDFCanvas.Units
{
	using Borland.VclRtl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using Borland.VclXRtl;

	using TeePDFCanvas.Units;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using TeCanvas.Units;
	using TeeProcs.Units;
	using TeeExport.Units;

	public sealed class TeePDFCanvas
	{
		/// <summary>
		/// Left-pads the decimal text of Value with zeros to Len characters, and a negative Value
		/// becomes "0" first. Example: 42 with Len 5 gives "00042" and -7 with Len 3 gives "000".
		/// With 123456 and Len 3, a is negative, so no zeros are added and the text is not cut.
		/// </summary>
		[RTLName("FormatIntToString", RTLNameAttribute.NameType.UnitProc)]
		internal static string FormatIntToString(int Value, int Len)
		{
			#region Variables

			int i;
			int a;
			string St;
			string StValue;

			#endregion

			St = "";
			if (Value < 0)
			{
				StValue = "0";
			}
			else
			{
				StValue = Borland.Vcl.Units.SysUtils.IntToStr(Value);
			}
			a = Len - (StValue == null ? 0 : StValue.Length);
			for (i = 0; i < a; i++)
			{
				St = St + "0";
			}
			St = St + StValue;
			return St;
		}

		[RTLName("WriteStringToStream", RTLNameAttribute.NameType.UnitProc)]
		public static void WriteStringToStream(Borland.Vcl.TStream Stream, [In] AnsiString S)
		{
			// An empty or null buffer writes nothing and never reads Data[0]. Otherwise the first
			// character and the length are handed to Stream.Write.
			if (S.Data != null && S.Data.Length > 0)
			{
				Stream.Write((Borland.Delphi.AnsiChar)S.Data[0], S.Data.Length);
			}
		}

		/// <summary>
		/// Appends ",Bold" and then ",Italic" for the matching styles, then strips every space.
		/// Because Pos is 1-based, the Remove index is one less. Example: a bold italic "Times New
		/// Roman" gives "TimesNewRoman,Bold,Italic".
		/// </summary>
		[RTLName("PDFFontName", RTLNameAttribute.NameType.UnitProc)]
		internal static string PDFFontName(Borland.Vcl.TFont AFont)
		{
			#region Variables

			string St;

			#endregion

			St = AFont.Name;
			if ((AFont.Style & Borland.Vcl.TFontStyles.fsBold) != 0)
			{
				St = St + ",Bold";
			}
			if ((AFont.Style & Borland.Vcl.TFontStyles.fsItalic) != 0)
			{
				St = St + ",Italic";
			}
			while (Borland.Delphi.Units.System.Pos(" ", St) > 0)
			{
				St = St.Remove(Borland.Delphi.Units.System.Pos(" ", St) - 1, 1);
			}
			string Result = St;
			return Result;
		}

		/// <summary>
		/// Replaces each comma with a period, one per loop pass, so a number formatted where the
		/// decimal separator is a comma reads with a period. Example: "0,50 1,00" becomes "0.50
		/// 1.00".
		/// </summary>
		[RTLName("FixSeparator", RTLNameAttribute.NameType.UnitProc)]
		internal static void FixSeparator(ref string St)
		{
			while (Borland.Delphi.Units.System.Pos(",", St) > 0)
			{
				St = St.Substring(0, Borland.Delphi.Units.System.Pos(",", St) - 1) + "." + St.Substring(Borland.Delphi.Units.System.Pos(",", St));
			}
		}

		[RTLName("PDFColor", RTLNameAttribute.NameType.UnitProc)]
		internal static string PDFColor(Borland.Vcl.TColor AColor)
		{
			#region Variables

			string St;

			#endregion

			AColor = (TColor)(Borland.Vcl.Units.Graphics.ColorToRGB(AColor));
			// Each component is multiplied by 1/255 and printed with two decimals. The components
			// are separated by spaces rather than commas, so FixSeparator only changes decimal
			// marks. Example: a component of 128 gives 0.50196 and prints as "0.50".
			St = Borland.Vcl.Units.SysUtils.FormatFloat("0.00", (uint)(Borland.Vcl.Units.Windows.GetRValue((uint)AColor)) * 0.00392156862745098) + " " + Borland.Vcl.Units.SysUtils.FormatFloat("0.00", (uint)(Borland.Vcl.Units.Windows.GetGValue((uint)AColor)) * 0.00392156862745098) + " " + Borland.Vcl.Units.SysUtils.FormatFloat("0.00", (uint)(Borland.Vcl.Units.Windows.GetBValue((uint)AColor)) * 0.00392156862745098);
			FixSeparator(ref St);
			return St;
		}

		[RTLName("TeeSaveToPDFFile", RTLNameAttribute.NameType.UnitProc)]
		public static void TeeSaveToPDFFile(TeeProcs.TCustomTeePanel APanel, [In] string FileName, [DefaultParameterValue(0)] int AWidth, [DefaultParameterValue(0)] int AHeight)
		{
			#region Variables

			TPDFExportFormat E;

			#endregion

			E = new TPDFExportFormat();
			try
			{
				E.Panel = APanel;
				E.Height = AHeight;
				E.Width = AWidth;
				E.SaveToFile(FileName);
			}
			finally
			{
				E.Free();
			}
		}

		[RTLName("CloneGraphic", RTLNameAttribute.NameType.UnitProc)]
		internal static Borland.Vcl.TGraphic CloneGraphic(Borland.Vcl.TGraphic AGraphic)
		{
			#region Variables

			Borland.Vcl.TGraphic Result;

			#endregion

			// Creates a new object of AGraphic's own runtime class, so the copy keeps the
			// subclass, and Assign then copies the content into it. The caller receives a new
			// graphic to own.
			Result = ((object)AGraphic.ClassType() as Borland.Vcl.TGraphic.GraphicClassRef).Create() as Borland.Vcl.TGraphic;
			Result.Assign(AGraphic);
			return Result;
		}

		#region Initialization / Finalization

		#region Finalization

		[Finalization]
		public static void Finalization()
		{
			TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TPDFExportFormat.PdfFormatKeys.cwz);
		}

		#endregion

		#region RegisterPdfFormat

		[Initialization]
		public static void RegisterPdfFormat()
		{
			TeeExport.Units.TeeExport.RegisterTeeExportFormat(TPDFExportFormat.PdfFormatKeys.cwz);
		}

		#endregion

		#endregion

		#region Types

		private static class PdfTypeHolder
		{
			private static TTeePDFImageListEntry TTeePDFImageListEntry;
			private static TTeePDFImageList TTeePDFImageList;
			private static TTeePDFFontListEntry TTeePDFFontListEntry;
			private static TTeePDFFontList TTeePDFFontList;
			private static TFontData TFontData;
			private static TPDFChartObject TPDFChartObject;
			private static TImageType TImageType;
			private static TTeePDFPage TTeePDFPage;
			private static TPDFCanvas TPDFCanvas;
			private static TPDFExportFormat TPDFExportFormat;
		}

		#endregion
	}
;
}
