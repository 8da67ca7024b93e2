/*
 * Registers the surface series editor class once, when the static constructor runs on first use.
 */
namespace TeeSurfEdit.Units
{
	public sealed class TeeSurfEdit
	{
		static TeeSurfEdit()
		{
			TeeSurfEdit.RegisterSurfaceEditor();
		}
		
		public static void RegisterSurfaceEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TSurfaceSeriesEditor.zh.cmp);
		}
	}
}
