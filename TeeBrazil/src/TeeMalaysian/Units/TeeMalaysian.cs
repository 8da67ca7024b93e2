/*
 * Supplies a Malaysian interface language for the charting library in two ways: a shared list of
 * English-to-Malaysian caption pairs, and direct overwrites of the static message fields in
 * TeeConst and TeeProCo. TeeSetMalaysian ties the pieces together. It builds the list once through
 * TeeCreateMalaysian, publishes it as TeeConst.TeeLanguage, rewrites the message fields through
 * TeeMalaysianConstants and clears TeeLanguageHotKeyAtEnd. TeeMalaysianLanguage is the one field
 * the class keeps; it stays null until first use and is freed and nulled again by Finalization.
 * The static constructor first runs the static constructors of the units whose fields and routines
 * this class uses, then hands Finalization to __na72c6c8fc57917a5275fac75.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeConst.Units;
using TeeProCo.Units;

namespace TeeMalaysian.Units
{
	/// <summary>
	/// Every member is static and works on the one static field here and on static fields of
	/// TeeConst and TeeProCo, so switching to Malaysian affects every user of those fields in the
	/// process, not a single chart.
	/// </summary>
	public sealed class TeeMalaysian
	{
		/// <summary>
		/// Caption translation table, null until TeeCreateMalaysian builds it and null again after
		/// Finalization frees it. Each line is an English caption key, an equals sign and its
		/// Malaysian text. After TeeSetMalaysian runs, TeeConst.TeeLanguage refers to this same
		/// list object, because assigning a class reference shares the instance rather than copying
		/// it.
		/// </summary>
		public static Borland.Vcl.TStringList TeeMalaysianLanguage;
		/// <summary>
		/// Runs once, before the first use of any static member. It sets the table to null, forces
		/// the static constructors of the units this class depends on, and passes Finalization to
		/// __na72c6c8fc57917a5275fac75 as a _FinalizeHandler. It then calls Initialization. It
		/// neither builds the table nor changes any message text; that happens only when
		/// TeeSetMalaysian or TeeCreateMalaysian is called.
		/// </summary>
		static TeeMalaysian()
		{
			// The runtime treats a request to run a class constructor that is already running on
			// the current thread as satisfied, so this call returns at once instead of recursing
			// into this constructor.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMalaysian).TypeHandle);
			// Starts with no table, so the null test in TeeCreateMalaysian sees an unbuilt list
			// until the first language switch.
			TeeMalaysianLanguage = null;
			// RunClassConstructor runs a type's static constructor if it has not run yet and does
			// nothing otherwise. Forcing these in a fixed order makes the runtime and class
			// library units ready before this class uses their types and routines, such as
			// FreeAndNil from SysUtils in Finalization.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// TeeConst and TeeProCo own every message field that TeeMalaysianConstants overwrites,
			// plus the TeeLanguage and TeeLanguageHotKeyAtEnd fields set by TeeSetMalaysian.
			// Running their static constructors here ensures their own initializers have finished
			// before anything in this class reads TeeMsg_TeeExtension or writes over their fields.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			// Wraps Finalization in a Borland.Delphi._FinalizeHandler delegate and passes it to
			// __na72c6c8fc57917a5275fac75. The routine that frees the table is therefore handed
			// over at type initialization, before any table exists.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			// Initialization has an empty body, so this call changes no state, and the constructor
			// ends with the table still null.
			Initialization();
		}
		
		/// <summary>
		/// Overwrites the static message strings of TeeConst and TeeProCo with Malaysian text, one
		/// plain assignment per field, with no checks and no return value. The only value it reads
		/// is TeeConst.TeeMsg_TeeExtension, so repeated calls leave the same texts as long as that
		/// field is unchanged. Where a field is assigned twice, the later assignment is the one
		/// that remains. The comments naming Pascal units only group the assignments; apart from
		/// those repeated fields, the order of the groups has no effect.
		/// </summary>
		internal static void TeeMalaysianConstants()
		{
			// TeeConst.pas
			TeeConst.Units.TeeConst.TeeMsg_Copyright="\u00a9 1995-2009 oleh Alex Morgan";

			// TeeProcs.pas
			TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue=@"Nilai Petunjuk Pertama mestilah > 0";
			// Bounds such as > 0% or >= 0 are message text only. Changing a number inside one of
			// these strings does not change the limit that causes the message to be shown.
			TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth=@"Lebar Warna Petunjuk mestilah > 0%";
			TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource=@"Tiada CartaUtama untuk disahkan Sumber Data";
			// %s marks where an argument is inserted when the text is used as a Format-style
			// string. A translation must keep the same number, kinds and order of %s and %d
			// markers as the text it replaces, or the supplied arguments would not line up. Here a
			// single argument appears after the colon.
			TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource=@"Tiada Sumber Data yang sah: %s";
			TeeConst.Units.TeeConst.TeeMsg_FillSample=@"ContohNilaiPenuh NomborNilai mestilah > 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime=@"Paksi TarikhMasa Tidak Boleh Logaritma";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive=@"Nilai Minima dan Maksima Paksi Logaritma haruslah >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep=@"Label Pemisahan % mestilah lebih besar dari 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg=@"Kenaikan Paksi mestilah >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisMinMax=@"Nilai Minima Paksi mestilah <= Maksima";
			TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin=@"Nilai Maksima Paksi mestilah >= Minima";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogBase=@"Asas Paksi Logaritma haruslah >= 2";
			TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage=@"MakTitikSeMukasurat mestilah >= 0";
			// Two %d markers take two integers in order. With arguments 0 and 100 the text reads
			// 'Peratus kesan 3D mestilah di antara 0 dan 100'.
			TeeConst.Units.TeeConst.TeeMsg_3dPercent=@"Peratus kesan 3D mestilah di antara %d dan %d";
			TeeConst.Units.TeeConst.TeeMsg_CircularSeries=@"Turutan Bulat Kebergantungan tidak dibenarkan";
			TeeConst.Units.TeeConst.TeeMsg_WarningHiColor=@"Warna 16k atau lebih diperlukan untuk paparan lebih baik";
			// Two %s markers in order; arguments A and B yield 'A dari B'.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf=@"%s dari %s";
			// A regular C# string rather than a verbatim one, so \r becomes a carriage-return
			// character. The result splits over two lines: the first argument on the first line,
			// then 'dari' and the second argument on the next. Written with @, the backslash and r
			// would appear literally.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2="%s\rdari %s";
			// These are number format patterns, not messages: # is an optional digit, 0 a required
			// digit, and dot and comma act as the decimal and thousands separators. For instance,
			// 1234.5 with '#,##0.###' gives '1,234.5' when dot and comma are the separators in
			// use.
			TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat=@"##0.## %";
			TeeConst.Units.TeeConst.TeeMsg_DefValueFormat=@"#,##0.###";
			// In a verbatim string a doubled quote stands for one quote character, so the stored
			// pattern is #.0 "x10" E+0, with real quotes around x10. The quoted text is emitted
			// literally between the mantissa and the exponent.
			TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat=@"#.0 ""x10"" E+0";
			TeeConst.Units.TeeConst.TeeMsg_AxisTitle=@"Tajuk Paksi";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabels=@"Label Paksi";
			TeeConst.Units.TeeConst.TeeMsg_RefreshInterval=@"Selang Segar Semula mestilah di antara 0 dan 60";
			TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf=@"Turutan.CartaUtama bukan saya sendiri!";

			// o TeeData.dcu
			TeeConst.Units.TeeConst.TeeMsg_GalleryLine=@"Garis";
			// Gallery and style names reuse the same Malaysian word where meanings coincide, for
			// example 'Titik' here and for TeeMsg_Points, and 'Garis' for both TeeMsg_GalleryLine
			// and TeeMsg_Line. Each field keeps its own string, so changing one does not change
			// the other.
			TeeConst.Units.TeeConst.TeeMsg_GalleryPoint=@"Titik";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArea=@"Luas Terunjur";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBar=@"Palang";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar=@"Palang Mendatar";
			TeeConst.Units.TeeConst.TeeMsg_Stack=@"Tindanan";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPie=@"Pai";
			TeeConst.Units.TeeConst.TeeMsg_GalleryCircled=@"Bulatan";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine=@"Garis Laju";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine=@"Garis Mendatar";
			// Sample labels numbered 1 to 8. Only the strings are localised; the field names fix
			// which slot each word fills.
			TeeConst.Units.TeeConst.TeeMsg_PieSample1=@"Kereta";
			TeeConst.Units.TeeConst.TeeMsg_PieSample2=@"Talipon";
			TeeConst.Units.TeeConst.TeeMsg_PieSample3=@"Jadual";
			TeeConst.Units.TeeConst.TeeMsg_PieSample4=@"Peranti Paparan CRT";
			TeeConst.Units.TeeConst.TeeMsg_PieSample5=@"Lampu";
			TeeConst.Units.TeeConst.TeeMsg_PieSample6=@"Papan Kekunci";
			TeeConst.Units.TeeConst.TeeMsg_PieSample7=@"Motosikal";
			TeeConst.Units.TeeConst.TeeMsg_PieSample8=@"Kerusi";

			// o TeExpo.pas
			TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont=@"Courier New";

			// o TeeComma.pas
			TeeConst.Units.TeeConst.TeeMsg_Editing=@"Penyuntingan %s";
			// Captions for gallery tabs and chart menu entries; plain words with no format
			// markers.
			TeeConst.Units.TeeConst.TeeMsg_GalleryStandard=@"Piawai";
			TeeConst.Units.TeeConst.TeeMsg_GalleryExtended=@"Diperluas";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions=@"Fungsi";
			// In VCL captions an ampersand marks the next letter as the keyboard accelerator and
			// is not displayed. '&Sunting Carta...' shows as 'Sunting Carta...' with S as the hot
			// key, and 'E&ksport Carta...' uses k.
			TeeConst.Units.TeeConst.TeeMsg_EditChart=@"&Sunting Carta...";
			TeeConst.Units.TeeConst.TeeMsg_PrintPreview=@"&Cetak Prapandang...";
			TeeConst.Units.TeeConst.TeeMsg_ExportChart=@"E&ksport Carta...";
			TeeConst.Units.TeeConst.TeeMsg_CustomAxes=@"Ubahsuai Paksi...";

			// TeeEditCha.pas
			TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass=@"%s: Kelas Editor Tidak Sah: %s";
			// The first %s of each editor message comes before the colon and the second, where
			// present, after it. InvalidEditorClass therefore takes two arguments and
			// MissingEditorClass takes one.
			TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass=@"%s: Tiada Dialog Editor";

			// TEExport.pas
			TeeConst.Units.TeeConst.TeeMsg_GalleryArrow=@"Anak Panah";
			// The wizard buttons keep their accelerator inside the Malaysian word, so their hot
			// keys are l and t.
			TeeConst.Units.TeeConst.TeeMsg_ExpFinish=@"Se&lesai";
			TeeConst.Units.TeeConst.TeeMsg_ExpNext=@"Se&terusnya >";

			// TeeGanttCh.pas
			TeeConst.Units.TeeConst.TeeMsg_GalleryGantt=@"Gantt";
			// Ten Gantt sample task names; the numbering exists only in the field names, not in
			// the text.
			TeeConst.Units.TeeConst.TeeMsg_GanttSample1=@"Rekaan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample2=@"Pemprototaipan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample3=@"Pembangunan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample4=@"Jualan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample5=@"Pasaran";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample6=@"Percubaan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample7=@"Perkilangan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample8=@"Penyahpepijatan";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample9=@"Versi Baru";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample10=@"Perbankan";

			// TEditSer.pas
			TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle=@"Tukar Tajuk Siri";
			TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle=@"Tajuk Siri Baru:";
			TeeConst.Units.TeeConst.TeeMsg_DateTime=@"TarikhMasa";
			TeeConst.Units.TeeConst.TeeMsg_TopAxis=@"Paksi Atas";
			TeeConst.Units.TeeConst.TeeMsg_BottomAxis=@"Paksi Bawah";
			TeeConst.Units.TeeConst.TeeMsg_LeftAxis=@"Paksi Kiri";
			TeeConst.Units.TeeConst.TeeMsg_RightAxis=@"Paksi Kanan";
			// Confirmation prompt with one %s for the item named. The space before the question
			// mark is part of the stored text.
			TeeConst.Units.TeeConst.TeeMsg_SureToDelete=@"Padam %s ?";
			TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat=@"For&mat TarikhMasa:";
			TeeConst.Units.TeeConst.TeeMsg_Default=@"Nilai Lalai";
			TeeConst.Units.TeeConst.TeeMsg_ValuesFormat=@"Fo&rmat Nilai:";
			TeeConst.Units.TeeConst.TeeMsg_Maximum=@"Maksima";
			TeeConst.Units.TeeConst.TeeMsg_Minimum=@"Minima";
			TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement=@"Memerlukan %s Tambahan";
			TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue=@"Nilai Tidak Betul. Sebab: %s";
			// The square brackets and hh:nn:ss contain no % marker, so formatting leaves them as
			// written.
			TeeConst.Units.TeeConst.TeeMsg_EnterDateTime=@"Masukkan [Jumlah Hari] [hh:nn:ss]";

			// TEditCha.pas
			TeeConst.Units.TeeConst.TeeMsg_SureToApply=@"Gunapakai Pertukaran ?";

			// TeeDBEdi.pas
			TeeConst.Units.TeeConst.TeeMsg_SelectedSeries=@"(Turutan Pilihan)";
			TeeConst.Units.TeeConst.TeeMsg_RefreshData=@"Se&gar Semula Data";

			// TeeEditor.pas
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize=@"8";
			// Numeric settings stored as strings like the other message fields; the digits are not
			// translated.
			TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize=@"414";

			// o TEditPie.pas
			TeeConst.Units.TeeConst.TeeMsg_FunctionAdd=@"Tambah";
			TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract=@"Tolak";
			TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply=@"Darab";
			TeeConst.Units.TeeConst.TeeMsg_FunctionDivide=@"Bahagi";
			TeeConst.Units.TeeConst.TeeMsg_FunctionHigh=@"Tinggi";
			TeeConst.Units.TeeConst.TeeMsg_FunctionLow=@"Rendah";
			TeeConst.Units.TeeConst.TeeMsg_FunctionAverage=@"Purata";
			TeeConst.Units.TeeConst.TeeMsg_GalleryShape=@"Bentuk";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBubble=@"Gelembung";
			TeeConst.Units.TeeConst.TeeMsg_FunctionNone=@"Salin";
			// The parentheses are part of the text, in the same style as TeeMsg_All's '(semua)'.
			TeeConst.Units.TeeConst.TeeMsg_None=@"(tiada)";

			// TeeSourceEdit.pas
			TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations=@"{ Private declarations }";
			// Kept in English together with their braces; the assignment neither adds nor strips
			// the braces.
			TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations=@"{ Public declarations }";

			// TeeAbout.pas
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontName=@"Arial";
			// TeeMsg_DefaultFontName, set just before this, is a font family name and keeps its
			// English value.
			TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize=@"Saiz Penuding mestilah lebih besar dari kosong";
			TeeConst.Units.TeeConst.TeeMsg_About=@"Me&ngenai TeeChart...";

			// TeeREditor.pas
			TeeConst.Units.TeeConst.tcAdditional=@"Tambahan";
			TeeConst.Units.TeeConst.tcDControls=@"Kawalan Data";
			// tcAdditional, tcDControls and tcQReport are TeeConst fields like the TeeMsg ones;
			// tcQReport keeps its English value.
			TeeConst.Units.TeeConst.tcQReport=@"QReport";
			TeeConst.Units.TeeConst.TeeMsg_DataSet=@"Set Data";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSet=@"Set &Data";
			TeeConst.Units.TeeConst.TeeMsg_SingleRecord=@"Satu Rekod";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSource=@"Sum&ber Data";
			TeeConst.Units.TeeConst.TeeMsg_Summary=@"Ringkasan";

			// TeeBaseFuncEdit.pas
			TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod=@"Tempoh Fungsi seharusnya >= 0";

			// TeeWizard.pas
			TeeConst.Units.TeeConst.TeeMsg_WizardTab=@"Perniagaan";
			// 'Bestari' is used for the wizard here and again for the caption-table entry TEECHART
			// WIZARD, so both places show the same title.
			TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard=@"TeeChart Bestari";
			TeeConst.Units.TeeConst.TeeMsg_ClearImage=@"Leg&a";
			TeeConst.Units.TeeConst.TeeMsg_BrowseImage=@"Semak Se&imbas...";
			TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose=@"Adakah anda pasti untuk menutup TeeChart bestari ?";
			TeeConst.Units.TeeConst.TeeMsg_FieldNotFound=@"Medan %s tidak wujud";

			// TEEPreviewPanel.pas
			TeeConst.Units.TeeConst.TeeMsg_DepthAxis=@"Ukur Dalam Paksi";
			TeeConst.Units.TeeConst.TeeMsg_PieOther=@"Lain";
			// The sample texts 'abc' and '123' are kept as they are.
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1=@"abc";
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2=@"123";
			// The single-letter axis names X and Y stay untranslated, as do X, Y and Z in the
			// caption table.
			TeeConst.Units.TeeConst.TeeMsg_ValuesX=@"X";
			TeeConst.Units.TeeConst.TeeMsg_ValuesY=@"Y";
			TeeConst.Units.TeeConst.TeeMsg_ValuesPie=@"Pai";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBar=@"Palang";
			TeeConst.Units.TeeConst.TeeMsg_ValuesAngle=@"Sudut";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart=@"Mula";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd=@"Akhir";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask=@"TugasBerikut";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius=@"Ukurlilit";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX=@"AkhirX";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY=@"AkhirY";
			TeeConst.Units.TeeConst.TeeMsg_Legend=@"Petunjuk";
			TeeConst.Units.TeeConst.TeeMsg_Title=@"Tajuk";
			TeeConst.Units.TeeConst.TeeMsg_Foot=@"Catatan Kaki";
			TeeConst.Units.TeeConst.TeeMsg_Period=@"Tempoh";

			// TeeBaseFuncEdit.pas
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange=@"Julat Tempoh";
			// One %s placed before 'setiap:'.
			TeeConst.Units.TeeConst.TeeMsg_CalcPeriod=@"Kira %s setiap:";

			// o TEditCha.pas
			TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen=@"Titik Kecil";
			// Built by concatenation with TeeConst.TeeMsg_TeeExtension as it is at the moment this
			// method runs. The result is a fixed string, so a later change to the extension field
			// shows up here only after TeeMalaysianConstants runs again. If the extension held
			// 'tee', this would read 'Carta Tidak Sah dalam fail *.tee'.
			TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile=@"Carta Tidak Sah dalam fail *."+TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
			// The extension sits in the middle, with the closing words added after it, so the
			// pieces are 'Fail *.', the extension, then ' silap format'.
			TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat=@"Fail *."+TeeConst.Units.TeeConst.TeeMsg_TeeExtension+@" silap format";
			TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile=@"Fail *."+TeeConst.Units.TeeConst.TeeMsg_TeeExtension+@" kosong";
			// Name and description pairs for chart property categories; each description repeats
			// the subject of its name.
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName=@"Paksi Carta";
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc=@"Sifat dan Acara Paksi Carta";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName=@"Dinding Carta";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc=@"Sifat dan Acara Dinding Carta";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName=@"Tajuk Carta";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc=@"Sifat dan Acara Tajuk Carta";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName=@"Carta 3D";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc=@"Sifat dan Acara Chart 3D";

			// o TeePenDlg.pas
			TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor=@"Ubahsuai";

			// TeePenDlg.pas
			TeeConst.Units.TeeConst.TeeMsg_Series=@"Turutan";
			TeeConst.Units.TeeConst.TeeMsg_SeriesList=@"Turutan...";
			// Two integers in order; arguments 2 and 5 give 'Mukasurat 2 dari 5'.
			TeeConst.Units.TeeConst.TeeMsg_PageOfPages=@"Mukasurat %d dari %d";
			// 'bytes' stays in English; only the %d count varies.
			TeeConst.Units.TeeConst.TeeMsg_FileSize=@"%d bytes";
			TeeConst.Units.TeeConst.TeeMsg_First=@"Pertama";
			TeeConst.Units.TeeConst.TeeMsg_Prior=@"Sebelum";
			TeeConst.Units.TeeConst.TeeMsg_Next=@"Seterusnya";
			TeeConst.Units.TeeConst.TeeMsg_Last=@"Akhir";
			TeeConst.Units.TeeConst.TeeMsg_Insert=@"Selit";
			TeeConst.Units.TeeConst.TeeMsg_Delete=@"Padam";
			// TeeProCo.TeeMsg_Edit is set to 'Sunting' here and again in the TeeProCo block below.
			// Both writes store the same text, so the repeat does not change the result.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit=@"Sunting";
			TeeConst.Units.TeeConst.TeeMsg_Post=@"Hantar";
			TeeConst.Units.TeeConst.TeeMsg_Cancel=@"Batal";
			TeeConst.Units.TeeConst.TeeMsg_All=@"(semua)";
			TeeConst.Units.TeeConst.TeeMsg_Index=@"Indeks";
			TeeConst.Units.TeeConst.TeeMsg_Text=@"Teks";
			TeeConst.Units.TeeConst.TeeMsg_AsBMP=@"sebagai &Bitmap";
			// File dialog filters are pairs of description and pattern separated by |. Only the
			// description is text to translate; the *.bmp pattern is what the dialog matches files
			// against.
			TeeConst.Units.TeeConst.TeeMsg_BMPFilter=@"Bitmaps (*.bmp)|*.bmp";
			TeeConst.Units.TeeConst.TeeMsg_AsEMF=@"sebagai &Metafile";
			// Two description and pattern pairs make four parts separated by three | characters.
			// Dropping a | would shift a description into a pattern slot.
			TeeConst.Units.TeeConst.TeeMsg_EMFFilter=@"Kenaikan Kualiti Metafiles (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
			TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet=@"Sifat Panel tidak diset dalam format Eksport";
			TeeConst.Units.TeeConst.TeeMsg_Normal=@"Biasa";
			TeeConst.Units.TeeConst.TeeMsg_NoBorder=@"Tiada Sempadan";
			TeeConst.Units.TeeConst.TeeMsg_Dotted=@"Garis terputus-putus";
			TeeConst.Units.TeeConst.TeeMsg_Colors=@"Warna";
			TeeConst.Units.TeeConst.TeeMsg_Filled=@"Penuh";
			TeeConst.Units.TeeConst.TeeMsg_Marks=@"Tanda";
			TeeConst.Units.TeeConst.TeeMsg_Stairs=@"Tangga";
			TeeConst.Units.TeeConst.TeeMsg_Points=@"Titik";
			TeeConst.Units.TeeConst.TeeMsg_Height=@"Tinggi";
			TeeConst.Units.TeeConst.TeeMsg_Hollow=@"Lompang";
			TeeConst.Units.TeeConst.TeeMsg_Point2D=@"Titik 2D";
			TeeConst.Units.TeeConst.TeeMsg_Triangle=@"Tigasegi";
			TeeConst.Units.TeeConst.TeeMsg_Star=@"Bintang";
			TeeConst.Units.TeeConst.TeeMsg_Circle=@"Bulatan";
			TeeConst.Units.TeeConst.TeeMsg_DownTri=@"Tigasegi Ke Bawah";
			TeeConst.Units.TeeConst.TeeMsg_Cross=@"Campur";
			TeeConst.Units.TeeConst.TeeMsg_Diamond=@"Berlian";
			// TeeConst.TeeMsg_NoLines is assigned again later with the same 'Tiada Garisan', so
			// the second write leaves the value unchanged.
			TeeConst.Units.TeeConst.TeeMsg_NoLines=@"Tiada Garisan";
			TeeConst.Units.TeeConst.TeeMsg_Stack100=@"Tindanan 100%";
			TeeConst.Units.TeeConst.TeeMsg_Pyramid=@"Piramid";
			TeeConst.Units.TeeConst.TeeMsg_Ellipse=@"Elips";
			TeeConst.Units.TeeConst.TeeMsg_InvPyramid=@"Piramid Terbalik";
			TeeConst.Units.TeeConst.TeeMsg_Sides=@"Sudut";
			TeeConst.Units.TeeConst.TeeMsg_SideAll=@"Semua sudut";
			TeeConst.Units.TeeConst.TeeMsg_Patterns=@"Corak";
			TeeConst.Units.TeeConst.TeeMsg_Exploded=@"Terburai";
			TeeConst.Units.TeeConst.TeeMsg_Shadow=@"Bayang";
			TeeConst.Units.TeeConst.TeeMsg_SemiPie=@"Separuh Pai";
			TeeConst.Units.TeeConst.TeeMsg_Rectangle=@"Empatsegi";
			TeeConst.Units.TeeConst.TeeMsg_VertLine=@"Garis Menegak";
			TeeConst.Units.TeeConst.TeeMsg_HorizLine=@"Garis Mendatar";
			TeeConst.Units.TeeConst.TeeMsg_Line=@"Garis";
			TeeConst.Units.TeeConst.TeeMsg_Cube=@"Empatsegi Sama";
			TeeConst.Units.TeeConst.TeeMsg_DiagCross=@"Pangkah";
			TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath=@"Tidak jumpa direktori sementara";
			TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart=@"Tidak boleh buat fail sementara";
			// One %d for a MAPI error number; MAPI, the Windows messaging interface, is named in
			// the text as written.
			TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart=@"Tidak boleh email TeeChart. Kesilapan MAPI: %d";
			// Two %d markers in order; arguments 7 and 4 give '... Nilai Indeks 7 di luar
			// lingkungan (0 to 4).' The English 'to' inside the parentheses is part of the stored
			// text.
			TeeConst.Units.TeeConst.TeeMsg_SeriesDelete=@"Turutan Padam: Nilai Indeks %d di luar lingkungan (0 to %d).";
			TeeConst.Units.TeeConst.TeeMsg_AsJPEG=@"sebagai &JPEG";
			TeeConst.Units.TeeConst.TeeMsg_JPEGFilter=@"Fail JPEG (*.jpg)|*.jpg";
			TeeConst.Units.TeeConst.TeeMsg_AsGIF=@"sebagai &GIF";
			TeeConst.Units.TeeConst.TeeMsg_GIFFilter=@"Fail GIF (*.gif)|*.gif";
			TeeConst.Units.TeeConst.TeeMsg_AsPNG=@"sebagai &PNG";
			TeeConst.Units.TeeConst.TeeMsg_PNGFilter=@"Fail PNG (*.png)|*.png";
			TeeConst.Units.TeeConst.TeeMsg_AsPCX=@"sebagai PC&X";
			TeeConst.Units.TeeConst.TeeMsg_PCXFilter=@"Fail PCX (*.pcx)|*.pcx";
			TeeConst.Units.TeeConst.TeeMsg_AsVML=@"sebagai &VML (HTM)";
			TeeConst.Units.TeeConst.TeeMsg_VMLFilter=@"Fail VML (*.htm)|*.htm";
			TeeConst.Units.TeeConst.TeeMsg_AskLanguage=@"Ba&hasa...";
			
			// From here most writes target TeeProCo, with a few TeeConst fields such as
			// TeeMsg_CannotLoadChartFromURL mixed in. The class prefix on each line, not its
			// position, decides which unit's field is written.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar=@"Kutub";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle=@"Lilin";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume=@"Muatan";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface=@"Permukaan";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour=@"Kontur";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier=@"Bezier";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D=@"Titik 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar=@"Radar";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut=@"Donut";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor=@"Kursor";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D=@"Palang 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle=@"Lilin Besar";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint=@"Garis Titik";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram=@"Histogram";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall=@"Air Terjun";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose=@"Wind Rose";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock=@"Jam";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid=@"WarnaGrid";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot=@"KotakPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot=@"KotakPlot Mendatar";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin=@"Palang Bercantum";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith=@"Smith";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid=@"Piramid";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap=@"Peta";
			// The range 1 to 20 is fixed text in the message; there is no marker to fill.
			TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange=@"Darjah Polinomial mestilah di antara 1 dan 20";
			// The lower bound 1 is fixed text and the upper bound comes from the %d argument; an
			// argument of 10 yields '... di antara 1 dan 10'.
			TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex=@"Jawapan Indeks Vektor mestilah di antara 1 dan %d";
			TeeProCo.Units.TeeProCo.TeeMsg_FittingError=@"Tidak boleh proses kemasan";
			// Final write to TeeProCo.TeeMsg_PeriodRange, replacing 'Julat Tempoh' from the
			// earlier block. Any code reading the field after this method sees this text.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange=@"Tempoh mestilah >= 0";
			TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight=@"Purata Eksponen Wajaran mestilah di antara 0 dan 1";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar=@"Ralat Palang";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryError=@"Ralat";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow=@"Tinggi-Rendah";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum=@"Momentum";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv=@"Pembahagian Momentum";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage=@"Purata Eksponen";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage=@"Purata Bergerak";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve=@"Purata Bergerak Eksponen";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI=@"R.S.I.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting=@"Keluk Kemasan";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend=@"Arah Aliran";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend=@"Arah Aliran Eksponen";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend=@"Pengelongan Arah Aliran";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative=@"Kumulatif";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation=@"Sisihan Piawai";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger=@"Bollinger";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS=@"Punca Min Kuasa Dua";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD=@"MACD";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic=@"Stastik";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX=@"ADX";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount=@"Bilang";
			TeeProCo.Units.TeeProCo.TeeMsg_LoadChart=@"Buka TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_SaveChart=@"Simpan TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles=@"Fail TeeChart Pro";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples=@"Lain-lain";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats=@"Statistik";
			TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor=@"Tidak jumpa editor turutan: %s";
			// In these two TeeConst messages %d comes before %s, so the integer argument must be
			// supplied first and the URL second.
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL=@"Kod Ralat: %d muat turun Carta dari URL: %s";
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL=@"Kod Ralat: %d muat turun data Turutan dari URL: %s";
			TeeConst.Units.TeeConst.TeeMsg_Test=@"Cubaan...";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate=@"Tarikh";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen=@"Buka";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh=@"Tinggi";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow=@"Rendah";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose=@"Tutup";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset=@"Ofset";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError=@"RalatPiawai";
			TeeProCo.Units.TeeProCo.TeeMsg_Grid3D=@"Grid 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints=@"Jumlah Titik Bezier mestilah > 1";
			// The TeeCommanMsg fields are used as named; TeeCommanMsg_Normal keeps the English
			// word 'Normal', while TeeCommanMsg_Edit gets the same 'Sunting' as TeeMsg_Edit.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal=@"Normal";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit=@"Sunting";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Print=@"Cetak";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy=@"Salin";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Save=@"Simpan";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_3D=@"3D";
			// Two %d values, each followed by a literal degree sign; arguments 30 and 15 give
			// 'Putaran: 30° Elevasi: 15°'.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating=@"Putaran: %d° Elevasi: %d°";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate=@"Putar";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving=@"Ofset Mendatar: %d Ofset Menegak: %d";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Move=@"Gerak";
			// In a Format string %% outputs one percent sign, so argument 50 gives 'Zum: 50 %'. A
			// lone % at that spot would instead be read as the start of another marker.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming=@"Zum: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom=@"Zum";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing=@"3D: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth=@"Ukur Dalam";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart=@"Carta";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel=@"Panel";
			// One %s placed right after 'Seret' in each of these drag hints.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel=@"Seret %s untuk putar";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel=@"Seret %s untuk gerak";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel=@"Seret %s untuk zum";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel=@"Seret %s untuk ubah saiz 3D";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel=@"Seret butang kiri untuk Zum, kanan untuk larikan";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel=@"Seret Hirisan Pai Untuk Terburaikan";
			// Two %d values and a literal percent from %%; arguments 3 and 20 give 'Hiris: 3
			// Terburai: 20 %'.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding=@"Hiris: %d Terburai: %d %%";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess=@"Jumlah titik mestilah >= 4";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear=@"Semua titik data segaris";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar=@"Titik serupa - tidak boleh lakukan";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface=@"Permukaan Segitiga";
			TeeProCo.Units.TeeProCo.TeeMsg_AllSeries=@"Semua Turutan";
			// Second write of TeeProCo.TeeMsg_Edit, with the same text as the first.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit=@"Sunting";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial=@"Kewangan";
			TeeProCo.Units.TeeProCo.TeeMsg_CursorTool=@"Aksara";
			TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool=@"Seret Tanda";
			TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool=@"Anak Panah Paksi";
			TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool=@"Lukis Garis";
			TeeProCo.Units.TeeProCo.TeeMsg_NearestTool=@"Titik Terdekat";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool=@"Warna Jalur";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool=@"Warna Garis";
			TeeProCo.Units.TeeProCo.TeeMsg_RotateTool=@"Putar";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageTool=@"Imej";
			TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool=@"Tip Tanda";
			TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool=@"Anotasi";
			TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor=@"Tidak boleh padam leluhur";
			TeeProCo.Units.TeeProCo.TeeMsg_Load=@"Muat...";
			TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected=@"Tiada turutan dipilih";
			TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions=@"Carta";
			TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions=@"Carta Turutan";
			// Action captions use & for the hot key as elsewhere, and each Hint field is set
			// beside its caption. The hints carry no & because they are not menu captions.
			TeeProCo.Units.TeeProCo.TeeMsg_Action3D=@"&3D";
			TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint=@"Tukar 2D / 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive=@"&Aktif";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint=@"Tunjuk / Sembunyi Turutan";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint=@"Sunting Carta";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit=@"S&unting...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint=@"Salin ke papan keratan";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy=@"Sa&lin";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint=@"Cetak Carta Pratonton";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint=@"&Cetak...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint=@"Tunjuk / Sembunyi Paksi";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes=@"Pa&ksi";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint=@"Tunjuk / Sembunyi Grid";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids=@"&Grid";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint=@"Tunjuk / Sembunyi Petunjuk";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend=@"&Petunjuk";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint=@"Sunting Turutan";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint=@"Tunjuk / Sembunyi Tanda Turutan";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks=@"&Tanda";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint=@"Simpan Carta";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSave=@"&Simpan...";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleBar=@"Palang";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen=@"Tidak Dibuka";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose=@"Tidak Ditutup";
			TeeConst.Units.TeeConst.TeeMsg_NoLines=@"Tiada Garisan";
			TeeProCo.Units.TeeProCo.TeeMsg_NoHigh=@"Tiada Tinggi";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLow=@"Tiada Rendah";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorRange=@"Julat Warna";
			TeeProCo.Units.TeeProCo.TeeMsg_WireFrame=@"Garis Bingkau";
			// The trailing space is part of the stored value and appears wherever the text is
			// shown or joined.
			TeeProCo.Units.TeeProCo.TeeMsg_DotFrame=@"Bingkau Titik ";
			TeeProCo.Units.TeeProCo.TeeMsg_Positions=@"Posisi";
			TeeProCo.Units.TeeProCo.TeeMsg_NoGrid=@"Tiada Grid";
			TeeProCo.Units.TeeProCo.TeeMsg_NoPoint=@"Tiada Titik";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLine=@"Tiada Garis";
			TeeProCo.Units.TeeProCo.TeeMsg_Labels=@"Label";
			TeeProCo.Units.TeeProCo.TeeMsg_NoCircle=@"Tiada Bulatan";
			TeeProCo.Units.TeeProCo.TeeMsg_Lines=@"Garisan";
			TeeProCo.Units.TeeProCo.TeeMsg_Border=@"Sempadan";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance=@"Rintangan";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance=@"Kesan Balas";
			TeeProCo.Units.TeeProCo.TeeMsg_Column=@"Lajur";
			TeeProCo.Units.TeeProCo.TeeMsg_Separator=@"Pembahagi";
			// As with 'Bingkau Titik ', the trailing space after 'Tembereng' is kept in the value.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment=@"Tembereng ";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries=@"Corong";
			// A number format pattern rather than a sentence: two fixed decimals followed by a
			// space and a percent sign.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent=@"0.00 %";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed=@"Terlebih Kuota";
			// These two values start with a space, so text placed directly before them needs no
			// separator of its own.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin=@" dalam kuota";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow=@" atau lebih dibawah kuota";
			TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries=@"Kalendar";
			TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries=@"TitikDelta";
			TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries=@"TitikImej";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries=@"PalangImej";
			TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero=@"TeksTurutan: Medan indeks mestilah lebih besar dari kosong.";
			TeeProCo.Units.TeeProCo.TeeMsg_Origin=@"Asal";
			TeeProCo.Units.TeeProCo.TeeMsg_Transparency=@"Kelutsinaran";
			TeeProCo.Units.TeeProCo.TeeMsg_Box=@"Kotak";
			TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut=@"KeluarLebih";
			TeeProCo.Units.TeeProCo.TeeMsg_MildOut=@"KeluarSederhana";
			TeeProCo.Units.TeeProCo.TeeMsg_PageNumber=@"Mukasurat";
			TeeConst.Units.TeeConst.TeeMsg_TextFile=@"Fail Teks";
			TeeProCo.Units.TeeProCo.TeeMsg_DragPoint=@"Titik Seretan";
			TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues=@"NilaiKesempatan";
			// Last assignment; once it runs, every field listed in the method holds its Malaysian
			// text.
			TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues=@"NilaiQuote";
		}
		
		// Malaysian
		public static void TeeCreateMalaysian()
		{
			// The table is built only when it does not exist, so repeated calls reuse the same
			// list and keep any changes made to it through TeeConst.TeeLanguage. After
			// Finalization has set the field to null, the next call builds a fresh list.
			if (TeeMalaysianLanguage == null)
			{
				// The new, empty list is stored in the field first and filled by the Text
				// assignment that follows.
				TeeMalaysianLanguage = new Borland.Vcl.TStringList();
				// Assigning Text splits the string at each line break (\r here) and adds each
				// piece as a line, so every 'KEY=Text' segment becomes one entry, including the
				// last one, which has no trailing \r. A line's name is everything before its first
				// equals sign: 'NEXT >=Seterusnya >' gives name 'NEXT >' and value 'Seterusnya >'.
				// Most keys are upper case, but some, like 'Dif. Limit', are not. TWO HOURS
				// appears twice, and both lines are kept because an unsorted list accepts
				// duplicates. Trailing spaces, as in 'Buka Tutup ', stay in the value.
				TeeMalaysianLanguage.Text="LABELS=Label-label\r"+
					"DATASET=Set Data\r"+
					"ALL RIGHTS RESERVED.=Hak cipta terpelihara.\r"+
					"APPLY=Gunapakai\r"+
					"CLOSE=Tutup\r"+
					"OK=Baik\r"+
					"ABOUT TEECHART PRO V7.0=Tentang TeeChart Pro v7.0\r"+
					"OPTIONS=Pilihan\r"+
					"FORMAT=Format\r"+
					"TEXT=Teks\r"+
					"GRADIENT=Kecerunan\r"+
					"SHADOW=Bayang-bayang\r"+
					"POSITION=Kedudukan\r"+
					"LEFT=Kiri\r"+
					"TOP=Atas\r"+
					"CUSTOM=Ubahsuai\r"+
					"PEN=Pen\r"+
					"PATTERN=Corak\r"+
					"SIZE=Saiz\r"+
					"BEVEL=Siku\r"+
					"INVERTED=Dibalikkan\r"+
					"INVERTED SCROLL=Gulung dibalikkan\r"+
					"BORDER=Sempadan\r"+
					"ORIGIN=Asal\r"+
					"USE ORIGIN=Guna asal\r"+
					"AREA LINES=Garis-garis kawasan\r"+
					"AREA=Kawasan\r"+
					"COLOR=Warna\r"+
					"SERIES=Turutan\r"+
					"SUM=Jumlah\r"+
					"DAY=Hari\r"+
					"QUARTER=Perempat\r"+
					"(MAX)=(maks)\r"+
					"(MIN)=(min)\r"+
					"VISIBLE=Dapat dilihat\r"+
					"CURSOR=Kursor\r"+
					"GLOBAL=Global\r"+
					"X=X\r"+
					"Y=Y\r"+
					"Z=Z\r"+
					"3D=3D\r"+
					"HORIZ. LINE=Garis melintang\r"+
					"LABEL AND PERCENT=Label dan peratus\r"+
					"LABEL AND VALUE=Label dan nilai\r"+
					"LABEL & PERCENT TOTAL=Label dan jumlah peratus\r"+
					"PERCENT TOTAL=Jumlah peratus\r"+
					"MSEC.=msaat.\r"+
					"SUBTRACT=Tolak\r"+
					"MULTIPLY=Kali\r"+
					"DIVIDE=Bahagi\r"+
					"STAIRS=Tangga\r"+
					"MOMENTUM=Momentum\r"+
					"AVERAGE=Purata\r"+
					"XML=XML\r"+
					"HTML TABLE=Jadual HTML\r"+
					"EXCEL=Excel\r"+
					"NONE=Tiada\r"+
					"(NONE)=(Tiada)\r"+
					"WIDTH=Lebar\r"+
					"HEIGHT=Tinggi\r"+
					"COLOR EACH=Warna Masing-Masing\r"+
					"STACK=Tindanan\r"+
					"STACKED=Tindan\r"+
					"STACKED 100%=Tindan 100%\r"+
					"AXIS=Paksi\r"+
					"LENGTH=Panjang\r"+
					"CANCEL=Batal\r"+
					"SCROLL=Gulung\r"+
					"INCREMENT=Penambahan\r"+
					"VALUE=Nilai\r"+
					"STYLE=Stail\r"+
					"JOIN=Gabung\r"+
					"AXIS INCREMENT=Penambahan paksi\r"+
					"AXIS MAXIMUM AND MINIMUM=Paksi Maksimum dan Minimum\r"+
					"% BAR WIDTH=% Lebar Bar\r"+
					"% BAR OFFSET=% Ofset Bar\r"+
					"BAR SIDE MARGINS=Garis sisi Bar\r"+
					"AUTO MARK POSITION=Penanda Posisi Automatik\r"+
					"DARK BAR 3D SIDES=Sisi Gelap Bar 3D\r"+
					"MONOCHROME=Ekawarna\r"+
					"COLORS=Warna-warna\r"+
					"DEFAULT=Pilihan standard\r"+
					"MEDIAN=Nilai tengah\r"+
					"IMAGE=Imej\r"+
					"DAYS=Hari-hari\r"+
					"WEEKDAYS=Hari minggu\r"+
					"TODAY=Hari ini\r"+
					"SUNDAY=Ahad\r"+
					"MONTHS=Bulan\r"+
					"LINES=Garis\r"+
					"UPPERCASE=Huruf besar\r"+
					"STICK=Batang\r"+
					"CANDLE WIDTH=Lebar lilin\r"+
					"BAR=Bar\r"+
					"OPEN CLOSE=Buka Tutup \r"+
					"DRAW 3D=Lukis 3D\r"+
					"DARK 3D=Gelap 3D\r"+
					"SHOW OPEN=Tunjuk Buka\r"+
					"SHOW CLOSE=Tunjuk Tutup\r"+
					"UP CLOSE=Atas Tutup\r"+
					"DOWN CLOSE=Bawah Tutup\r"+
					"CIRCLED=Dibulatkan\r"+
					"CIRCLE=Bulat\r"+
					"3 DIMENSIONS=3 Dimensi\r"+
					"ROTATION=Putaran\r"+
					"RADIUS=Radius\r"+
					"HOURS=Jam\r"+
					"HOUR=Jam\r"+
					"MINUTES=Minit\r"+
					"SECONDS=Saat\r"+
					"FONT=Fon\r"+
					"INSIDE=Didalam\r"+
					"ROTATED=Diputar\r"+
					"ROMAN=Roman\r"+
					"TRANSPARENCY=Transparensi\r"+
					"DRAW BEHIND=Lukis dibelakang\r"+
					"RANGE=Linkungan\r"+
					"PALETTE=Palet\r"+
					"STEPS=Langkah\r"+
					"GRID=Grid\r"+
					"GRID SIZE=Saiz grid\r"+
					"ALLOW DRAG=Seret dibenarkan\r"+
					"AUTOMATIC=Automatik\r"+
					"LEVEL=Tingkat\r"+
					"LEVELS POSITION=Posisi tingkat\r"+
					"SNAP=Sesuaikan\r"+
					"FOLLOW MOUSE=Ikut Mouse\r"+
					"TRANSPARENT=Lutsinar\r"+
					"ROUND FRAME=Bingkai bulat\r"+
					"FRAME=Bingkai\r"+
					"START=Mula\r"+
					"END=Akhir\r"+
					"MIDDLE=Tengah\r"+
					"NO MIDDLE=Tiada tengah\r"+
					"DIRECTION=Arah\r"+
					"DATASOURCE=Sumber data\r"+
					"AVAILABLE=Boleh didapati\r"+
					"SELECTED=Terpilih\r"+
					"CALC=Hitung\r"+
					"GROUP BY=Kumpul berdasarkan\r"+
					"OF=dari\r"+
					"HOLE %=Lubang %\r"+
					"RESET POSITIONS=Set kembali posisi\r"+
					"MOUSE BUTTON=Tombol Mouse\r"+
					"ENABLE DRAWING=Izinkan Lukisan\r"+
					"ENABLE SELECT=Izinkan Pilihan\r"+
					"ORTHOGONAL=Ortogonal\r"+
					"ANGLE=Sudut\r"+
					"ZOOM TEXT=Perbesarkan teks\r"+
					"PERSPECTIVE=Perspektif\r"+
					"ZOOM=Perbesar\r"+
					"ELEVATION=Peninggian\r"+
					"BEHIND=Belakang\r"+
					"AXES=Paksi-paksi\r"+
					"SCALES=Skala\r"+
					"TITLE=Tajuk\r"+
					"TICKS=Detik\r"+
					"MINOR=Kecil\r"+
					"CENTERED=Ditengahkan\r"+
					"CENTER=Tengah\r"+
					"PATTERN COLOR EDITOR=Penyunting Corak Warna\r"+
					"START VALUE=Nilai permulaan\r"+
					"END VALUE=Nilai akhir\r"+
					"COLOR MODE=Mode warna\r"+
					"LINE MODE=Mode garis\r"+
					"HEIGHT 3D=Tinggi 3D\r"+
					"OUTLINE=Garis luar\r"+
					"PRINT PREVIEW=Cetak Pratayang\r"+
					"ANIMATED=Animasi\r"+
					"ALLOW=Izin\r"+
					"DASH=Sengkang\r"+
					"DOT=Titik\r"+
					"DASH DOT DOT=Sengkang titik titik\r"+
					"PALE=Pucat\r"+
					"STRONG=Kuat\r"+
					"WIDTH UNITS=Unit lebar\r"+
					"FOOT=Kaki\r"+
					"SUBFOOT=Sub Kaki\r"+
					"SUBTITLE=Sari kata\r"+
					"LEGEND=Lagenda\r"+
					"COLON=Noktah bertindih\r"+
					"AXIS ORIGIN=Paksi asal\r"+
					"UNITS=Unit-unit\r"+
					"PYRAMID=Piramid\r"+
					"DIAMOND=Berlian\r"+
					"CUBE=Kiub\r"+
					"TRIANGLE=Segitiga\r"+
					"STAR=Bintang\r"+
					"SQUARE=Empat segi\r"+
					"DOWN TRIANGLE=Segitiga terbalik\r"+
					"SMALL DOT=Titik kecil\r"+
					"LOAD=Muat\r"+
					"FILE=Fail\r"+
					"RECTANGLE=Segi empat sama\r"+
					"HEADER=Bahagian depan\r"+
					"CLEAR=Bersihkan\r"+
					"ONE HOUR=Satu jam\r"+
					"ONE YEAR=Satu tahun\r"+
					"ELLIPSE=Elips\r"+
					"CONE=Kun\r"+
					"ARROW=Panah\r"+
					"CYLLINDER=Silinder\r"+
					"TIME=Waktu\r"+
					"BRUSH=Berus\r"+
					"LINE=Garis\r"+
					"VERTICAL LINE=Garis memanjang\r"+
					"AXIS ARROWS=Panah paksi\r"+
					"MARK TIPS=Tips penanda\r"+
					"DASH DOT=Titik sengkang\r"+
					"COLOR BAND=Pita warna\r"+
					"COLOR LINE=Garis warna\r"+
					"INVERT. TRIANGLE=Segitiga terbalik\r"+
					"INVERT. PYRAMID=Piramid terbalik\r"+
					"INVERTED PYRAMID=Piramid terbalik\r"+
					"SERIES DATASOURCE TEXT EDITOR=Penyunting Teks Turutan Sumberdata\r"+
					"SOLID=Kukuh\r"+
					"WIREFRAME=Bingkai dawai\r"+
					"DOTFRAME=Bingkai titik\r"+
					"SIDE BRUSH=Berus sisi \r"+
					"SIDE=Sisi\r"+
					"SIDE ALL=Semua sisi\r"+
					"ROTATE=Putar\r"+
					"SMOOTH PALETTE=Palet licin\r"+
					"CHART TOOLS GALLERY=Galeri Carta Alat\r"+
					"ADD=Tambah\r"+
					"BORDER EDITOR=Penyunting Batas\r"+
					"DRAWING MODE=Mode lukis\r"+
					"CLOSE CIRCLE=Tutup bulatan\r"+
					"PICTURE=Gambar\r"+
					"NATIVE=Asli\r"+
					"DATA=Data\r"+
					"KEEP ASPECT RATIO=Simpan nisbah aspek \r"+
					"COPY=Salin\r"+
					"SAVE=Simpan\r"+
					"SEND=Hantar\r"+
					"INCLUDE SERIES DATA=Termasuk turutan data\r"+
					"FILE SIZE=Saiz fail\r"+
					"INCLUDE=Termasuk\r"+
					"POINT INDEX=Indeks penunjuk\r"+
					"POINT LABELS=Label penunjuk\r"+
					"DELIMITER=Pembatasan\r"+
					"DEPTH=Kedalaman\r"+
					"COMPRESSION LEVEL=Tingkat mampatan\r"+
					"COMPRESSION=Mampatan\r"+
					"PATTERNS=Corak-corak\r"+
					"LABEL=Label\r"+
					"GROUP SLICES=Bahagian Kumpulan\r"+
					"EXPLODE BIGGEST=Lebarkan terbesar\r"+
					"TOTAL ANGLE=Jumlah sudut\r"+
					"HORIZ. SIZE=Saiz melintang\r"+
					"VERT. SIZE=Saiz memanjang\r"+
					"SHAPES=Bentuk-bentuk\r"+
					"INFLATE MARGINS=Kembungkan garis\r"+
					"QUALITY=Kualiti\r"+
					"SPEED=Kepantasan\r"+
					"% QUALITY=% kualiti\r"+
					"GRAY SCALE=Skala kelabu\r"+
					"PERFORMANCE=Prestasi\r"+
					"BROWSE=Melihat\r"+
					"TILED=Jubin\r"+
					"HIGH=Tinggi\r"+
					"LOW=Rendah\r"+
					"DATABASE CHART=Carta data induk\r"+
					"NON DATABASE CHART=Bukan carta data induk\r"+
					"HELP=Bantuan\r"+
					"NEXT >=Seterusnya >\r"+
					"< BACK=< Kembali\r"+
					"TEECHART WIZARD=TeeChart Bestari\r"+
					"PERCENT=Peratus\r"+
					"PIXELS=Piksel\r"+
					"ERROR WIDTH=Lebar kesilapan\r"+
					"ENHANCED=Tingkatkan\r"+
					"VISIBLE WALLS=Dinding terlihat\r"+
					"ACTIVE=Aktif\r"+
					"DELETE=Padam\r"+
					"ALIGNMENT=Penjajaran\r"+
					"ADJUST FRAME=Betulkan bingkai\r"+
					"HORIZONTAL=Melintang\r"+
					"VERTICAL=Memanjang\r"+
					"VERTICAL POSITION=Posisi memanjang\r"+
					"NUMBER=Nombor\r"+
					"LEVELS=Tingkat\r"+
					"OVERLAP=Bertindih\r"+
					"STACK 100%=Tindanan 100%\r"+
					"MOVE=Pindah\r"+
					"CLICK=Klik\r"+
					"DELAY=Tunda\r"+
					"DRAW LINE=Lukis garis\r"+
					"FUNCTIONS=Fungsi\r"+
					"SOURCE SERIES=Sumber turutan\r"+
					"ABOVE=Atas\r"+
					"BELOW=Bawah\r"+
					"Dif. Limit=Perbezaan had\r"+
					"WITHIN=Dalam\r"+
					"EXTENDED=Lanjutkan\r"+
					"STANDARD=Standard\r"+
					"STATS=Statistik\r"+
					"FINANCIAL=Kewangan\r"+
					"OTHER=Lain\r"+
					"TEECHART GALLERY=Galeri TeeChart\r"+
					"CONNECTING LINES=Menghubung garisan\r"+
					"REDUCTION=Pengurangan\r"+
					"LIGHT=Cahaya\r"+
					"INTENSITY=Intensiti\r"+
					"FONT OUTLINES=Garis fon\r"+
					"SMOOTH SHADING=Bayangan halus\r"+
					"AMBIENT LIGHT=Cahaya Sekeliling\r"+
					"MOUSE ACTION=Fungsi Mouse\r"+
					"CLOCKWISE=Arah jam\r"+
					"ANGLE INCREMENT=Kenaikan sudut\r"+
					"RADIUS INCREMENT=Kenaikan radius\r"+
					"PRINTER=Pencetak\r"+
					"SETUP=Pilihan\r"+
					"ORIENTATION=Orientasi\r"+
					"PORTRAIT=Memanjang\r"+
					"LANDSCAPE=Melintang\r"+
					"MARGINS (%)=Garisan (%)\r"+
					"MARGINS=Garisan\r"+
					"DETAIL=Terperinci\r"+
					"MORE=Lebih\r"+
					"PROPORTIONAL=Perkadaran\r"+
					"VIEW MARGINS=Lihat garisan\r"+
					"RESET MARGINS=Set kembali garisan\r"+
					"PRINT=Cetak\r"+
					"TEEPREVIEW EDITOR=Penyunting Tee pratayang\r"+
					"ALLOW MOVE=Izin bergerak\r"+
					"ALLOW RESIZE=Izin saiz baru\r"+
					"SHOW IMAGE=Tunjuk imej\r"+
					"DRAG IMAGE=Seret imej\r"+
					"AS BITMAP=Sebagai BITMAP\r"+
					"SIZE %=Saiz %\r"+
					"FIELDS=Ruang\r"+
					"SOURCE=Sumber\r"+
					"SEPARATOR=Pengasing\r"+
					"NUMBER OF HEADER LINES=Bilangan garis bahagian depan\r"+
					"COMMA=Koma\r"+
					"EDITING=Menyunting\r"+
					"TAB=Tab\r"+
					"SPACE=Sela\r"+
					"ROUND RECTANGLE=Segi empat sama kubah\r"+
					"BOTTOM=Bawah\r"+
					"RIGHT=Kanan\r"+
					"C PEN=C Pen\r"+
					"R PEN=R Pen\r"+
					"C LABELS=Label C\r"+
					"R LABELS=Label R\r"+
					"MULTIPLE BAR=Bar berganda\r"+
					"MULTIPLE AREAS=Kawasan berganda\r"+
					"STACK GROUP=Tindanan kumpulan\r"+
					"BOTH=Kedua-dua\r"+
					"BACK DIAGONAL=Diagonal dibalikkan\r"+
					"B.DIAGONAL=Diagonal diabilikkan\r"+
					"DIAG.CROSS=Silang diagonal\r"+
					"WHISKER=Whisker\r"+
					"CROSS=Silang\r"+
					"DIAGONAL CROSS=Silang Diagonal\r"+
					"LEFT RIGHT=Kiri Kanan\r"+
					"RIGHT LEFT=Kanan Kiri\r"+
					"FROM CENTER=Dari tengah\r"+
					"FROM TOP LEFT=Dari atas kiri\r"+
					"FROM BOTTOM LEFT=Dari bawah kiri\r"+
					"SHOW WEEKDAYS=Tunjuk hari minggu\r"+
					"SHOW MONTHS=Tunjuk bulan\r"+
					"SHOW PREVIOUS BUTTON=Tunjuk tombol sebelumnya\r"+
					"SHOW NEXT BUTTON=Tunjuk tombol seterusnya\r"+
					"TRAILING DAYS=Hari-hari berikutnya\r"+
					"SHOW TODAY=Tunjuk hari ini\r"+
					"TRAILING=Berikutnya\r"+
					"LOWERED=Direndahkan\r"+
					"RAISED=Ditinggikan\r"+
					"HORIZ. OFFSET=Ofset melintang\r"+
					"VERT. OFFSET=Ofset memanjang\r"+
					"INNER=Dalam\r"+
					"LEN=Panjang\r"+
					"AT LABELS ONLY=Pada label sahaja\r"+
					"MAXIMUM=Maksimum\r"+
					"MINIMUM=Minimum\r"+
					"CHANGE=Tukar\r"+
					"LOGARITHMIC=Logaritma\r"+
					"LOG BASE=Log dasar\r"+
					"DESIRED INCREMENT=Kenaikan diingini\r"+
					"(INCREMENT)=(Kenaikan)\r"+
					"MULTI-LINE=Garis berganda\r"+
					"MULTI LINE=Garis berganda\r"+
					"RESIZE CHART=Saiz carta baru\r"+
					"X AND PERCENT=X dan peratus\r"+
					"X AND VALUE=X dan nilai\r"+
					"RIGHT PERCENT=Peratus kanan\r"+
					"LEFT PERCENT=Peratus kiri\r"+
					"LEFT VALUE=Nilai kiri\r"+
					"RIGHT VALUE=Nilai kanan\r"+
					"PLAIN=Mudah\r"+
					"LAST VALUES=Nilai terakhir\r"+
					"SERIES VALUES=Turutan nilai\r"+
					"SERIES NAMES=Turutan nama-nama\r"+
					"NEW=Baru\r"+
					"EDIT=Sunting\r"+
					"PANEL COLOR=Warna panel\r"+
					"TOP BOTTOM=Atas Bawah\r"+
					"BOTTOM TOP=Bawah Atas\r"+
					"DEFAULT ALIGNMENT=Penjajaran standard \r"+
					"EXPONENTIAL=Eksponen\r"+
					"LABELS FORMAT=Format Label\r"+
					"MIN. SEPARATION %=% Min. Pengasingan\r"+
					"YEAR=Tahun\r"+
					"MONTH=Bulan\r"+
					"WEEK=Minggu\r"+
					"WEEKDAY=Hari minggu\r"+
					"MARK=Tanda\r"+
					"ROUND FIRST=Bulat dahulu\r"+
					"LABEL ON AXIS=Label pada paksi\r"+
					"COUNT=Kira\r"+
					"POSITION %=Posisi %\r"+
					"START %=Mula %\r"+
					"END %=Akhir %\r"+
					"OTHER SIDE=Sisi lain\r"+
					"INTER-CHAR SPACING=Ruang antara huruf\r"+
					"VERT. SPACING=Ruang memanjang\r"+
					"POSITION OFFSET %=Posisi ofset %\r"+
					"GENERAL=Umum\r"+
					"MANUAL=Manual\r"+
					"PERSISTENT=Gigih\r"+
					"PANEL=Panel\r"+
					"ALIAS=Alias\r"+
					"2D=2D\r"+
					"ADX=ADX\r"+
					"BOLLINGER=Bollinger\r"+
					"TEEOPENGL EDITOR=Penyunting TeeOpenGL\r"+
					"FONT 3D DEPTH=Kedalaman Fon 3D\r"+
					"NORMAL=Normal\r"+
					"TEEFONT EDITOR=Penyunting TeeFon\r"+
					"CLIP POINTS=Titik memotong\r"+
					"CLIPPED=Dipotong\r"+
					"3D %=3D %\r"+
					"QUANTIZE=Kira\r"+
					"QUANTIZE 256=Kira 256\r"+
					"DITHER=Kurangkan\r"+
					"VERTICAL SMALL=Memanjang kecil\r"+
					"HORIZ. SMALL=Melintang kecil\r"+
					"DIAG. SMALL=Diagonal kecil\r"+
					"BACK DIAG. SMALL=Diagonal kecil belakang\r"+
					"DIAG. CROSS SMALL=Silang diagonal kecil\r"+
					"MINIMUM PIXELS=Minimum piksel\r"+
					"ALLOW SCROLL=Izin Gulung\r"+
					"SWAP=Tukar\r"+
					"GRADIENT EDITOR=Penyunting kecerunan\r"+
					"TEXT STYLE=Stail teks\r"+
					"DIVIDING LINES=Garis membahagi\r"+
					"SYMBOLS=Simbol\r"+
					"CHECK BOXES=Kotak kontrol\r"+
					"FONT SERIES COLOR=Fon turutan warna\r"+
					"LEGEND STYLE=Stail lagenda\r"+
					"POINTS PER PAGE=Titik tiap mukasurat\r"+
					"SCALE LAST PAGE=Skala mukasurat akhir\r"+
					"CURRENT PAGE LEGEND=Lagenda mukasurat sekarang\r"+
					"BACKGROUND=Latar belakang\r"+
					"BACK IMAGE=Imej belakang\r"+
					"STRETCH=Lebarkan\r"+
					"TILE=Jubin\r"+
					"BORDERS=Sempadan\r"+
					"CALCULATE EVERY=Hitung tiap-tiap\r"+
					"NUMBER OF POINTS=Bilangan titik\r"+
					"RANGE OF VALUES=Lingkungan nilai\r"+
					"FIRST=Pertama\r"+
					"LAST=Akhir\r"+
					"ALL POINTS=Semua titik\r"+
					"DATA SOURCE=Sumber data\r"+
					"WALLS=Dinding\r"+
					"PAGING=Mukasurat\r"+
					"CLONE=Klon\r"+
					"TITLES=Tajuk\r"+
					"TOOLS=Alat-alat\r"+
					"EXPORT=Eksport\r"+
					"CHART=Carta\r"+
					"BACK=Kembali\r"+
					"LEFT AND RIGHT=Kiri dan kanan\r"+
					"SELECT A CHART STYLE=Pilih stail carta\r"+
					"SELECT A DATABASE TABLE=Pilih jadual data induk\r"+
					"TABLE=Jadual\r"+
					"SELECT THE DESIRED FIELDS TO CHART=Pilih ruang diingini untuk dijadualkan\r"+
					"SELECT A TEXT LABELS FIELD=Pilih ruang label teks\r"+
					"CHOOSE THE DESIRED CHART TYPE=Pilih jenis carta diingini\r"+
					"CHART PREVIEW=Carta pratayang\r"+
					"SHOW LEGEND=Tunjuk lagenda\r"+
					"SHOW MARKS=Tunjuk tanda-tanda\r"+
					"FINISH=Habis\r"+
					"RANDOM=Rawak\r"+
					"DRAW EVERY=Lukis tiap-tiap\r"+
					"ARROWS=Panah\r"+
					"ASCENDING=Menaik\r"+
					"DESCENDING=Menurun\r"+
					"VERTICAL AXIS=Paksi memanjang\r"+
					"DATETIME=TarikhMasa\r"+
					"TOP AND BOTTOM=Atas dan bawah\r"+
					"HORIZONTAL AXIS=Paksi melintang\r"+
					"PERCENTS=Peratus\r"+
					"VALUES=Nilai\r"+
					"FORMATS=Format\r"+
					"SHOW IN LEGEND=Tunjuk dalam lagenda\r"+
					"SORT=Atur\r"+
					"MARKS=Tanda-tanda\r"+
					"BEVEL INNER=Siku dalam\r"+
					"BEVEL OUTER=Siku luar\r"+
					"PANEL EDITOR=Penyunting panel\r"+
					"CONTINUOUS=Bersambungan\r"+
					"HORIZ. ALIGNMENT=Penjajaran melintang\r"+
					"EXPORT CHART=Eksport carta\r"+
					"BELOW %=Bawah %\r"+
					"BELOW VALUE=Nilai bawah\r"+
					"NEAREST POINT=Titik terdekat\r"+
					"DRAG MARKS=Seret tanda-tanda\r"+
					"TEECHART PRINT PREVIEW=Pratayang cetak TeeChart\r"+
					"X VALUE=Nilai X\r"+
					"X AND Y VALUES=Nilai X dan Y\r"+
					"SHININESS=Kecerahan\r"+
					"ALL SERIES VISIBLE=Semua turutan terlihat\r"+
					"MARGIN=Garis\r"+
					"DIAGONAL=Diagonal\r"+
					"LEFT TOP=Kiri Atas\r"+
					"LEFT BOTTOM=Kiri Bawah\r"+
					"RIGHT TOP=Kanan Atas\r"+
					"RIGHT BOTTOM=Kanan Bawah\r"+
					"EXACT DATE TIME=Tarikh Masa tepat\r"+
					"RECT. GRADIENT=Kecerunan segi empat sama\r"+
					"CROSS SMALL=Silang kecil\r"+
					"AVG=Purata\r"+
					"FUNCTION=Fungsi\r"+
					"AUTO=Auto\r"+
					"ONE MILLISECOND=Satu milisaat\r"+
					"ONE SECOND=Satu saat\r"+
					"FIVE SECONDS=Lima saat\r"+
					"TEN SECONDS=Sepuluh saat\r"+
					"FIFTEEN SECONDS=Lima belas saat\r"+
					"THIRTY SECONDS=Tiga puluh saat\r"+
					"ONE MINUTE=Satu minit\r"+
					"FIVE MINUTES=Lima minit\r"+
					"TEN MINUTES=Sepuluh minit\r"+
					"FIFTEEN MINUTES=Lima belas minit\r"+
					"THIRTY MINUTES=Tiga puluh minit\r"+
					"TWO HOURS=Dua jam\r"+
					"TWO HOURS=Dua jam\r"+
					"SIX HOURS=Enam jam\r"+
					"TWELVE HOURS=Dua belas jam\r"+
					"ONE DAY=Satu hari\r"+
					"TWO DAYS=Dua hari\r"+
					"THREE DAYS=Diga hari\r"+
					"ONE WEEK=Satu minggu\r"+
					"HALF MONTH=Setengah bulan\r"+
					"ONE MONTH=Satu bulan\r"+
					"TWO MONTHS=Dua bulan\r"+
					"THREE MONTHS=Tiga bulan\r"+
					"FOUR MONTHS=Empat bulan\r"+
					"SIX MONTHS=Enam bulan\r"+
					"IRREGULAR=Tak malar\r"+
					"CLICKABLE=Boleh diklik\r"+
					"ROUND=Bulat\r"+
					"FLAT=Leper\r"+
					"PIE=Pai\r"+
					"HORIZ. BAR=Bar melintang\r"+
					"BUBBLE=Buih\r"+
					"SHAPE=Bentuk\r"+
					"POINT=Titik\r"+
					"FAST LINE=Garis Cepat\r"+
					"CANDLE=Lilin\r"+
					"VOLUME=Volum\r"+
					"HORIZ LINE=Garis melintang\r"+
					"SURFACE=Permukaan\r"+
					"LEFT AXIS=Paksi kiri\r"+
					"RIGHT AXIS=Paksi kanan\r"+
					"TOP AXIS=Paksi atas\r"+
					"BOTTOM AXIS=Paksi bawah\r"+
					"CHANGE SERIES TITLE=Tukar siri tajuk\r"+
					"DELETE %S ?=Padam %s ?\r"+
					"DESIRED %S INCREMENT=Kenaikan %s diingini\r"+
					"INCORRECT VALUE. REASON: %S=Nilai tidak betul. Sebab: %s\r"+
					"FillSampleValues NumValues must be > 0=PengisianNilaiContoh NomborNilai mestilah > 0.\r"+
					"VISIT OUR WEB SITE !=Kunjungi Website kami !\r"+
					"SHOW PAGE NUMBER=Tunjuk nombor mukasurat\r"+
					"PAGE NUMBER=Nombor mukasurat\r"+
					"PAGE %D OF %D=Mukasurat %d dari %d\r"+
					"TEECHART LANGUAGES=Bahasa-bahasa TeeChart\r"+
					"CHOOSE A LANGUAGE=Pilih satu bahasa\r"+
					"SELECT ALL=Pilih semua\r"+
					"MOVE UP=Pindah Keatas\r"+
					"MOVE DOWN=Pindah Kebawah\r"+
					"DRAW ALL=Lukis semua\r"+
					"TEXT FILE=Fail teks\r"+
					"IMAG. SYMBOL=Simbol imej\r"+
					"DRAG REPAINT=Seret cat kembali\r"+
					"NO LIMIT DRAG=Seretan tiada had";
			}
		}
		/// <summary>
		/// Switches the library to Malaysian. It creates the table if needed, makes it the current
		/// caption table, rewrites the message fields and sets the hot-key flag. All four steps run
		/// unconditionally, so calling this again after another language was chosen puts every
		/// Malaysian text back.
		/// </summary>
		public static void TeeSetMalaysian()
		{
			// Makes TeeMalaysianLanguage non-null before the next line publishes it; without this
			// step, the first call would set TeeLanguage to null.
			TeeCreateMalaysian();
			// Shares the same list object with TeeConst.TeeLanguage, so edits made through either
			// reference affect both.
			TeeConst.Units.TeeConst.TeeLanguage=TeeMalaysianLanguage;
			// Writes every translated message field. The comment and flag assignment that follow
			// set TeeLanguageHotKeyAtEnd to false as the last step.
			TeeMalaysianConstants();
			// Check to use global / standard HotKeys:
			TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd=false;
		}
		
		/// <summary>
		/// Frees the caption table and sets the field to null, so a later TeeCreateMalaysian builds
		/// a new one. It is the routine handed to __na72c6c8fc57917a5275fac75 by the static
		/// constructor.
		/// </summary>
		public static void Finalization()
		{
			// FreeAndNil takes its argument by ref as object, and C# accepts a ref argument only
			// from a variable of exactly that type. The field is therefore copied into this object
			// local first.
			object _as_;
			_as_=TeeMalaysianLanguage;
			// Frees the list and clears the local through the ref parameter, as FreeAndNil does.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _as_);
			// Copies the cleared local back; 'as' turns null into a null TStringList, so the field
			// ends up null and TeeCreateMalaysian's null test rebuilds the list on the next
			// request.
			TeeMalaysianLanguage=_as_ as Borland.Vcl.TStringList;
		}
		
		/// <summary>
		/// Empty body. The static constructor calls it last, after the finalize handler has been
		/// handed over, so code added here would run once when the type is first used.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
