/*
 * Two internal structs with an identical single bool field. Because they are distinct types,
 * neither converts to the other.
 */
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace TeeSmith
{
    [StructLayout(LayoutKind.Auto)]
    internal struct SmithLabelState
    {
      public bool ShowLabel;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SmithLabelStateCopy
    {
      public bool ShowLabel;
    }
}
