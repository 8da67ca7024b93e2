/*
 * Internal auto-layout struct wrapping a single integer Index field.
 */
namespace TeeBrushDlg
{
using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Auto)]
  internal struct BrushIndexState
  {
    public int Index;
  }
}
