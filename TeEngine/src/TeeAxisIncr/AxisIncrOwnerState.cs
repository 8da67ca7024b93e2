/*
 * Wraps one Component reference in an internal auto-layout struct.
 */
namespace TeeAxisIncr
{
using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Auto)]
  internal struct AxisIncrOwnerState
  {
    public System.ComponentModel.Component AOwner;
  }
}
