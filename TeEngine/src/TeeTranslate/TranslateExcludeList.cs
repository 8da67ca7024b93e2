/*
 * Wraps one TControl array, null until assigned, in a struct.
 */
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace TeeTranslate
{
    [StructLayout(LayoutKind.Auto)]
    internal struct TranslateExcludeList
    {
      public TControl[] ExcludedChilds;
    }
}
