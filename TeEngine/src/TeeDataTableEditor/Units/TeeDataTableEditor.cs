/*
 * Registers the data table editor class with the VCL class registry by passing
 * TDataTableEditor.DataTableEditorFactory.csd to Classes.RegisterClass, called from the static
 * constructor.
 */
namespace TeeDataTableEditor.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeDataTableEditor.
	/// </summary>
	public sealed class TeeDataTableEditor
	{
		/// <summary>
		/// Runs once, before the first use of any static member, so registration needs no explicit
		/// call.
		/// </summary>
		static TeeDataTableEditor()
		{
			TeeDataTableEditor.RegisterDataTableEditor();
		}

		public static void RegisterDataTableEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass( TDataTableEditor.DataTableEditorFactory.csd); //rtti
		}

		#region End of Class Definition
		private static class DataTableEditorRefs
		{
			private static TDataTableEditor TDataTableEditor;
		}

		#endregion
	}
}
