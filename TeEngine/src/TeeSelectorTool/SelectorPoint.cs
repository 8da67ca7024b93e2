/*
 * An internal value struct holding one pair of integers, X and Y.
 */
using System.Runtime.InteropServices;

namespace TeeSelectorTool
{
    [StructLayout(LayoutKind.Auto)]
    internal struct SelectorPoint
    {
      public int X;
      public int Y;
    }
}
