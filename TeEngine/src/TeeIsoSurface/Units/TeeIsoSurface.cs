/*
 * Registers the iso-surface editor class, TIsoSurfaceEditor.IsoSurfaceEditorFactory.cse, with the
 * VCL class registry from the static constructor.
 */
namespace TeeIsoSurface.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeIsoSurface.
	/// </summary>
	public sealed class TeeIsoSurface
	{
		/// <summary>
		/// The static constructor runs before the first static access, so the editor is registered
		/// without any caller action.
		/// </summary>
		static TeeIsoSurface()
		{
			TeeIsoSurface.RegisterIsoSurfaceEditor();
		}

		public static void RegisterIsoSurfaceEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass( TIsoSurfaceEditor.IsoSurfaceEditorFactory.cse); //rtti
		}

		#region End of Class Definition
		private static class IsoSurfaceRefs
		{
			private static TIsoSurfaceEditor TIsoSurfaceEditor;
		}

		#endregion
	}
}
