/*
 * Declares three internal single-field structs that hold an index, a gradient direction and a
 * string. By default these fields are zero, value 0, and null respectively.
 */
using System;
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;
namespace TeeXAMLCanvas
{
    [StructLayout(LayoutKind.Auto)]
    internal struct XamlIndexHolder
    {
      public int Index;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct XamlGradientInfo
    {
      public TeCanvas.TGradientDirection Direction;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct XamlTextHolder
    {
      public string Text;
    }
}
