/*
 * Internal auto-layout struct of three integers, all zero by default.
 */
namespace TeeBoxPlot
{
using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Auto)]
  internal struct BoxPlotState
  {
    public int FirstValue;
    public int tmpZ;
    public int tmp;
  }
}
