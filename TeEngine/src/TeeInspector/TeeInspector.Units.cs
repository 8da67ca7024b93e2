/*
 * Initializes the runtime, VCL, grid, menu and TeeChart editor units that the property inspector
 * depends on, then calls an empty initializer. Everything runs from the static constructor of
 * TeeInspector. Each RunClassConstructor call runs a unit's static constructor at most once, in
 * the listed order, so a later unit's setup can use the earlier ones. InspectorTypes only names
 * the inspector item, delegate and grid types through fields that are never read.
 */
using System;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
namespace TeeInspector
{
    using Units;
    using TeeComma;
    
namespace Units{
public sealed class TeeInspector
{
  /// <summary>
  /// Naming TeeInspector itself here has no effect: its static constructor is already running on
  /// this thread, so RunClassConstructor returns without entering it again.
  /// </summary>
  static TeeInspector() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeInspector).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiFont.Units.TeeEdiFont).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBackImage.Units.TeeBackImage).TypeHandle);
  // Reached only after all twenty-two units listed above have been initialized, and its body is
  // empty.
  InitializeInspector();
  }
  /// <summary>
  /// Any outside call to this method first triggers the static constructor, and so the whole
  /// initialization sequence. That is how a caller can force the inspector's dependencies to be set
  /// up without touching anything else.
  /// </summary>
  static public void InitializeInspector() { }
  /// <summary>
  /// Keeps the inspector item, delegate and grid types referenced from this unit. The fields are
  /// private to a private nested class, so they are never read, and their default values carry no
  /// meaning.
  /// </summary>
  static private class InspectorTypes {
    #pragma warning disable 169
    /// <summary>
    /// Uses default(...) instead of null, so the declaration compiles whether TInspectorItemStyle
    /// is a value type or a reference type.
    /// </summary>
    private static TInspectorItemStyle TInspectorItemStyle = default(TInspectorItemStyle);
    private static TGetItemProc TGetItemProc = null;
    private static TGetInspectorItems TGetInspectorItems = null;
    private static TGetItemIndex TGetItemIndex = null;
    private static TSetItemIndex TSetItemIndex = null;
    private static TInspectorItem TInspectorItem = null;
    private static TComboFlatGrid TComboFlatGrid = null;
    private static TEditGrid TEditGrid = null;
    private static TTeeInspector TTeeInspector = null;
    #pragma warning restore 169
  }

}
}
}
