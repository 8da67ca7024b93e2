/*
 * Holds one list box section's width and visibility, with sequential layout and 1-byte packing.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace TeeLisB
{
using TeeLisB.Units;
	/// <summary>
	/// Summary description for TeeLisB.
	/// </summary>
	[TUnitName("TeeLisB"),StructLayout(LayoutKind.Sequential,Pack=1)]
	public struct TListBoxSection
	{
		#region Public Fields
		public int Width;
		public bool Visible; 
		#endregion 	
	} 
}
