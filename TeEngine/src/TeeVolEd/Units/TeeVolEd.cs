/*
 * Registers the volume series editor class once, when the static constructor runs on first use.
 */
namespace TeeVolEd.Units
{
	public sealed class TeeVolEd
	{
		static TeeVolEd()
		{
			TeeVolEd.RegisterVolumeEditor();
		}
		
		public static void RegisterVolumeEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TVolumeSeriesEditor.zf.cmn);
		}
	}
}
