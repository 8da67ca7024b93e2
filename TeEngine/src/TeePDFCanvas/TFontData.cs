/*
 * Holds font metrics for the PDF canvas in a packed struct, including a bounding box, a character
 * range, vertical metrics, widths and a 256-entry width table.
 */
namespace TeePDFCanvas
  {
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  [Borland.Delphi.TUnitNameAttribute("TeePDFCanvas")]
  public struct TFontData
    {
    public Borland.Vcl.TRect FontBBox;
    public int FirstChar;
    public int LastChar;
    public int CapHeight;
    public int Ascent;
    public int Descent;
    public int MaxWidth;
    public int AvgWidth;
    public int ItalicAngle;
    public int DigAspX;
    public int DigAspY;
    public int[] CharWidths;
    /// <summary>
    /// Gives the table one slot per byte character code; a default struct leaves CharWidths null
    /// until this runs.
    /// </summary>
    public void __Initialize__() {CharWidths = new int[256];}
    /// <summary>
    /// A struct copy shares the array, so cloning gives this copy its own table.
    /// </summary>
    public void CopyCharWidths() {CharWidths = (int[])CharWidths.Clone();}
    static TFontData()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePDFCanvas.Units.TeePDFCanvas).TypeHandle);
      }
    }
  }
