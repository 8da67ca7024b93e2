/*
 * Declares an empty sealed class that has no members, under its namespace.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace TeeSymbolEditor.Units
{
	public sealed class TeeSymbolEditor
	{
	}
}
