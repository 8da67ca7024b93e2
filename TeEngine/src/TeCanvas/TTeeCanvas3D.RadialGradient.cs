/*
 * Builds a throwaway TCustomTeeGradient from the colours, balance and radial centre in State and
 * lets DrawRadial paint State.tmpRect on this canvas. The object is freed in the finally block
 * even if drawing throws.
 */
using Borland.Vcl;
using Borland.Vcl.Design;
using System.Drawing.Design;
using System.Drawing.Printing;
using Microsoft.Win32;
using Borland.Delphi;
using TeCanvas.Units;

namespace TeCanvas
{
  public partial class TTeeCanvas3D
  {
    private static void FillRadialGradient(TTeeCanvas3D Self, ref GradientState State)
    {
      TCustomTeeGradient Gradient = new TCustomTeeGradient(null);
      try
      {
        Gradient.FDirection = TGradientDirection.gdRadial;
        Gradient.FStartColor = State.StartColor;
        Gradient.FEndColor = State.EndColor;
        Gradient.FBalance = State.Balance;
        Gradient.FRadialX = State.RadialX;
        Gradient.FRadialY = State.RadialY;

        Gradient.DrawRadial(Self, State.tmpRect);
      }
      finally
      {
        Gradient.Free();
      }
    }
  }
}
