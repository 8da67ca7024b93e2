/*
 * Groups an integer with a TPoint array; copying the struct shares the same array.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;

namespace TeeSeriesBandTool
{
    [StructLayout(LayoutKind.Auto)]
    internal struct BandSeriesState
    {
      public int tmpZ;

      public TPoint[] tmpPoints;
    }
}
