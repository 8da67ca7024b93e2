/*
 * Turns colours into quoted names or hex strings, saves a panel to a file through
 * TFlexExportFormat, and lists or deletes files that match a wildcard. The static constructor
 * first forces the class constructors of each listed dependency unit to run. It then hands
 * Finalization to a runtime hook and calls RegisterFlexExports, so the export format is registered
 * as soon as this class is first touched. Finalization passes the same TFlexExportFormat.ale.cyk
 * value to UnRegisterTeeExportFormat that registration added.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using TeeFlexCanvas.Units;
using TeeExport.Units;
using TeeJPEG.Units;
using TeCanvas.Units;
using TeeConst.Units;
using TeeProcs.Units;
using TeeStringsEditor.Units;
using TeePenDlg.Units;

namespace TeeFlexCanvas.Units
{
    /// <summary>A class from the TeeFlexCanvas unit.</summary>
	public sealed class TeeFlexCanvas
	{
		/// <summary>
		/// Normalises the colour, then narrows it by value range into one of four small switches.
		/// Fifteen exact values get a name, and anything else becomes "0x" followed by red, green
		/// and blue as two hex digits each.
		/// </summary>
		internal static string ColorInternal(TColor AColor)
		{
			string Result;
			// ColorToRGB turns VCL system-colour values into plain RGB values, so the range tests
			// below compare real colours.
			AColor = (TColor) Borland.Vcl.Units.Graphics.ColorToRGB(AColor);
			// The three thresholds split the value space so that each switch only sees colours in
			// its own range; a named case put in a switch outside its range would never match and
			// would fall to the hex default.
			if ((int) AColor < 8388608)
			{
				if ((int) AColor < 32768)
				{
					switch ((int) AColor)
					{
						case 0:
							Result = "black";
							break;
						case 128:
							Result = "maroon";
							break;
						case 255:
							Result = "red";
							break;
						default:
							Result = "0x" + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetRValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetGValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetBValue((uint) AColor), 2);
							break;
					}
					return Result;
				}
				switch ((int) AColor)
				{
					case 32768:
						Result = "green";
						break;
					case 32896:
						Result = "olive";
						break;
					case 65280:
						Result = "lime";
						break;
					case 65535:
						Result = "yellow";
						break;
					default:
						// Example: 3368601 (0x00336699) is below 8388608 and at least 32768, so it
						// reaches this switch and matches no case. GetRValue, GetGValue and
						// GetBValue read the low, middle and high bytes, and IntToHex pads each to
						// two digits, giving "0x996633".
						Result = "0x" + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetRValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetGValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetBValue((uint) AColor), 2);
						break;
				}
				return Result;
			}
			if ((int) AColor < 12632256)
			{
				switch ((int) AColor)
				{
					case 8388608:
						Result = "navy";
						break;
					case 8388736:
						Result = "purple";
						break;
					case 8421376:
						Result = "teal";
						break;
					case 8421504:
						Result = "gray";
						break;
					default:
						Result = "0x" + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetRValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetGValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetBValue((uint) AColor), 2);
						break;
				}
				return Result;
			}
			switch ((int) AColor)
			{
				case 16777215:
					Result = "white";
					break;
				case 16711680:
					Result = "blue";
					break;
				case 12632256:
					Result = "silver";
					break;
				case 16711935:
					Result = "fuchsia";
					break;
				default:
					Result = "0x" + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetRValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetGValue((uint) AColor), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int) Borland.Vcl.Units.Windows.GetBValue((uint) AColor), 2);
					break;
			}
			return Result;
		}

		/// <summary>
		/// Wraps ColorInternal's result in double quotes, so a colour of 128 yields the text maroon
		/// with the quote characters included.
		/// </summary>
		internal static string FlexColor(TColor AColor)
		{
			string Result = "\"" + ColorInternal(AColor) + "\"";
			return Result;
		}

		/// <summary>
		/// Returns FileName exactly as passed, with no path lookup or expansion.
		/// </summary>
		internal static string LongPathName([In] string FileName)
		{
			string Result = FileName;
			return Result;
		}

		/// <summary>
		/// Builds a TFlexExportFormat, copies the panel, size and image flag onto it, and saves.
		/// The try/finally frees the exporter even when SaveToFile throws.
		/// </summary>
		public static void TeeSaveToFlexFile(TeeProcs.TCustomTeePanel APanel, [In] string FileName, int AWidth = 0, int AHeight = 0, bool EmbededImages = true)
		{
			TFlexExportFormat FlexFormat = new TFlexExportFormat();
			try
			{
				FlexFormat.Panel = APanel;
				FlexFormat.Height = AHeight;
				FlexFormat.Width = AWidth;
				// ImagePath gets the directory part of FileName including its trailing separator,
				// for example dir\ from dir\name.
				FlexFormat.ImagePath = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName);
				FlexFormat.EmbeddImages = EmbededImages;
				FlexFormat.SaveToFile(FileName);
			}
			finally
			{
				FlexFormat.Free();
			}
		}

		/// <summary>
		/// Returns a new TStringList, which the caller must free, holding the bare names (without
		/// directory) of non-directory entries that match the pattern. When nothing matches, the
		/// list is empty rather than null.
		/// </summary>
		internal static TStringList GetFilesFromDir([In] string PathAndWildcards)
		{
			TStringList Result = new TStringList();
			TSearchRec SearchRec = default(TSearchRec);
			
			// 63 is the SysUtils faAnyFile mask, so hidden and system files are included.
			// FindClose runs only when FindFirst succeeded, because otherwise there is no search
			// to close.
			if (Borland.Vcl.Units.SysUtils.FindFirst(PathAndWildcards, 63, ref SearchRec) == 0)
			{
				// FindNext returns 0 while more entries remain, so the loop stops at the first
				// nonzero result.
				do
				{
					// 16 is the faDirectory bit, so subdirectory entries are left out of the list.
					if ((SearchRec.Attr & 16) != 16)
					{
						Result.Add(SearchRec.Name);
					}
				}
				while (!(Borland.Vcl.Units.SysUtils.FindNext(ref SearchRec) != 0));
				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			}
			return Result;
		}

		/// <summary>
		/// Lists the matches with GetFilesFromDir and deletes each one by prefixing Path again,
		/// since the list holds bare names. The list is freed in finally even if a deletion throws.
		/// </summary>
		internal static void DeleteFiles([In] string Path, [In] string Wildcards)
		{
			TStringList FilesFound = GetFilesFromDir(Path + "\\" + Wildcards);
			try
			{
				for (int iFile = 0; iFile < FilesFound.Count; iFile++)
				{
					Borland.Vcl.Units.SysUtils.DeleteFile(Path + "\\" + FilesFound.get_Strings(iFile));
				}
			}
			finally
			{
				FilesFound.Free();
			}
		}

        /// <summary>Finalization procedure for the TeeFlexCanvas unit.</summary>
        public static void Finalization()
        {
            TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TFlexExportFormat.ale.cyk);
        }

        /// <summary>Initialization procedure for the TeeFlexCanvas unit.</summary>
        public static void RegisterFlexExports()
        {
            TeeExport.Units.TeeExport.RegisterTeeExportFormat(TFlexExportFormat.ale.cyk);
            // Registers TFlexOptions.alf.cyl with the VCL class registry, which FindClass and
            // stream reading search by name; RegisterClass takes it through a ClassReference cast.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TFlexOptions.alf.cyl);
        }

        /// <summary>
        /// Order matters: dependency class constructors run before registration, so registration
        /// sees their units initialised. The call that names this class itself runs while its own
        /// initialiser is already in progress, which the runtime treats as started and does not
        /// repeat.
        /// </summary>
        static TeeFlexCanvas()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFlexCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeExport.Units.TeeExport).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeJPEG.Units.TeeJPEG).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeStringsEditor.Units.TeeStringsEditor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterFlexExports();
        }

	}

}
