/*
 * Makes an XML-based data source available to the chart engine. The static constructor of TeeXML
 * initializes the dependent runtime, VCL and TeeChart units and passes Finalization to
 * __na72c6c8fc57917a5275fac75. It then calls RegisterXmlSource, which adds the TTeeXMLSource
 * prototype to the class registry and to TeeSources. Finalization removes the prototype from
 * TeeSources only. The three VarIsClear overloads report whether an XmlNode, XmlNodeList or
 * XmlAttributeCollection reference is null.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
namespace TeeXML
{
    using Units;
    using TeEngine;
    using TeeComma;
    using System.Xml;
    using Buttons;
    

    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    using Forms;
    using Controls;
    using Classes;
    namespace Units{
public sealed class TeeXML
{
  /// <summary>
  /// Naming TeeXML itself is harmless: its static constructor is already running on this thread, so
  /// the call returns without re-entering it.
  /// </summary>
  static TeeXML() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeXML).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeURL.Units.TeeURL).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeStringsEditor.Units.TeeStringsEditor).TypeHandle);
  // The finalization handler is handed over before RegisterXmlSource runs, so it has already been
  // passed on if registration throws.
  Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
  RegisterXmlSource();
  }

  /// <summary>
  /// True only for a null reference. An existing node counts as set even if it has no children,
  /// attributes or text.
  /// </summary>
  static internal bool VarIsClear([System.Runtime.InteropServices.In]XmlNode V)
  {
    bool result = !(V!=null);
    return result;
  }
  /// <summary>
  /// A list with zero nodes returns false; only a null list counts as clear.
  /// </summary>
  static internal bool VarIsClear([System.Runtime.InteropServices.In]XmlNodeList V)
  {
    bool result = !(V!=null);
    return result;
  }
  /// <summary>
  /// The same rule applies to attribute collections: a collection holding no attributes is not
  /// clear, only a null one is.
  /// </summary>
  static internal bool VarIsClear([System.Runtime.InteropServices.In]XmlAttributeCollection V)
  {
    bool result = !(V!=null);
    return result;
  }

  /// <summary>
  /// Takes the prototype out of TeeSources. The RegisterClass entry made by RegisterXmlSource is
  /// left as it is here.
  /// </summary>
  static public void Finalization()
  {
    TeEngine.Units.TeEngine.TeeSources().Remove(TTeeXMLSource.XMLSourceFactory.Prototype);
  }

  static public void RegisterXmlSource()
  {
    // Registers the class first and then adds it to the source list, the same order
    // RegisterSeriesTextSource uses.
    Borland.Vcl.Units.Classes.RegisterClass(TTeeXMLSource.XMLSourceFactory.Prototype);
    TeEngine.Units.TeEngine.TeeSources().Add(TTeeXMLSource.XMLSourceFactory.Prototype);
  }

  /// <summary>
  /// Declares a null field of type TXMLSourceEditor that nothing reads, so warning 169 is
  /// suppressed.
  /// </summary>
  static private class XmlSourceTypes {
    #pragma warning disable 169
    private static TXMLSourceEditor TXMLSourceEditor = null;
    #pragma warning restore 169
  }

}
}
}
