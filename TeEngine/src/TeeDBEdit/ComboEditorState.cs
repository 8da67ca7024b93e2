/*
 * Struct holding a TComboBox array that copies share rather than duplicate.
 */
namespace TeeDBEdit
{
using System.Runtime.InteropServices;

using Vcl = Borland.Vcl;

  [StructLayout(LayoutKind.Auto)]
  internal struct ComboEditorState
  {
    public Vcl.TComboBox[] Combos;
  }
}
