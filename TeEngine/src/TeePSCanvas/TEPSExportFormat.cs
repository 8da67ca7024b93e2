/*
 * Exports a chart panel as Encapsulated PostScript text. EPSList swaps the panel's canvas for a
 * TEPSCanvas that writes into a string list, draws the panel, then restores the canvas. The
 * clipboard and stream exports each build that list, write out its text and free it.
 */
namespace TeePSCanvas
  {
  [Borland.Delphi.TUnitNameAttribute("TeePSCanvas")]
  public class TEPSExportFormat : TeeExport.TTeeExportFormat
    {
    protected internal override void DoCopyToClipboard()
      {
      Borland.Vcl.TStringList epsFile = EPSList();
      try
        {
        (Borland.Vcl.Units.Clipbrd.Clipboard() as Borland.Vcl.TClipboard).AsText = (epsFile as Borland.Vcl.TStrings).Text;
        }
      finally
        {
        (epsFile as Borland.Vcl.TStrings).Free();
        }
      }
    public override string Description()
      {
      string result = TeeConst.Units.TeeConst.TeeMsg_AsPS;
      return result;
      }
    public override string FileExtension()
      {
      string result = "eps";
      return result;
      }
    public override string FileFilter()
      {
      string result = TeeConst.Units.TeeConst.TeeMsg_PSFilter;
      return result;
      }
    public Borland.Vcl.TStringList EPSList()
      {
      CheckSize();
      Borland.Vcl.TCanvas AOld;
      TeeProcs.TCustomTeePanel tmpDest;
      Borland.Vcl.TStringList result = new Borland.Vcl.TStringList();
      // Auto repaint stays off while the canvas is swapped, and the outer finally turns it back on
      // even if drawing throws.
      Panel.AutoRepaint = false;
      try
        {
        // Saved so the inner finally can put the original canvas back.
        TeCanvas.TCanvas3D BCanvas = Panel.InternalCanvas;
        Panel.InternalCanvas = null;
        Panel.Canvas = new TEPSCanvas(result);
        if ((Panel as Borland.Vcl.TControl).Parent == null)
          Panel.BufferedDisplay = true;
        try
          {
          tmpDest = Panel;
          // Draw gets the EPS canvas's reference canvas and a rectangle at the origin; a Width of
          // 400 and a Height of 300 give Right 400 and Bottom 300.
          AOld = Panel.Canvas.ReferenceCanvas;
          int tmpH;
          int tmpW = Width;
          tmpH = Height;
          Borland.Vcl.TRect tmpRect = new Borland.Vcl.TRect();
          tmpRect.Left = 0;
          tmpRect.Top = 0;
          tmpRect.Bottom = tmpH;
          tmpRect.Right = tmpW;
          tmpDest.Draw(AOld, tmpRect);
          }
        finally
          {
          Panel.Canvas = BCanvas;
          }
        }
      finally
        {
        Panel.AutoRepaint = true;
        }
      // The caller owns the returned list and must free it.
      return result;
      }
    public override Borland.Vcl.TForm Options(bool Check = true)
      {
      Borland.Vcl.TForm result;

      // No options form exists for this format, whatever Check is.
      result = null;
      return result;
      }
    public override void SaveToStream(Borland.Vcl.TStream Stream)
      {
      Borland.Vcl.TStringList epsFile = EPSList();
      try
        {
        (epsFile as Borland.Vcl.TStrings).SaveToStream(Stream);
        }
      finally
        {
        (epsFile as Borland.Vcl.TStrings).Free();
        }
      }
    static TEPSExportFormat()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePSCanvas.Units.TeePSCanvas).TypeHandle);
      }
    }
  }
