/*
 * Connects a chart theme picker to the chart editor and to the chart library. The static
 * constructor runs the type initializers of its dependencies, registers Finalization, and calls
 * RegisterThemeHooks. That adds TeeThemeShowEditor to TeeEditCha's TeeOnShowEditor list and stores
 * ChartThemeSelector in Chart's TeeThemeSelectorHook. When the editor opens, TeeThemeShowEditor
 * creates or fills a Themes tab with an embedded TChartThemeSelector. ChartThemeSelector shows the
 * same selector as a modal dialog and returns the chosen theme class. ShowThemesEditor and
 * Finalization remove the registration or put it back, and AddChartThemes fills a string list with
 * the registered themes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using Palette.Units;
using TeeProcs.Units;
using TeeEditCha.Units;
using Chart.Units;
using TeeConst.Units;
using TeeProCo.Units;

namespace TeeThemeEditor
{
	namespace Units
	{
		/// <summary>
		/// <para>Delphi class</para>
		/// </summary>
		public sealed class TeeThemeEditor
		{
			/// <summary>
			/// Adds one entry to Items per registered theme, with the theme's description as text
			/// and the theme's registered class entry as the attached object.
			/// </summary>
			public static void AddChartThemes(Borland.Vcl.TStrings Items)
			{
				int t = 0;
				Chart.TChartTheme aTheme;
				// With an empty theme list, stop is -1 and the loop body never runs; with three
				// themes, stop is 2 and t takes the values 0, 1 and 2.
				int stop = TeeThemes.Units.TeeThemes.ChartThemes.Count - 1;
				t = 0;
				if (stop >= t)
				{
					do
					{
						// A temporary instance is created with no owner, only so its Description
						// can be read.
						aTheme = TeeThemes.Units.TeeThemes.ChartThemes[t].CreateInstance(null) as Chart.TChartTheme;
						try
						{
							// The list entry is attached to the class entry from ChartThemes, not
							// to the temporary instance, so it stays valid after the instance is
							// freed.
							Items.AddObject(aTheme.Description(), (object) TeeThemes.Units.TeeThemes.ChartThemes[t]);
						}
						finally
						{
							// The instance is freed even if AddObject throws.
							aTheme.Free();
						}
						++t;
					}
					while (t <= stop);
				}
			}
			
			/// <summary>
			/// Shows a modal theme picker for AChart and returns the selected theme class, or null
			/// when the dialog is closed with anything other than OK.
			/// </summary>
			public static Chart.TChartTheme.ChartThemeClass ChartThemeSelector(Chart.TCustomChart AChart)
			{
				// The form has no owner, so it is released by the finally block below.
				TChartThemeSelector A = new TChartThemeSelector(null);

				try 
				{
					A.Chart = AChart;
					// SelectedTheme is read before the finally block frees the form.
					if (A.ShowModal() == ((int) Borland.Vcl.TModalResult.mrOk))
						return A.SelectedTheme();
					else
						return null;
				}
				finally 
				{
					// Runs on both return paths and when ShowModal throws.
					A.Free();
				}
			}
			
			/// <summary>
			/// Editor hook. If no tab is passed, it creates an empty Themes tab on the editor's
			/// main page control. If an existing tab is still empty and captioned with the Themes
			/// message, it embeds a theme selector in that tab.
			/// </summary>
			internal static void TeeThemeShowEditor(TeeEditCha.TChartEditForm Editor, Borland.Vcl.TTabSheet Tab)
			{
				TTabSheet OldPage = null;
				TChartThemeSelector ATab = null;

				// The page that was active is saved, because creating or filling a tab may change
				// the active page.
				OldPage = Editor.MainPage.ActivePage;
				// A tab created here is left empty. It is filled only when the hook receives it
				// later as a non-null Tab.
				if (Tab == null)
				{
					Tab = new Borland.Vcl.TTabSheet(Editor);
					Tab.Caption = TeeProCo.Units.TeeProCo.TeeMsg_Themes;
					Tab.PageControl = Editor.MainPage;
				}
				else 
					if ((Tab.ControlCount == 0) && string.Equals(Tab.Caption ?? "", TeeProCo.Units.TeeProCo.TeeMsg_Themes ?? ""))
				{
					// The selector is owned by the editor and bound to the editor's chart, so it
					// is freed along with the editor.
					ATab = new TChartThemeSelector(Editor);
					ATab.Chart = Editor.Chart;
					// The embedded selector stays open: the second button is hidden, and OK moves
					// into its place, no longer sets a modal result, and is captioned Apply.
					ATab.Button2.Visible = false;
					ATab.BOK.Left = ATab.Button2.Left;
					ATab.BOK.ModalResult = TModalResult.mrNone;
					ATab.BOK.Caption = TeeConst.Units.TeeConst.TeeMsg_Apply;
					ATab.Align = Borland.Vcl.TAlign.alClient;
					// The fixed width of 100 applies only to the selector shown inside the editor
					// tab, not to the modal dialog.
					ATab.PageControl2.Width = 100;
					// AddFormTo places the selector form inside the tab.
					TeePenDlg.Units.TeePenDlg.AddFormTo(ATab, Tab);
				}

				// Puts back the page that was active on entry, so adding or filling the Themes tab
				// does not switch what the user sees.
				Editor.MainPage.ActivePage = OldPage;
			}
			
			/// <summary>
			/// Registers TeeThemeShowEditor in the TeeOnShowEditor list so that it runs when a
			/// chart editor is shown.
			/// </summary>
			internal static void InstallHook()
			{
				TeeEditCha.TTeeOnCreateEditor OldHook = null;

				OldHook = new TeeEditCha.TTeeOnCreateEditor(TeeThemeShowEditor);
				TeeEditCha.Units.TeeEditCha.TeeOnShowEditor.Add(OldHook);
			}
			
			/// <summary>
			/// Removes TeeThemeShowEditor from the list by passing a newly created delegate to the
			/// same method.
			/// </summary>
			internal static void RemoveHook()
			{
				TeeEditCha.TTeeOnCreateEditor OldHook = null;

				OldHook = new TeeEditCha.TTeeOnCreateEditor(TeeThemeShowEditor);
				TeeEditCha.Units.TeeEditCha.TeeOnShowEditor.Remove(OldHook);
			}
			
			/// <summary>
			/// True installs both hooks, but only while TeeThemeSelectorHook is null, which
			/// prevents a second install. False clears the selector hook and removes the editor
			/// hook without checking.
			/// </summary>
			public static void ShowThemesEditor(bool Value)
			{
				if (Value)
				{
					if (Chart.Units.Chart.TeeThemeSelectorHook == null)
					{
						InstallHook();
						Chart.Units.Chart.TeeThemeSelectorHook = new Chart.TTeeThemeSelectorProc(ChartThemeSelector);
					}
				}
				else 
				{
					Chart.Units.Chart.TeeThemeSelectorHook = null;
					RemoveHook();
				}
			}
			
			/// <summary>
			/// Undoes the registration; it is handed to the runtime as a finalize handler in the
			/// static constructor.
			/// </summary>
			public static void Finalization()
			{
				Chart.Units.Chart.TeeThemeSelectorHook = null;
				RemoveHook();
			}
			
			/// <summary>
			/// Installs both hooks without checking TeeThemeSelectorHook; it is called once from
			/// the static constructor.
			/// </summary>
			public static void RegisterThemeHooks()
			{
				InstallHook();
				Chart.Units.Chart.TeeThemeSelectorHook = new Chart.TTeeThemeSelectorProc(ChartThemeSelector);
			}
			/// <summary>
			/// Dependencies are initialized first, so Chart, TeeThemes and TeeEditCha are ready
			/// before the hooks reference them.
			/// </summary>
			static TeeThemeEditor()
			{
				//INITIALIZATION
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeThemeEditor)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Delphi.Units.System)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Windows)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Messages)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.SysUtils)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Classes)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Graphics)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Controls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Forms)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Dialogs)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.StdCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.ComCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.ExtCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Buttons)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeProcs.Units.TeeProcs)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeEngine.Units.TeEngine)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Chart.Units.Chart)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeThemes.Units.TeeThemes)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeTools.Units.TeeTools)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeCanvas.Units.TeCanvas)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeDraw3D.Units.TeeDraw3D)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeePenDlg.Units.TeePenDlg)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeEditCha.Units.TeeEditCha)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeConst.Units.TeeConst)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeProCo.Units.TeeProCo)).TypeHandle);
				// Finalization is wrapped in a _FinalizeHandler and passed to the runtime unit
				// before the hooks are installed.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				// Registering here means that merely initializing this class enables the Themes
				// tab and the theme selector hook.
				RegisterThemeHooks();
			}
		}
	}
}
