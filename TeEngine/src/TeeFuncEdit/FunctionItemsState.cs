/*
 * Declares a partial value type that groups two TStrings lists with an AddCurrent flag. In a
 * default instance both lists are null and the flag is false.
 */
namespace TeeFuncEdit
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeeEdiShad;
	using TeeFuncs;
	using TeeList;
	using TeeProcs;
	using TeEngine;
	internal partial struct FunctionItemsState
	{
		public TStrings AItems2;
		public bool AddCurrent;
		public TStrings AItems;
	}
}
