/*
 * Loads and saves charts in a stream format that starts with a four-byte header: a two-byte magic
 * field and a two-byte version. Component data written by TWriterAccess follows the header, and
 * the code converts between that binary form and a text form. Loading checks the header, converts
 * text input into a temporary memory stream, reads the chart as the root component and can then
 * read series data left in the stream. Saving writes the header, clears the chart name outside
 * design time, marks each series to save or skip its data, writes the component and, for text
 * output, converts the binary result. The static constructor registers two chart class references,
 * and Finalization unregisters them.
 */
using System;
using Borland.Vcl;

namespace TeeStore.Units
{
	public sealed class TeeStore
	{
		public const string TeeTextLineSeparator = "\r\n";

		/// <summary>
		/// Value of the two-byte magic field that marks binary content; any other value is treated
		/// as text or rejected.
		/// </summary>
		private const int TeeMagicBinary = 12384;
		/// <summary>
		/// Bit tested against the chart's ComponentState to tell whether it is being designed.
		/// </summary>
		private const int ComponentStateDesigning = 16;

		static TeeStore()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterChartClasses();
		}

		internal static void ReadChartData(Borland.Vcl.TStream AStream, Chart.TCustomChart AChart)
		{
			// Asks each series in index order to read its own data, so the data must follow the
			// component data in that same order.
			for (int K = 0,__end = AChart.SeriesCount() - 1; K <= __end; K++)
				AChart[K].ReadData(AStream);
		}

		/// <summary>
		/// Reads four bytes from the current position and leaves the stream past them; callers that
		/// only peek must restore Position themselves.
		/// </summary>
		internal static void ReadHeader(Borland.Vcl.TStream Stream, ref TTeeFileHeader Header)
		{
			Stream.Read(ref Header.Magic, 2);
			Stream.Read(ref Header.Version, 2);
		}

		/// <summary>
		/// Peeks at the header and puts the position back, so the caller reads on from where it
		/// started.
		/// </summary>
		internal static bool TeeFileIsValid(Borland.Vcl.TStream Stream)
		{
			TTeeFileHeader Header = new TTeeFileHeader();
			bool result = false;
			int OldPos = (int)(Stream.Position);
			ReadHeader(Stream, ref Header);
			result = Header.Magic == TeeMagicBinary;
			if (!result)
				result = (char)(byte)Header.Magic == 'O' || (char)(byte)Header.Magic == 'o';
			Stream.Position = OldPos;
			return result;
		}

		/// <summary>
		/// True only when the magic field equals TeeMagicBinary; the header is not consumed.
		/// </summary>
		internal static bool TeeFileIsBinary(Borland.Vcl.TStream Stream)
		{
			int OldPos = (int)(Stream.Position);
			bool result;
			TTeeFileHeader Header = new TTeeFileHeader();
			ReadHeader(Stream, ref Header);
			result = Header.Magic == TeeMagicBinary;
			Stream.Position = OldPos;
			return result;
		}

		/// <summary>
		/// Writes the layout ReadHeader expects: magic first, then version 343, two bytes each.
		/// </summary>
		internal static void TeeWriteHeader(Borland.Vcl.TStream AStream)
		{
			TTeeFileHeader Header;
			Header.Magic = TeeMagicBinary;
			Header.Version = 343;
			AStream.Write(Header.Magic, 2);
			AStream.Write(Header.Version, 2);
		}

		/// <summary>
		/// Text input becomes a header plus binary component data, binary input is copied
		/// unchanged, and anything else raises TeeMsg_WrongTeeFileFormat.
		/// </summary>
		internal static void ConvertTeeToBinary(Borland.Vcl.TStream SInput, Borland.Vcl.TStream SOutput)
		{
			if (TeeFileIsValid(SInput))
			{
				if (!TeeFileIsBinary(SInput))
				{
					TeeWriteHeader(SOutput);
					Borland.Vcl.Units.Classes.ObjectTextToBinary(SInput, SOutput);
				}
				else
					SOutput.CopyFrom(SInput, SInput.Size);
			}
			else
				throw new TeEngine.ChartException(TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat);
		}

		internal static void ConvertTeeToText(Borland.Vcl.TStream SInput, Borland.Vcl.TStream SOutput)
		{
			TTeeFileHeader AHeader = new TTeeFileHeader();
			if (TeeFileIsValid(SInput))
			{
				if (TeeFileIsBinary(SInput))
				{
					// Skips the four header bytes so ObjectBinaryToText starts at the component
					// data.
					ReadHeader(SInput, ref AHeader);
					Borland.Vcl.Units.Classes.ObjectBinaryToText(SInput, SOutput);
				}
				else
					SOutput.CopyFrom(SInput, SInput.Size);
			}
			else
				throw new TeEngine.ChartException(TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat);
		}

		/// <summary>
		/// The chart loses its series and tools before reading, so a failed read leaves it without
		/// them. ACheckError is handed to the reader, and TryReadData allows reading series data
		/// stored after the component.
		/// </summary>
		public static void LoadChartFromStreamCheck(ref Chart.TCustomChart AChart, Borland.Vcl.TStream AStream, TProcTeeCheckError ACheckError = null, bool TryReadData = false)
		{
			// A zero-length stream is rejected before any header is read.
			if (AStream.Size == 0)
				throw new TeEngine.ChartException(TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile);
			TChartReader AReader;
			Chart.TCustomChart OldChart;
			Borland.Vcl.TStream OldStream;
			string OldName = "";
			TTeeFileHeader AHeader = new TTeeFileHeader();
			if (TeeFileIsValid(AStream))
			{
				AChart.AutoRepaint = false;
				AChart.FreeAllSeries(null);
				AChart.Tools.Clear();
				OldStream = AStream;
				if (!TeeFileIsBinary(AStream))
				{
					// Text input is converted into a temporary memory stream, and AStream points
					// at it for the rest of the load.
					AStream = new Borland.Vcl.TMemoryStream();
					ConvertTeeToBinary(OldStream, AStream);
					// Rewinds so ReadHeader below starts at the header ConvertTeeToBinary wrote.
					AStream.Position = 0;
				}
				// Consumes the header so the reader starts at the component data.
				ReadHeader(AStream, ref AHeader);
				AReader = new TChartReader(AStream, 4096);
				try
				{
					AReader.OnFindMethod = new Borland.Vcl.TFindMethodEvent(AReader.FindMethodEvent);
					AReader.CheckError = ACheckError;
					OldChart = AChart;
					try
					{
						// Keeps the current name so that, when its comparison with "" is nonzero,
						// it is assigned back after reading.
						OldName = AChart.Name;
						AReader.ReadRootComponent(AChart);
					}
					finally
					{
						// Restores the reference passed in, whether or not reading throws.
						AChart = OldChart;
					}
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(OldName, "" ) != 0)
						AChart.Name = OldName;
				}
				finally
				{
					AReader.Free();
				}
				if (AChart != null)
				{
					// Series data is read only when requested and when bytes remain after the
					// component data.
					if (TryReadData && AStream.Size > AStream.Position)
						ReadChartData(AStream, AChart);
					AChart.AutoRepaint = true;
					AChart.Invalidate();
				}
				else
					throw new TeEngine.ChartException(TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile);
				// Frees only the temporary memory stream; the caller's stream stays open.
				if (!object.Equals(OldStream, AStream))
					AStream.Free();
			}
			else
				throw new TeEngine.ChartException(TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat);
		}

		public static void LoadChartFromStream(ref Chart.TCustomChart AChart, Borland.Vcl.TStream AStream)
		{
			LoadChartFromStreamCheck(ref AChart, AStream, null, false);
		}

		/// <summary>
		/// Appends a dot and TeeMsg_TeeExtension when the extracted extension compares to "" with
		/// result zero; otherwise the name is returned unchanged.
		/// </summary>
		public static string TeeCheckExtension([System.Runtime.InteropServices.In] string AFileName)
		{
			string result;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.ExtractFileExt(AFileName), "" ) == 0)
				result = AFileName + "." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
			else
				result = AFileName;
			return result;
		}

		public static void LoadChartFromFileCheck(ref Chart.TCustomChart AChart, [System.Runtime.InteropServices.In] string AName, TProcTeeCheckError ACheckError)
		{
			Borland.Vcl.TFileStream AStream = new Borland.Vcl.TFileStream(TeeCheckExtension(AName), (ushort)32);
			try
			{
				LoadChartFromStreamCheck(ref AChart, AStream, ACheckError, false);
			}
			finally
			{
				AStream.Free();
			}
		}

		public static void LoadChartFromFile(ref Chart.TCustomChart AChart, [System.Runtime.InteropServices.In] string AFileName)
		{
			LoadChartFromFileCheck(ref AChart, AFileName, null);
		}

		/// <summary>
		/// The output file is opened inside the input's try block, and both streams are freed in
		/// reverse order of opening, even when conversion throws.
		/// </summary>
		internal static void ConvertTeeFile([System.Runtime.InteropServices.In] string InputFile, [System.Runtime.InteropServices.In] string OutputFile, bool ToText)
		{
			Borland.Vcl.TFileStream SInput = new Borland.Vcl.TFileStream(InputFile, (ushort)0);
			try
			{
				Borland.Vcl.TFileStream SOutput = new Borland.Vcl.TFileStream(OutputFile, (ushort)65535);
				try
				{
					if (ToText)
						ConvertTeeToText(SInput, SOutput);
					else
						ConvertTeeToBinary(SInput, SOutput);
				}
				finally
				{
					SOutput.Free();
				}
			}
			finally
			{
				SInput.Free();
			}
		}

		public static void ConvertTeeFileToText([System.Runtime.InteropServices.In] string InputFile, [System.Runtime.InteropServices.In] string OutputFile)
		{
			ConvertTeeFile(InputFile, OutputFile, true);
		}

		public static void ConvertTeeFileToBinary([System.Runtime.InteropServices.In] string InputFile, [System.Runtime.InteropServices.In] string OutputFile)
		{
			ConvertTeeFile(InputFile, OutputFile, false);
		}

		/// <summary>
		/// With TextFormat, the binary form is first written to a temporary memory stream and then
		/// converted into the caller's stream kept in FinalStream. The temporary stream is freed in
		/// the outer finally block.
		/// </summary>
		public static void SaveChartToStream(Chart.TCustomChart AChart, Borland.Vcl.TStream AStream, bool IncludeData = true, bool TextFormat = false)
		{
			TeEngine.TChartSeries OneSeries;
			Chart.TCustomChart OldChart;
			string OldName = "";
			TWriterAccess MyWriter;
			Borland.Vcl.TStream FinalStream = AStream;
			if (TextFormat)
				AStream = new Borland.Vcl.TMemoryStream();
			try
			{
				TeeWriteHeader(AStream);
				OldChart = AChart;
				// Outside design time the name is cleared before writing and restored afterwards,
				// so the stored component carries no name; at design time it is kept.
				if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(AChart) & ComponentStateDesigning) == 0)
				{
					OldName = AChart.Name;
					AChart.Name = "";
				}
				for (int t = 0,__end = AChart.SeriesCount() - 1; t <= __end; t++)
				{
					OneSeries = AChart[t];
					// IncludeData chooses between forcing and suppressing each series' data; both
					// flags are reset on every series in the finally block below.
					if (IncludeData)
						OneSeries.ForceSaveData = true;
					else
						OneSeries.DontSaveData = true;
				}
				try
				{
					MyWriter = new TWriterAccess(AStream, 4096);
					try
					{
						// The chart's owner becomes the writer root, or the chart itself when it
						// has no owner.
						System.ComponentModel.Component ARoot = Borland.Vcl.TComponentHelper.get_Owner(AChart);
						if (ARoot == null)
							ARoot = AChart;
						MyWriter.DoSetRoot(ARoot);
						MyWriter.WriteSignature();
						MyWriter.WriteComponent(AChart);
					}
					finally
					{
						MyWriter.Free();
					}
				}
				finally
				{
					for (int t = 0,__end = AChart.SeriesCount() - 1; t <= __end; t++)
					{
						OneSeries = AChart[t];
						OneSeries.ForceSaveData = false;
						OneSeries.DontSaveData = false;
					}
				}
				AChart = OldChart;
				if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(AChart) & ComponentStateDesigning) == 0)
					AChart.Name = OldName;
				if (TextFormat)
				{
					// Rewinds the temporary stream so ConvertTeeToText sees the header
					// TeeWriteHeader put at its start.
					AStream.Position = 0;
					ConvertTeeToText(AStream, FinalStream);
				}
			}
			finally
			{
				if (TextFormat)
					AStream.Free();
			}
		}

		/// <summary>
		/// Always writes text format, then rewinds the caller's stream to position 0 and converts
		/// its content to XML from there.
		/// </summary>
		public static void SaveChartToXMLStream(Chart.TCustomChart AChart, Borland.Vcl.TStream AStream, bool IncludeData = true, bool XMLHeader = true)
		{
			SaveChartToStream(AChart, AStream, IncludeData, true);
			AStream.Position = 0;
			TeeProcs.Units.TeeProcs.ConvertTextToXML(AStream, XMLHeader);
		}

		public static void SaveChartToFile(Chart.TCustomChart AChart, [System.Runtime.InteropServices.In] string AFileName, bool IncludeData = true, bool TextFormat = false)
		{
			Borland.Vcl.TFileStream AStream = new Borland.Vcl.TFileStream(TeeCheckExtension(AFileName), (ushort)65535);
			try
			{
				SaveChartToStream(AChart, AStream, IncludeData, TextFormat);
			}
			finally
			{
				AStream.Free();
			}
		}

		public static void SaveChartToXMLFile(Chart.TCustomChart AChart, [System.Runtime.InteropServices.In] string AFileName, bool IncludeData = true, bool XMLHeader = true)
		{
			Borland.Vcl.TFileStream AStream = new Borland.Vcl.TFileStream(TeeCheckExtension(AFileName), (ushort)65535);
			try
			{
				SaveChartToXMLStream(AChart, AStream, IncludeData, XMLHeader);
			}
			finally
			{
				AStream.Free();
			}
		}

		/// <summary>
		/// ColorToRGB first turns system colors into a plain RGB value. Format then pads each
		/// channel to two hex digits after a #, so red 255, green 0 and blue 5 give # plus the
		/// pairs for 255, then 00 and 05.
		/// </summary>
		internal static string ColorToHex([System.Runtime.InteropServices.In] Borland.Vcl.TColor Color)
		{
			string result;
			TeCanvas.TRGB rgb = TeCanvas.Units.TeCanvas.RGBValue((Borland.Vcl.TColor)Borland.Vcl.Units.Graphics.ColorToRGB(Color));
			object[] Args = {rgb.Red, rgb.Green, rgb.Blue};
			result = Borland.Vcl.Units.SysUtils.Format("#%.2x%.2x%.2x", Args);
			return result;
		}

		public static void Finalization()
		{
			// Unregisters the same two class references that RegisterChartClasses registers.
			Borland.Delphi.ClassReference[] Classes = {TChartChart.ry.cfq, TODBCChart.rz.cfr};
			Borland.Vcl.Units.Classes.UnRegisterClasses(Classes);
		}

		public static void RegisterChartClasses()
		{
			Borland.Delphi.ClassReference[] Classes = {TChartChart.ry.cfq, TODBCChart.rz.cfr};
			Borland.Vcl.Units.Classes.RegisterClasses(Classes);
		}
	}
}
