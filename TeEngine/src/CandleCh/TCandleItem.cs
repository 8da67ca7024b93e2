/*
 * Holds seven integer fields per candle item, packed with one-byte alignment; the static
 * constructor makes the CandleCh unit's class initializer run before the struct is first used.
 */
namespace CandleCh
{
	#region CandleCh.pas
	[Borland.Delphi.TUnitName("CandleCh")]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
	public struct TCandleItem
	{
		static TCandleItem()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CandleCh.Units.CandleCh).TypeHandle);
		}

		public int yOpen;
		public int yClose;
		public int yHigh;
		public int yLow;
		public int tmpX;
		public int tmpLeftWidth;
		public int tmpRightWidth;
	}
	#endregion
}
