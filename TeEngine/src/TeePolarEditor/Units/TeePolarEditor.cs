/*
 * Registers the polar series editor class from the static constructor, once, when the type is
 * first used.
 */
namespace TeePolarEditor.Units
{
	public sealed class TeePolarEditor
	{
		static TeePolarEditor()
		{
			TeePolarEditor.RegisterPolarEditor();
		}
		
		public static void RegisterPolarEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TPolarSeriesEditor.PolarSeriesEditorBase.cmq);
		}
	}
}
