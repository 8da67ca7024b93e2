/*
 * Defines two internal value structs: one wraps a single string, and one pairs a gradient
 * direction with start and end colors.
 */
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace TeeSVGCanvas
{
    [StructLayout(LayoutKind.Auto)]
    internal struct SvgTextHolder
    {
      public string Text;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SvgGradientInfo
    {
      public TeCanvas.TGradientDirection Direction;
      public TColor StartColor;
      public TColor EndColor;
    }
}
