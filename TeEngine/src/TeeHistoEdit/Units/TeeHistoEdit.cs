/*
 * Registers the histogram series editor class from the static constructor, once, when the type is
 * first used.
 */
namespace TeeHistoEdit.Units
{
	public sealed class TeeHistoEdit
	{
		static TeeHistoEdit()
		{
			TeeHistoEdit.RegisterHistogramEditor();
		}
		
		public static void RegisterHistogramEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(THistogramSeriesEditor.za.cmi);
		}
	}
}
