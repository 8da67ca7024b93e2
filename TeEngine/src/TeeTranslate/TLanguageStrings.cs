/*
 * A string list that uses a lone carriage return as its line break when its text is joined or
 * split.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeProcs;
using TeeProcs.Units;
using TeeTranslate.Units;

namespace TeeTranslate
{
	/// <summary>
	/// TLanguageStrings class. 
	/// </summary>
	[TUnitName("TeeTranslate")]
	public class TLanguageStrings : TStringList
	{
		public TLanguageStrings(): base()
		{
			LineBreak = "\r";
		}
	}
}
