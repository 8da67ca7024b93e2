/*
 * Holds shared chart-editor settings: two help-file lookups, page index constants, a combined set
 * of editor flags, string keys and two static fields. The static constructor forces many runtime,
 * VCL and charting units to initialize. It then passes Finalization, wrapped in a
 * _FinalizeHandler, to a System-unit routine and calls RegisterChartEditor, which creates the
 * TeeOnShowEditor list and registers the editor form class. Finalization frees that same list, so
 * it depends on RegisterChartEditor having run first.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeePenDlg;
using TeeProcs;
using TeeEdiGrad;
using TeePoEdi;
using TeEngine;
using TeeConst;
using Series;
using TeeBrushDlg;
using TeeShadowEditor;
using TeeEdiSeri;
using TeeLisB;
using TeeChartGrid;
using TeExport;
using TeeFunci;
using TeeExport;
using TeCanvas;
using TeeSourceEdit;
using TeePrevi;
using Chart;
using TeeNavigator;
using TeeEdiAxis;
using TeeEdiLege;
using TeeEdiPane;
using TeeEdiTitl;
using TeeEdiWall;
using TeeEdiGene;
using TeeEdiPage;
using TeeEdi3D;
using TeeEditTools;
using TeeStore;
using TeeGalleryPanel;
using TeeAbout;
namespace TeeEditCha.Units
{
	public sealed class TeeEditCha
	{
		/// <summary>
		/// Returns whatever TeeExport.GetRegistryHelpPath gives for the fixed name "TeeChart8.hlp";
		/// the lookup itself happens inside that method.
		/// </summary>
		public static string GetTeeChartHelpFile()
		{
			string result;
			result = TeeExport.Units.TeeExport.GetRegistryHelpPath("TeeChart8.hlp");
			return result;
		}

		/// <summary>
		/// Does the same lookup as GetTeeChartHelpFile but for "TeeUser8.hlp", and is visible only
		/// inside this assembly.
		/// </summary>
		internal static string GetTeeChartUserHelpFile()
		{
			string result;
			result = TeeExport.Units.TeeExport.GetRegistryHelpPath("TeeUser8.hlp");
			return result;
		}

		/// <summary>
		/// Consecutive page numbers run from 0 for the main page to 8 for the 3D page, one per
		/// editor page named in the constants.
		/// </summary>
		public const byte teeEditMainPage = 0;
		public const byte teeEditGeneralPage = 1;
		public const byte teeEditAxisPage = 2;
		public const byte teeEditTitlePage = 3;
		public const byte teeEditLegendPage = 4;
		public const byte teeEditPanelPage = 5;
		public const byte teeEditPagingPage = 6;
		public const byte teeEditWallsPage = 7;
		public const byte teeEdit3DPage = 8;
		/// <summary>
		/// Combines the ten ChartEditorFlags values, from ceAdd through ceAskDelete, into one
		/// constant. Because it is const, a member added to the enum later is not included here
		/// unless it is listed.
		/// </summary>
		public const ChartEditorFlags eoAll = ChartEditorFlags.ceAdd | ChartEditorFlags.ceDelete | ChartEditorFlags.ceChange | ChartEditorFlags.ceClone | ChartEditorFlags.ceDataSource | ChartEditorFlags.ceTitle | ChartEditorFlags.ceHelp | ChartEditorFlags.ceGroupAll | ChartEditorFlags.ceOrderSeries | ChartEditorFlags.ceAskDelete;
		/// <summary>
		/// Key strings whose values equal the text after the TeeMsg_ prefix; nothing in this class
		/// reads them.
		/// </summary>
		public const string TeeMsg_RememberPosition = "RememberPosition";
		public const string TeeMsg_RememberSize = "RememberSize";
		public const string TeeMsg_TreeMode = "TreeMode";
		public const string TeeMsg_TreeWidth = "TreeWidth";
		public const string TeeMsg_DefaultTheme = "DefaultTheme";
		public const string TeeMsg_DefaultPalette = "DefaultPalette";
		public const string TeeMsg_SeriesGroups = "SeriesGroups";
		/// <summary>
		/// Null until RegisterChartEditor creates it empty, then freed by Finalization. A second
		/// call to RegisterChartEditor would replace it with a fresh empty list.
		/// </summary>
		public static TList TeeOnShowEditor;
		/// <summary>
		/// Never assigned in this class, so it keeps the default false unless other code sets it.
		/// </summary>
		public static bool TeeSeriesNamesRuntime;
		/// <summary>
		/// Frees TeeOnShowEditor. It relies on RegisterChartEditor having created the list
		/// beforehand, since the field starts out null.
		/// </summary>
		public static void Finalization()
		{
			TeeOnShowEditor.Free();
		}
		/// <summary>
		/// Creates the TeeOnShowEditor list, then passes TChartEditForm.va.cin to
		/// Classes.RegisterClass so the value can later be found by name.
		/// </summary>
		public static void RegisterChartEditor()
		{
			TeeOnShowEditor = new TList();
			Borland.Vcl.Units.Classes.RegisterClass(TChartEditForm.va.cin);
		}
		static TeeEditCha()
		{
			// Forces each dependency's class constructor to run, at most once each, before the
			// finalizer hand-off and registration below.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeLisB.Units.TeeLisB).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeChartGrid.Units.TeeChartGrid).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePrevi.Units.TeePrevi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeNavigator.Units.TeeNavigator).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeExport.Units.TeExport).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeExport.Units.TeeExport).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiAxis.Units.TeeEdiAxis).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiLege.Units.TeeEdiLege).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPane.Units.TeeEdiPane).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiTitl.Units.TeeEdiTitl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiWall.Units.TeeEdiWall).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGene.Units.TeeEdiGene).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPage.Units.TeeEdiPage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdi3D.Units.TeeEdi3D).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEditTools.Units.TeeEditTools).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeStore.Units.TeeStore).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeGalleryPanel.Units.TeeGalleryPanel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeAbout.Units.TeeAbout).TypeHandle);
			// Finalization is wrapped in a _FinalizeHandler and passed to a System-unit routine
			// before RegisterChartEditor runs, so the handler is handed over before the list it
			// frees is created.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterChartEditor();
		}
	}
}
