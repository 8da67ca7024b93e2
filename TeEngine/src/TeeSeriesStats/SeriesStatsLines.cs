/*
 * Wraps a single TStrings reference in an internal value struct.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;

namespace TeeSeriesStats
{
    [StructLayout(LayoutKind.Auto)]
    internal struct SeriesStatsLines
    {
      public TStrings Lines;
    }
}
