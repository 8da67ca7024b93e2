/*
 * Declares one byte enum: disSmiles = 0, disHands = 1.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace ImaPoint
{
	[Borland.Delphi.TUnitName("ImaPoint")]
	public enum TDeltaImageStyle : byte
	{
		disSmiles = 0,
		disHands = 1
	}
}
