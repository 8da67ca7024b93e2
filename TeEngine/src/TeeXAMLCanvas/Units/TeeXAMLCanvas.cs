/*
 * Turns chart colors and rectangles into XAML attribute text and saves a panel to a XAML file
 * through TXAMLExportFormat. The static constructor forces the class constructors of its dependent
 * units to run, passes Finalization to System, then registers the XAML export format with
 * TeeExport. Finalization unregisters that same format object, so the two calls pair up.
 * TeeSaveToXAMLFile creates, configures and frees its own exporter for each call.
 */
namespace TeeXAMLCanvas.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  using Borland.Vcl;
  
  using TeeProcs;
  using TeCanvas.Units;
  using TeeProcs.Units;
  using TeEngine.Units;
  using TeeExport.Units;
  using TeeConst.Units;
  public sealed class TeeXAMLCanvas {

    static TeeXAMLCanvas() {
      RuntimeHelpers.RunClassConstructor(typeof(TeeXAMLCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeExport).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Clipbrd).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      System.__na72c6c8fc57917a5275fac75(Finalization);
      // Registration comes after every dependency, TeeExport included, has been initialized.
      RegisterXamlExportFormat();
    }
    
    /// <summary>
    /// ColorToRGB first turns system colors into plain RGB so they can match the cases. TColor
    /// stores red in the low byte, so 0x000000FF is "Red" and 0x00FF0000 is "Blue". The fifteen
    /// listed values give their names; any other color falls to the default branch.
    /// </summary>
    internal static string ColorInternal(TColor AColor) {
      string result = "";
      AColor = (TColor)(Graphics.ColorToRGB(AColor));
      switch (AColor) {
        case (TColor)(0x00000000):
          {
            result = "Black";
            break;
          }
        case (TColor)(0x000000FF):
          {
            result = "Red";
            break;
          }
        case (TColor)(0x00008000):
          {
            result = "Green";
            break;
          }
        case (TColor)(0x0000FFFF):
          {
            result = "Yellow";
            break;
          }
        case (TColor)(0x00808080):
          {
            result = "Gray";
            break;
          }
        case (TColor)(0x00800000):
          {
            result = "Navy";
            break;
          }
        case (TColor)(0x00008080):
          {
            result = "Olive";
            break;
          }
        case (TColor)(0x0000FF00):
          {
            result = "Lime";
            break;
          }
        case (TColor)(0x00808000):
          {
            result = "Teal";
            break;
          }
        case (TColor)(0x00800080):
          {
            result = "Purple";
            break;
          }
        case (TColor)(0x00000080):
          {
            result = "Maroon";
            break;
          }
        case (TColor)(0x00FFFFFF):
          {
            result = "White";
            break;
          }
        case (TColor)(0x00FF0000):
          {
            result = "Blue";
            break;
          }
        case (TColor)(0x00C0C0C0):
          {
            result = "Silver";
            break;
          }
        case (TColor)(0x00FF00FF):
          {
            result = "Fuchsia";
            break;
          }
        default :
          {
            // Rearranges the bytes into #RRGGBB order, each padded to two hex digits. For example,
            // 0x00336699 has R=0x99, G=0x66 and B=0x33, which gives "#996633".
            result = "#" + SysUtils.IntToHex(Windows.GetRValue(((uint)(AColor))), 2) + SysUtils.IntToHex(Windows.GetGValue(((uint)(AColor))), 2) + SysUtils.IntToHex(Windows.GetBValue(((uint)(AColor))), 2);
            break;
          }
      }
      return result;
    }
    
    /// <summary>
    /// The result starts with a space so it can be appended directly after an element name.
    /// </summary>
    internal static string AddRectangle(TRect Rect) {
      string result = "";
      // The rectangle goes through OrientRectangle before its edges are read.
      Rect = TeCanvas.OrientRectangle(Rect);
      // Width and height count both edges. For example, Left=10, Top=20, Right=110, Bottom=70
      // gives Width="101" and Height="51".
      result = " Canvas.Left=\"" + TeeProcs.TeeStr(Rect.Left) + "\" Canvas.Top=\"" + TeeProcs.TeeStr(Rect.Top) + "\" Width=\"" + TeeProcs.TeeStr(Rect.Right - Rect.Left + 1) + "\" Height=\"" + TeeProcs.TeeStr(Rect.Bottom - Rect.Top + 1) + "\"";
      return result;
    }
    
    
    /// <summary>
    /// Copies the panel, size and 3D flag onto a new exporter, saves to FileName, and frees the
    /// exporter even when saving throws.
    /// </summary>
    public static void TeeSaveToXAMLFile(TCustomTeePanel APanel, [global::System.Runtime.InteropServices.In] string FileName, [global::System.Runtime.InteropServices.DefaultParameterValue(0)] int AWidth, [global::System.Runtime.InteropServices.DefaultParameterValue(0)] int AHeight, [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool XAML3D) {
      TXAMLExportFormat ExportFormat = new TXAMLExportFormat();
      try {
        ExportFormat.Panel = APanel;
        ExportFormat.Height = AHeight;
        ExportFormat.Width = AWidth;
        ExportFormat.Is3D = XAML3D;
        // The properties are set before saving so SaveToFile uses them.
        ExportFormat.SaveToFile(FileName);
      } finally {
        ExportFormat.Free();
      }
    }
    
    /// <summary>
    /// Removes the same TeeXAML format object that RegisterXamlExportFormat added.
    /// </summary>
    public static void Finalization() {
      TeeExport.UnRegisterTeeExportFormat(TXAMLExportFormat.TeeXAML);
    }
    /// <summary>
    /// Called once from the static constructor.
    /// </summary>
    public static void RegisterXamlExportFormat() {
      TeeExport.RegisterTeeExportFormat(TXAMLExportFormat.TeeXAML);
    }

  }
  
}
