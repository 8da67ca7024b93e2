/*
 * Declares an empty sealed class with no members, alongside its unit imports.
 */
using Borland.Vcl;
using Borland.Delphi;

using TeeAxisIncr.Units;
using TeeConst.Units;
using TeeProcs.Units;

namespace TeeAxMaxMin.Units
{
	public sealed class TeeAxMaxMin
	{
	}
}
