/*
 * Holds two public static defaults for new charts and, in its static constructor, makes the type
 * initializers of the runtime, VCL and chart units it depends on run in a fixed order before any
 * member of the class is used. The class is never instantiated, and EnsureInitialized has an empty
 * body, so calling it only serves to trigger that constructor.
 */
using System.Drawing;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using TeeDesignOptions.Units;
using TeeGalleryPanel.Units;
using TeeEditCha.Units;
using TeeFilters.Units;
using TeeGally.Units;
using TeePenDlg.Units;
using TeeThemeEditor.Units;

namespace TeeDesignOptions
{
	namespace Units
	{
		/// <summary>
		/// <para>Delphi class</para>
		/// </summary>
		public sealed class TeeDesignOptions
		{
			/// <summary>
			/// Default theme setting for new charts, starting at 0; the static constructor writes
			/// the same value again.
			/// </summary>
			public static int TeeNewChartTheme = 0;
			/// <summary>
			/// Default palette setting for new charts, starting at -1; like the theme setting, it
			/// is reassigned to the same value during static initialization.
			/// </summary>
			public static int TeeNewChartPalette = -1;
			/// <summary>
			/// The body is empty on purpose: any call to this static method first runs the static
			/// constructor, so callers use it to force this class's initialization.
			/// </summary>
			public static void EnsureInitialized()
			{
			}
			/// <summary>
			/// The static constructor runs once, before the first access to any static member,
			/// including EnsureInitialized.
			/// </summary>
			static TeeDesignOptions()
			{
				//INITIALIZATION
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeDesignOptions)).TypeHandle);
				// Sets the two fields again to their declared values, so they hold 0 and -1 once
				// initialization finishes.
				TeeNewChartTheme = 0;
				TeeNewChartPalette = -1;
				// RunClassConstructor runs a type's static constructor at most once, so a unit
				// listed here and in another file is initialized only once. Listing the base
				// runtime and VCL units first means they are ready before the chart units that
				// follow.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Delphi.Units.System)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.SysUtils)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Classes)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Graphics)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Controls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Forms)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Dialogs)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.StdCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Buttons)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.ExtCtrls)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.ComCtrls)).TypeHandle);
				// From here on, the chart, gallery, editor, filter and theme units are
				// initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeCanvas.Units.TeCanvas)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeTranslate.Units.TeeTranslate)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeProcs.Units.TeeProcs)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeGalleryPanel.Units.TeeGalleryPanel)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeEditCha.Units.TeeEditCha)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeFilters.Units.TeeFilters)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeThemeEditor.Units.TeeThemeEditor)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeThemes.Units.TeeThemes)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Registry)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeConst.Units.TeeConst)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Chart.Units.Chart)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Series.Units.Series)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeeGally.Units.TeeGally)).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TeEngine.Units.TeEngine)).TypeHandle);
				// This call comes last and has no effect of its own, since the constructor is
				// already running.
				EnsureInitialized();
			}
		}
	}
}
