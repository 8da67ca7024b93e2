/*
 * Internal auto-layout struct wrapping a single integer tmpPeriod field.
 */
namespace TeeCCIFunction
{
using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Auto)]
  internal struct CciPeriodState
  {
    public int tmpPeriod;
  }
}
