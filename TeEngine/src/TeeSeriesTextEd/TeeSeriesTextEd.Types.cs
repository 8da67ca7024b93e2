/*
 * Declares a callback whose handler may overwrite Value, which is passed by ref.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace TeeSeriesTextEd
{
    [TUnitName("TeeSeriesTextEd")]
    public delegate void TSeriesTextGetValue(TSeriesTextField Field, string Text, ref double Value);

}
