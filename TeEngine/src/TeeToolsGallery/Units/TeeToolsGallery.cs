/*
 * Draws one owner-drawn list-box row for a chart tool and holds a static ToolsGalleryHook field.
 * The static constructor clears that field after forcing its dependency units to initialize.
 * TeeDrawTool paints the row background, then the tool's bitmap, then the item text over both.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeEngine;
namespace TeeToolsGallery.Units
{
	public sealed class TeeToolsGallery
	{
		/// <summary>
		/// Because the class has a static constructor, the reset to null happens before any outside
		/// code can first read or assign this field.
		/// </summary>
		public static TToolsGalleryHook ToolsGalleryHook;
		/// <summary>
		/// Index must be a valid position in AList.Items. Selected rows use the system highlight
		/// colours and other rows use the list's own colours. For example, with Rect.Left 0 and
		/// Rect.Top 10, the bitmap is drawn at (2, 11) and the text at (22, 12).
		/// </summary>
		public static void TeeDrawTool(TListBox AList, int Index, TRect Rect, TOwnerDrawState State, TTeeCustomTool ATool)
		{
			TCanvas tmpCanvas;
			tmpCanvas = AList.Canvas;
			if ((State & TOwnerDrawState.odSelected) != 0)
			{
				tmpCanvas.Brush.Color = Borland.Vcl.Units.Graphics.clHighlight;
			}
			else
			{
				tmpCanvas.Brush.Color = AList.Color;
			}
			// The fill comes before the bitmap and text, so anything left from an earlier paint of
			// this row is covered.
			tmpCanvas.FillRect(Rect);
			TeEngine.Units.TeEngine.TeeDrawBitmapEditor(AList.Canvas, ATool, Rect.Left + 2, Rect.Top + 1);
			if ((State & TOwnerDrawState.odSelected) != 0)
			{
				tmpCanvas.Font.Color = Borland.Vcl.Units.Graphics.clHighlightText;
			}
			else
			{
				tmpCanvas.Font.Color = AList.Font.Color;
			}
			// A clear brush stops TextOut from painting its own background box over the fill and
			// bitmap. The canvas keeps this brush style after the method returns.
			tmpCanvas.Brush.Style = TBrushStyle.bsClear;
			tmpCanvas.TextOut(Rect.Left + 22, Rect.Top + 2, AList.Items[Index]);
		}
		public static void ResetToolsGalleryHook()
		{
			ToolsGalleryHook = null;
		}
		static TeeToolsGallery()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			ResetToolsGalleryHook();
		}
	}
}
