/*
 * Publishes TeeMaxScrollPos, the constant 30000. The static constructor calls Initialize, whose
 * body is empty.
 */
namespace TeeScroB.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Delphi.Arranger;


	/// <summary>
	/// Summary description for TeeScroB.
	/// </summary>
	public sealed class TeeScroB
	{
		#region Public global constants and methods


		/// <summary>
		/// Stored as a ushort, whose range is 0 to 65535; 30000 also fits in a signed 16-bit value.
		/// </summary>
		public const ushort TeeMaxScrollPos = 30000;

		static TeeScroB()
		{
			TeeScroB.Initialize();
		}

		public static void Initialize()
		{
		}
    
		#endregion

		#region End of Class Definition
		private static class ScrollBarRefs
		{
			private static TScrollBarAxis TScrollBarAxis;
			private static TChartScrollBar TChartScrollBar;
		}

		#endregion
	}
}
