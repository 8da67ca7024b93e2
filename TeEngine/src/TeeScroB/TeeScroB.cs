/*
 * Declares a three-member byte enum for scroll bar axis choice and a struct that wraps one
 * integer.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;
namespace TeeScroB
{
    [TUnitName("TeeScroB")]
    public enum TScrollBarAxis : byte
    {
      sbDefault,
      sbOther,
      sbBoth
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ScrollBarPosition
    {
      public int tmpPos;
    }
}
