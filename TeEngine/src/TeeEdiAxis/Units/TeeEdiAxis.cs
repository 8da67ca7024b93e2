/*
 * Fills a string list with axis captions: four fixed axes, two depth axes when asked, then one
 * numbered entry per custom chart axis.
 */
using Borland.Vcl;
using Borland.Delphi;

using TeCanvas.Units;
using TeeAxisIncr.Units;
using TeeConst.Units;
using TeeCustomShapeEditor.Units;
using TeEngine;
using TeeFormatting.Units;
using TeePenDlg.Units;
using TeeProcs.Units;
using TeeAxMaxMin.Units;
using TeeEdiFont.Units;
using TeeBrushDlg.Units;

namespace TeeEdiAxis.Units
{
	public sealed class TeeEdiAxis
	{
		public static void TeeAddAxes(TCustomAxisPanel AChart, TStrings AList, bool AddDepth)
		{
AList.Clear();
AList.Add(TeeConst.Units.TeeConst.TeeMsg_LeftAxis);
AList.Add(TeeConst.Units.TeeConst.TeeMsg_RightAxis);
AList.Add(TeeConst.Units.TeeConst.TeeMsg_TopAxis);
AList.Add(TeeConst.Units.TeeConst.TeeMsg_BottomAxis);
if (AddDepth)
{
  AList.Add(TeeConst.Units.TeeConst.TeeMsg_DepthAxis);
  AList.Add(TeeConst.Units.TeeConst.TeeMsg_DepthTopAxis);
};
// Custom axes begin at Axes index 6 and are numbered from 0, so a Count of 8 adds entries 0 and 1;
// a null chart adds none.
if (AChart != null)
  for (int t = 6, Loop = AChart.Axes.Count - 1; t <= Loop; t++)
    AList.Add(TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor + Borland.Vcl.Units.SysUtils.IntToStr(t - 6));
		}

	}
}
