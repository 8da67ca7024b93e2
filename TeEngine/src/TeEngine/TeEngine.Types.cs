/*
 * Declares the engine's shared vocabulary: byte-backed enums for axes, legends, marks, clicks and
 * tool events, flag enums that pack option sets into single bytes, delegate signatures for axis
 * and gallery callbacks, and internal auto-layout structs of grouped fields. Three element enums
 * pair with three [Flags] enums, linked through TSetElementType, whose member values are 1 shifted
 * left by the matching element's ordinal. Keeping each pair in the same order is what keeps that
 * mapping intact.
 */
namespace TeEngine
{
using System;
using System.Runtime.InteropServices;

using Delphi = Borland.Delphi;
using Vcl = Borland.Vcl;

  /// <summary>
  /// Element enum for TChartSeriesStyle: ordinal n here matches flag value 1 &lt;&lt; n there, so
  /// tssIsPersistent is ordinal 4 here and 16 there.
  /// </summary>
  public enum SeriesStyleOption : byte
  {
    tssIsTemplate,
    tssDenyChangeType,
    tssDenyDelete,
    tssDenyClone,
    tssIsPersistent,
    tssHideDataSource
  }

  /// <summary>
  /// Element enum for TSeriesRecalcOptions; rOnClear is ordinal 3, so its flag there is 8.
  /// </summary>
  public enum SeriesRecalcOption : byte
  {
    rOnDelete,
    rOnModify,
    rOnInsert,
    rOnClear
  }

  /// <summary>
  /// These internal structs are plain field bundles that cannot be marshaled; a copy duplicates
  /// numeric and bool fields but shares arrays and object references.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct PointerDrawState
  {
    public bool Is3D;
    public TeCanvas.TCanvas3D ACanvas;
    public int PXMinus;
    public int PYMinus;
    public int PXPlus;
    public int PYPlus;
    public int px;
    public int py;
    public Vcl.TPoint[] PT;
    public int tmpVert;
    public Vcl.TColor ColorValue;
    public TSeriesPointerStyle AStyle;
    public Vcl.TPoint[] PF;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct TableRowState
  {
    public int tmpNumRow;
    public int tmpRowHeight;
    public Vcl.TRect R;
    public Vcl.TPoint tmpTextPos;
    public int tmpXCenter;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ValueIndexState
  {
    public int ValueIndex;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct SearchOptionsState
  {
    public bool CaseSensitive;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ClearState
  {
    /// <summary>
    /// Value is a Component reference, so copying ClearState shares the component rather than
    /// cloning it.
    /// </summary>
    public System.ComponentModel.Component Value;
    public bool ClearAll;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct MinMaxState
  {
    /// <summary>
    /// default(MinMaxState) starts with FirstTime and IsMin false and Result at 0.
    /// </summary>
    public bool FirstTime;
    public bool IsMin;
    public double Result;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ChartStreamState
  {
    /// <summary>
    /// tmpFormat holds a combination of TeeFormatFlag bits; tfColor together with tfLabel gives 2 +
    /// 4 = 6.
    /// </summary>
    public Vcl.TStream Stream;
    public TeeFormatFlag tmpFormat;
    public bool NotYMandatory;
    public int ValuesListCount;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct StreamFormatState
  {
    public Vcl.TStream Stream;
    public TeeFormatFlag tmpFormat;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct SourceHolderState
  {
    public MarshalByRefObject Source;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ValueAmountState
  {
    public int ValueIndex;
    public double tmpValue;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct LabelCountState
  {
    public int MaxNumLabels;
    public double Result;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct AxisRectState
  {
    public TChartAxis Axis;
    public Vcl.TRect tmpR;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct MinMaxRangeState
  {
    public double tmpMin;
    public double tmpMax;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct AxisIncrementState
  {
    public int tmpNumTicks;
    public bool tmpAlternate;
    public TAxisLabelStyle tmpLabelStyle;
    public double IIncrement;
    public TeeProcs.TDateTimeStep tmpWhichDateTime;
    public double tmpValue;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct TextPositionState
  {
    public string tmpSt2;
    public int x;
    public int y;
    public int tmpZ;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridTicksState
  {
    public bool IsGrid;
    /// <summary>
    /// tmpTicks is an array, so copies of GridTicksState share the same tick values.
    /// </summary>
    public double[] tmpTicks;
    public double tmpInvCount;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ActiveRegionState
  {
    public bool ActiveRegion;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ValueIndexHolderState
  {
    public int ValueIndex;
  }

  [Delphi.TUnitName("TeEngine")]
  public enum TeeFormatFlags : byte
  {
    tfNoMandatory,
    tfColor,
    tfLabel,
    tfMarkPosition
  };
  
  /// <summary>
  /// Each bit is 1 shifted by the TeeFormatFlags ordinal: tfNoMandatory at 0 gives 1,
  /// tfMarkPosition at 3 gives 8. [Flags] lets members combine with |, so all four together make
  /// 15, and the empty set is 0, which has no named member.
  /// </summary>
  [Serializable]
  [Flags]
  [Delphi.TUnitName("TeEngine")]
  [Delphi.TSetElementType(typeof(TeeFormatFlags))]
  public enum TeeFormatFlag : byte
  {
    tfNoMandatory=1,
    tfColor=2,
    tfLabel=4,
    tfMarkPosition=8
  }

  /// <summary>
  /// Ordinals parallel THorizAxis: single axes at 0 and 1, the both-axes value at 2, the custom
  /// value at 3.
  /// </summary>
  [Delphi.TUnitName("TeEngine")]
  public enum TVertAxis : byte
  {
    aLeftAxis,
    aRightAxis,
    aBothVertAxis,
    aCustomVertAxis
  };

  [Delphi.TUnitName("TeEngine")]
  public enum THorizAxis : byte
  {
    aTopAxis,
    aBottomAxis,
    aBothHorizAxis,
    aCustomHorizAxis
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TLegendTextStyle : byte
  {
    ltsPlain,
    ltsLeftValue,
    ltsRightValue,
    ltsLeftPercent,
    ltsRightPercent,
    ltsXValue,
    ltsValue,
    ltsPercent,
    ltsXAndValue,
    ltsXAndPercent
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TFunctionPeriodAlign : byte
  {
    paFirst,
    paCenter,
    paLast
  };

  /// <summary>
  /// Thirteen styles hold ordinals 0 to 12; smsPercentRelative is last, so appending new styles
  /// keeps the earlier values unchanged.
  /// </summary>
  [Delphi.TUnitName("TeEngine")]
  public enum TSeriesMarksStyle : byte
  {
    smsValue,
    smsPercent,
    smsLabel,
    smsLabelPercent,
    smsLabelValue,
    smsLegend,
    smsPercentTotal,
    smsLabelPercentTotal,
    smsXValue,
    smsXY,
    smsSeriesTitle,
    smsPointIndex,
    smsPercentRelative
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TChartClickedPartStyle : byte
  {
    cpNone,
    cpLegend,
    cpAxis,
    cpSeries,
    cpTitle,
    cpFoot,
    cpChartRect,
    cpSeriesMarks,
    cpSubTitle,
    cpSubFoot,
    cpAxisTitle
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TValueEvent : byte
  {
    veClear,
    veAdd,
    veDelete,
    veRefresh,
    veModify
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TArrowHeadStyle : byte
  {
    ahNone,
    ahLine,
    ahSolid
  };

  /// <summary>
  /// Six flags fill bits 0 to 5 of the byte, and all six together give 63, so at most two more
  /// options fit before a wider underlying type is needed.
  /// </summary>
  [Serializable]
  [Delphi.TSetElementType(typeof(SeriesStyleOption))]
  [Delphi.TUnitName("TeEngine")]
  [Flags]
  public enum TChartSeriesStyle:byte
  {
    tssIsTemplate=1,
    tssDenyChangeType=2,
    tssDenyDelete=4,
    tssDenyClone=8,
    tssIsPersistent=16,
    tssHideDataSource=32
  }

  /// <summary>
  /// Four flags, valued 1 to 8; a value of 5 means rOnDelete plus rOnInsert.
  /// </summary>
  [Serializable]
  [Delphi.TSetElementType(typeof(SeriesRecalcOption))]
  [Delphi.TUnitName("TeEngine")]
  [Flags]
  public enum TSeriesRecalcOptions:byte
  {
    rOnDelete=1,
    rOnModify=2,
    rOnInsert=4,
    rOnClear=8
  }

  [Delphi.TUnitName("TeEngine")]
  public enum TChartSeriesEvent : byte
  {
    seAdd,
    seRemove,
    seChangeTitle,
    seChangeColor,
    seSwap,
    seChangeActive,
    seDataChanged
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TSourceLoadMode : byte
  {
    lmClear,
    lmAppend
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TAxisLabelAlign : byte
  {
    alDefault,
    alOpposite
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TSeriesGroupActive : byte
  {
    gaYes,
    gaNo,
    gaSome
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TMarginUnits : byte
  {
    maPercentFont,
    maPercentSize,
    maPixels
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TPenLineMode : byte
  {
    lmLine,
    lmCylinder,
    lmRectangle
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TChartListOrder : byte
  {
    loNone,
    loAscending,
    loDescending
  };

  /// <summary>
  /// Takes a name string and returns a TCustomAxisPanel.
  /// </summary>
  [Delphi.TUnitName("TeEngine")]
  public delegate TCustomAxisPanel TChartSubGalleryProc(string AName);

  [Delphi.TUnitName("TeEngine")]
  public enum TChartToolEvent : byte
  {
    cteAfterDraw,
    cteBeforeDrawSeries,
    cteBeforeDraw,
    cteBeforeDrawAxes,
    cteAfterDrawSeries,
    cteMouseLeave
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TWheelMouseEvent : byte
  {
    wmeDown,
    wmeMove,
    wmeUp
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TChartMouseEvent : byte
  {
    cmeDown,
    cmeMove,
    cmeUp
  };
  [Delphi.TUnitName("TeEngine")]
  public enum TAxisLabelStyle : byte
  {
    talAuto,
    talNone,
    talValue,
    talMark,
    talText
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TSeriesPointerStyle : byte
  {
    psRectangle,
    psCircle,
    psTriangle,
    psDownTriangle,
    psCross,
    psDiagCross,
    psStar,
    psDiamond,
    psSmallDot,
    psNothing,
    psLeftTriangle,
    psRightTriangle,
    psHexagon
  };

  [Delphi.TUnitName("TeEngine")]
  public enum TFunctionPeriodStyle : byte
  {
    psNumPoints,
    psRange
  };
  /// <summary>
  /// LabelValue and Stop are by ref, so a handler can replace the value for label LabelIndex and
  /// set Stop in the caller's own variables.
  /// </summary>
  [Delphi.TUnitName("TeEngine")]
  public delegate void TAxisOnGetNextLabel(TChartAxis Sender, int LabelIndex,
    ref double LabelValue, ref bool Stop);
  /// <summary>
  /// Maps a double value to an integer position; TAxisCalcPosLabels below takes the axis and an int
  /// instead.
  /// </summary>
  [Delphi.TUnitName("TeEngine")]
  public delegate int TAxisCalcPos(double Value);
  [Delphi.TUnitName("TeEngine")]
  public delegate int TAxisCalcPosLabels(TChartAxis Axis, int Value);

  [Delphi.TUnitName("TeEngine")]
  public delegate void TAxisDrawGrids(TChartAxis Sender);
  /// <summary>
  /// Every parameter after Sender is by ref, letting a handler change the coordinates, replace Text
  /// or set DrawLabel before the caller reads them back.
  /// </summary>
  [Delphi.TUnitName("TeEngine")]
  public delegate void TAxisDrawLabelEvent( TChartAxis Sender, ref int X, ref int Y, ref int Z,
    ref string Text, ref bool DrawLabel);
  }
