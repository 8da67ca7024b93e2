/*
 * Declares a callback type that takes a component, a string list and a flag.
 */
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;

namespace TeeSourceEdit
{
    [TUnitName("TeeSourceEdit")]
    public delegate void TAddComponentDataSource(Component AComponent, TStrings AItems, bool AddCurrent);
}
