/*
 * Two internal auto-layout structs; copies of GaugeDrawState share its tmpP point array but
 * duplicate tmpCos, tmpSin and Off.
 */
namespace TeeCircularGauge
{
using System.Runtime.InteropServices;

using Vcl = Borland.Vcl;

  [StructLayout(LayoutKind.Auto)]
  internal struct GaugeDrawState
  {
    public Vcl.TPoint Center;
    public double tmpCos;
    public double tmpSin;
    public Vcl.TPoint[] tmpP;
    public int Off;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GaugeAngleState
  {
    public double Angle;
  }
}
