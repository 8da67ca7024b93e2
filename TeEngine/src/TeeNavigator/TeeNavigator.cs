/*
 * Defines navigator buttons as a nine-member byte enum with a matching [Flags] set, where button n
 * is bit 1 << n. Also declares a two-state glyph enum and a click callback that takes the button.
 */
namespace TeeNavigator
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeeConst;
	using TeeProcs;
	using TeEngine;
	using System.Resources;
	/// <summary>
	/// Nine bits reach 1 &lt;&lt; 8 = 256 for nbCancel, which does not fit in a byte, so the set is
	/// backed by ushort.
	/// </summary>
	[Serializable][TUnitName("TeeNavigator")][Flags][TSetElementType(typeof(TTeeNavigateBtn))]
	public enum TTeeButtonSet : ushort
	{
		nbFirst = 1,
		nbPrior = 2,
		nbNext = 4,
		nbLast = 8,
		nbInsert = 16,
		nbDelete = 32,
		nbEdit = 64,
		nbPost = 128,
		nbCancel = 256
	}
	[TUnitName("TeeNavigator")]
	public enum TTeeNavigateBtn : byte
	{
		nbFirst,
		nbPrior,
		nbNext,
		nbLast,
		nbInsert,
		nbDelete,
		nbEdit,
		nbPost,
		nbCancel
	}
	[TUnitName("TeeNavigator")]
	public enum TTeeNavGlyph : byte
	{
		ngEnabled,
		ngDisabled
	}
	/// <summary>
	/// The handler receives the TTeeNavigateBtn ordinal rather than a set value.
	/// </summary>
	[TUnitName("TeeNavigator")]
	public delegate void TNotifyButtonClickedEvent(TTeeNavigateBtn Index);
}
