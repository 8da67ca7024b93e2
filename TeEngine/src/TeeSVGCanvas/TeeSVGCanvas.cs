/*
 * Exports a panel as SVG by temporarily giving it a TSVGCanvas that writes into a new string list.
 * The panel is drawn at the export width and height, then its old canvas and its AutoRepaint
 * setting are put back. Clipboard copying and stream saving both build that list through SVG and
 * free it afterwards; other callers of SVG must free the list themselves. The options form is
 * created on first need, and SVG reads its anti-alias checkbox.
 */
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeeProcs;
using TeeSVGCanvas.Units;
using TeeExport;


#pragma warning disable 1591

namespace TeeSVGCanvas {
[global::Borland.Delphi.TUnitNameAttribute("TeeSVGCanvas")]
public class TSVGExportFormat : TTeeExportFormat
{
	
	protected internal TSVGOptions FProperties;
	
	/// <summary>
	/// Creates the form without an owner on first call; SVG calls it before reading CBAntiAlias.
	/// </summary>
	internal void CheckProperties()
	{
		if (FProperties == null)
		{
			FProperties = new TSVGOptions(null);
		}
	}
	
	protected internal override void DoCopyToClipboard()
	{
		TStringList St = this.SVG();
		try
		{
			Clipbrd.Clipboard().AsText = St.Text;
		}
		finally
		{
			St.Free();
		}
	}
	
	public override void Dispose()
	{
		if (!Disposed_)
		{
			base.Dispose();
			Disposed_ = true;
		}
	}
	
	public override string Description()
	{
		string Result = TeeConst.Units.TeeConst.TeeMsg_AsSVG;
		return Result;
	}
	
	public override string FileExtension()
	{
		string Result = "SVG";
		return Result;
	}
	
	public override string FileFilter()
	{
		string Result = TeeConst.Units.TeeConst.TeeMsg_SVGFilter;
		return Result;
	}
	
	public TStringList SVG()
	{
		TCanvas C;
		TCustomTeePanel P;
		TCanvas3D OldCanvas;
		TStringList L = new TStringList();
		
		{
			CheckSize();
			// AutoRepaint stays off while the canvas is swapped, and the outer finally turns it
			// back on even if drawing fails.
			Panel.AutoRepaint = false;
			try
			{
				OldCanvas = Panel.Canvas;
				CheckProperties();
				// Cleared so that setting the SVG canvas below does not free the saved canvas, which
				// is put back afterwards.
				Panel.InternalCanvas = null;
				Panel.Canvas = new TSVGCanvas(L);
				try
				{
					// Copies the old canvas settings onto the SVG canvas before drawing.
					Panel.Canvas.Assign(OldCanvas);
					if (Panel.Parent == null)
					{
						Panel.BufferedDisplay = true;
					}
					((TSVGCanvas) Panel.Canvas).Antialias = FProperties.CBAntiAlias.Checked;
					P = Panel;
					C = Panel.Canvas.ReferenceCanvas;
					int Xw = Width;
					int Yw = Height;
					{
						TRect r = new TRect();
						r.Left = 0;
						r.Top = 0;
						r.Bottom = Yw;
						r.Right = Xw;
						P.Draw(C, r);
					}
				}
				finally
				{
					// Runs even when Draw throws, so the panel never keeps the SVG canvas.
					Panel.Canvas = OldCanvas;
				}
			}
			finally
			{
				Panel.AutoRepaint = true;
			}
		}
		return L;
	}
	
	/// <summary>
	/// With Check false and no earlier creation, this returns null.
	/// </summary>
	public override TForm Options([Optional, DefaultParameterValue(true)] bool Check)
	{
		if (Check)
		{
			CheckProperties();
		}
		TForm Result = FProperties;
		return Result;
	}
	
	public override void SaveToStream(TStream Stream)
	{
		TStringList L = this.SVG();
		try
		{
			L.SaveToStream(Stream);
		}
		finally
		{
			L.Free();
		}
	}
	
	static TSVGExportFormat()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSVGCanvas.Units.TeeSVGCanvas).TypeHandle);
	}
}

[global::Borland.Delphi.TUnitNameAttribute("TeeSVGCanvas")]
public class TSVGOptions : TForm
{
	
	public TCheckBox CBAntiAlias;
	
	public TSVGOptions(global::System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
	
	[global::Borland.Delphi.TIdentifierAttribute("CreateNew")]
	public TSVGOptions(global::System.ComponentModel.Component AOwner, [Optional, DefaultParameterValue(0)] int Dummy, [In, Optional, DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Dummy2) : base(AOwner, Dummy, Dummy2)
	{
	}
	
	static TSVGOptions()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSVGCanvas.Units.TeeSVGCanvas).TypeHandle);
	}
}

}
