/*
 * Registers the Grid3D series editor class when the type is first used. It also offers a helper
 * that inserts that editor's form into a parent control for a given 3D palette series.
 */
using Borland.Vcl;
using TeeEdiSeri;
using TeeSurfa;



namespace TeeGriEd.Units
{
	public sealed class TeeGriEd
	{
		static TeeGriEd()
		{
			TeeGriEd.RegisterGrid3DEditor();
		}
		
		public static TCustomForm TeeInsertGrid3DForm(TControl AParent, TCustom3DPaletteSeries AGrid3D)
		{
			TCustomForm result;
			// Uses the same editor class that RegisterGrid3DEditor registers, with the Grid3D
			// caption message.
			result = TFormTeeSeries.InsertSeriesForm(TFormTeeSeries.TeeSeriesFormInfo.chk, AParent, TGrid3DSeriesEditor.zg.cmo, 1, TeeProCo.Units.TeeProCo.TeeMsg_Grid3D, AGrid3D);
			return result;
		}
		
		public static void RegisterGrid3DEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TGrid3DSeriesEditor.zg.cmo);
		}
	}
}
