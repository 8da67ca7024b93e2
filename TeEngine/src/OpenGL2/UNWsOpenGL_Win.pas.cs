/*
 * Declares render-context option types and three unsafe delegates that pass raw IntPtr and void
 * pointers.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace OpenGL2
{
	public enum RenderContextOption : byte
	{
		opDoubleBuffered = 0,
		opGDI = 1,
		opStereo = 2
	}

	public unsafe delegate void NurbCallback(IntPtr* nurb, void* userData);

	public unsafe delegate IntPtr* NurbAllocator();

	public unsafe delegate void NurbFreeCallback(IntPtr* nurb);

	/// <summary>
	/// Each flag equals 1 shifted left by the ordinal of the same-named RenderContextOption member,
	/// so opDoubleBuffered | opStereo gives 5.
	/// </summary>
	[System.Serializable()]
	[System.Flags()]
	[Borland.Delphi.TSetElementType(typeof(RenderContextOption))]
	[Borland.Delphi.TUnitName("OpenGL2")]
	public enum TRCOptions : byte
	{
		opDoubleBuffered = 1,
		opGDI = 2,
		opStereo = 4
	}
}
