/*
 * Shows a modal about box and exposes it through a static delegate hook. The static constructor
 * forces the class constructors of the units this code relies on and hands Finalization to a
 * runtime call as a finalize handler. It then calls InitAboutBoxProc, so TeeAboutBoxProc points at
 * TeeShowAboutBox2. Calling that hook shows the box with default text once and clears the hook, so
 * later calls do nothing until InitAboutBoxProc runs again; Finalization also clears it.
 */
using Borland.Vcl;

namespace TeeAbout.Units
{
	public sealed class TeeAbout
	{
		/// <summary>
		/// Set by InitAboutBoxProc and cleared by TeeShowAboutBox2 after use and by Finalization;
		/// while null, no about box is shown through the hook.
		/// </summary>
		public static AboutHandler TeeAboutBoxProc = null;
		/// <summary>
		/// When true, TeeShowAboutBox appends " TRIAL" to the evaluation label's caption before the
		/// box is shown.
		/// </summary>
		public static bool TeeIsTrial = false;

		static TeeAbout()
		{
			// Runs the dependent units' class constructors first, so their state exists before
			// this unit's own initialization at the end of the constructor.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			InitAboutBoxProc();
		}

		/// <summary>
		/// An argument changes the form only when its comparison with "" is nonzero. The form is
		/// created without an owner, so the finally block frees it even if translation or ShowModal
		/// throws.
		/// </summary>
		public static void TeeShowAboutBox([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string ACaption, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string AVersion)
		{
			TTeeAboutForm AboutForm = new TTeeAboutForm(null);
			try
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ACaption, "" ) != 0)
					AboutForm.Caption = ACaption;
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AVersion, "" ) != 0)
					AboutForm.LabelVersion.Caption = AVersion;
				if (TeeIsTrial)
					AboutForm.LabelEval.Caption = AboutForm.LabelEval.Caption + " TRIAL";
				TeeProcs.Units.TeeProcs.TeeTranslateControl((Borland.Vcl.TControl)(AboutForm));
				AboutForm.Labelwww.Width = 313;
				AboutForm.ShowModal();
			}
			finally
			{
				AboutForm.Free();
			}
		}

		internal static void TeeShowAboutBox2()
		{
			// Acts only while the hook is set and then clears it, so a second call through a saved
			// delegate shows nothing until InitAboutBoxProc runs again.
			if (TeeAboutBoxProc != null)
			{
				TeeShowAboutBox("", "");
				TeeAboutBoxProc = null;
			}
		}

		public static void Finalization()
		{
			TeeAboutBoxProc = null;
		}

		public static void InitAboutBoxProc()
		{
			TeeAboutBoxProc = new AboutHandler(TeeShowAboutBox2);
		}
	}
}
