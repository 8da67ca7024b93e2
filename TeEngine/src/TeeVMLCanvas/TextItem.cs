/*
 * Wraps a single string, null by default, in an internal struct.
 */
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace TeeVMLCanvas
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TextItem
    {
      public string Text;
    }
}
