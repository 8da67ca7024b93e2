/*
 * Exposes a chart series class derived from TCustomTriSurfaceSeries whose public and
 * designer-facing members all forward to the base class, plus a nested factory that builds
 * instances of it. Each property re-declared with new reads and writes the matching base member,
 * so all state stays in the base; only the Browsable and DefaultValue attributes change how design
 * tools list and reset the member. The handler get_/set_ methods and the event add/remove
 * accessors forward to the base while holding a lock on the series instance. Static constructors
 * force class initialization of the unit type and the series type, and the factory's CreateSeries
 * is the path that yields a new series for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeEngine;
using TeeSurfa;

namespace TeeTriSurface
{
  [TUnitName("TeeTriSurface")]
  public partial class TTriSurfaceSeries : TCustomTriSurfaceSeries
  {
    /// <summary>
    /// Browsable(true) lists this hiding member in property grids, and DefaultValue tells designers
    /// which value counts as the default for reset and serialization. Because new hides rather than
    /// overrides, code holding a TCustomTriSurfaceSeries reference reaches the base Active
    /// directly, with the same result.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)(-1))]
    new public bool Active
    {
      get
      {
        bool result;
        // The getter keeps no copy; every read goes to base.Active, so the value can never drift
        // from the base state.
        result = base.Active;
        return result;
      } //Active
    
      set
      {
        // Whatever the base setter does when Active changes happens unchanged, since this setter
        // adds no step before or after it.
        base.Active = value;
      } //Active
    }
    
    /// <summary>
    /// Re-declared only to add Browsable(true); the string is stored and interpreted by the base
    /// class.
    /// </summary>
    [Browsable(true)]
    new public string ColorSource
    {
      get
      {
        string result;
        result = base.ColorSource;
        return result;
      } //ColorSource
    
      // [param: In] marks the setter's value as input-only for interop marshaling and does not
      // change how managed callers pass the string.
      [param: In]
      set
      {
        base.ColorSource = value;
      } //ColorSource
    }
    
    /// <summary>
    /// Both attributes matter only to design tools; reads and writes of the cursor go straight to
    /// base.Cursor.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    new public TCursor Cursor
    {
      get
      {
        TCursor result;
        result = base.Cursor;
        return result;
      } //Cursor
    
      set
      {
        base.Cursor = value;
      } //Cursor
    }
    
    /// <summary>
    /// Assigning an axis forwards to base.HorizAxis, so switching the horizontal axis behaves
    /// exactly as it does on the base series.
    /// </summary>
    [DefaultValue((short)1)]
    [Browsable(true)]
    new public THorizAxis HorizAxis
    {
      get
      {
        THorizAxis result;
        result = base.HorizAxis;
        return result;
      } //HorizAxis
    
      [param: In]
      set
      {
        base.HorizAxis = value;
      } //HorizAxis
    }
    
    /// <summary>
    /// Returns the same TSeriesMarks object the base holds, and the setter hands the new value to
    /// base.Marks, which decides how it is kept.
    /// </summary>
    [Browsable(true)]
    new public TSeriesMarks Marks
    {
      get
      {
        TSeriesMarks result;
        result = base.Marks;
        return result;
      } //Marks
    
      set
      {
        base.Marks = value;
      } //Marks
    }
    
    /// <summary>
    /// ParentChart is exposed here as a plain method pair rather than a property; both methods
    /// forward to the base ParentChart property, so a chart set through either path is the one the
    /// base sees.
    /// </summary>
    new public TCustomAxisPanel get_ParentChart()
    {
      TCustomAxisPanel result;
      result = base.ParentChart;
      return result;
    } //get_ParentChart
    
    new public void set_ParentChart([In] TCustomAxisPanel Value)
    {
      base.ParentChart = Value;
    } //set_ParentChart
    
    /// <summary>
    /// Returns the base decision unchanged; the stored_ methods in this class add no condition of
    /// their own, so whether ParentChart is stored depends only on the base class.
    /// </summary>
    new public bool stored_ParentChart()
    {
      bool result;
      result = base.stored_ParentChart();
      return result;
    } //stored_ParentChart
    
    /// <summary>
    /// The data source component is kept by the base; a null or replaced component is handled by
    /// the base setter.
    /// </summary>
    [Browsable(true)]
    new public Component DataSource
    {
      get
      {
        Component result;
        result = base.DataSource;
        return result;
      } //DataSource
    
      set
      {
        base.DataSource = value;
      } //DataSource
    }
    
    /// <summary>
    /// Reads the base PercentFormat, so a format set through the base or through set_PercentFormat
    /// is returned here alike.
    /// </summary>
    new public string get_PercentFormat()
    {
      string result;
      result = base.PercentFormat;
      return result;
    } //get_PercentFormat
    
    /// <summary>
    /// Writes straight to base.PercentFormat; any parsing or validation of the format string
    /// happens there.
    /// </summary>
    new public void set_PercentFormat([In] string Value)
    {
      base.PercentFormat = Value;
    } //set_PercentFormat
    
    /// <summary>
    /// Forwards the base stored test for PercentFormat without adding a condition.
    /// </summary>
    new public bool stored_PercentFormat()
    {
      bool result;
      result = base.stored_PercentFormat();
      return result;
    } //stored_PercentFormat
    
    /// <summary>
    /// Reads base.SeriesColor; no color mapping or conversion is applied in this class.
    /// </summary>
    new public TColor get_SeriesColor()
    {
      TColor result;
      result = base.SeriesColor;
      return result;
    } //get_SeriesColor
    
    /// <summary>
    /// AColor goes to base.SeriesColor as given.
    /// </summary>
    new public void set_SeriesColor(TColor AColor)
    {
      base.SeriesColor = AColor;
    } //set_SeriesColor
    
    /// <summary>
    /// Forwards the base stored test for SeriesColor unchanged.
    /// </summary>
    new public bool stored_SeriesColor()
    {
      bool result;
      result = base.stored_SeriesColor();
      return result;
    } //stored_SeriesColor
    
    /// <summary>
    /// Only the attributes are added; legend visibility itself is held by base.ShowInLegend.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)(-1))]
    new public bool ShowInLegend
    {
      get
      {
        bool result;
        result = base.ShowInLegend;
        return result;
      } //ShowInLegend
    
      set
      {
        base.ShowInLegend = value;
      } //ShowInLegend
    }
    
    /// <summary>
    /// Title is a pass-through to base.Title in both directions.
    /// </summary>
    [Browsable(true)]
    new public string Title
    {
      get
      {
        string result;
        result = base.Title;
        return result;
      } //Title
    
      [param: In]
      set
      {
        base.Title = value;
      } //Title
    }
    
    /// <summary>
    /// Reads the base ValueFormat with no processing.
    /// </summary>
    new public string get_ValueFormat()
    {
      string result;
      result = base.ValueFormat;
      return result;
    } //get_ValueFormat
    
    /// <summary>
    /// Writes the format string straight to base.ValueFormat.
    /// </summary>
    new public void set_ValueFormat([In] string Value)
    {
      base.ValueFormat = Value;
    } //set_ValueFormat
    
    /// <summary>
    /// Forwards the base stored test for ValueFormat unchanged.
    /// </summary>
    new public bool stored_ValueFormat()
    {
      bool result;
      result = base.stored_ValueFormat();
      return result;
    } //stored_ValueFormat
    
    /// <summary>
    /// Assigning an axis forwards to base.VertAxis, matching the HorizAxis pass-through above.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    new public TVertAxis VertAxis
    {
      get
      {
        TVertAxis result;
        result = base.VertAxis;
        return result;
      } //VertAxis
    
      [param: In]
      set
      {
        base.VertAxis = value;
      } //VertAxis
    }
    
    /// <summary>
    /// The label source string is kept by the base; this member only makes it browsable.
    /// </summary>
    [Browsable(true)]
    new public string XLabelsSource
    {
      get
      {
        string result;
        result = base.XLabelsSource;
        return result;
      } //XLabelsSource
    
      [param: In]
      set
      {
        base.XLabelsSource = value;
      } //XLabelsSource
    }
    
    /// <summary>
    /// Synchronized makes the method hold a lock on this series instance for the whole call, so it
    /// cannot interleave with the other synchronized handler accessors on the same series; the
    /// handler comes from base.get_AfterDrawValues.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_AfterDrawValues()
    {
      TNotifyEvent result;
      result = base.get_AfterDrawValues();
      return result;
    } //get_AfterDrawValues
    
    /// <summary>
    /// Replaces the handler through the base setter while holding the same instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_AfterDrawValues(TNotifyEvent Value)
    {
      base.set_AfterDrawValues(Value);
    } //set_AfterDrawValues
    
    /// <summary>
    /// Declares a C# event whose += and -= forward to the base event of the same name, each under
    /// the instance lock; no delegate field lives in this class, so raising the event is left to
    /// the base.
    /// </summary>
    public event TNotifyEvent AfterDrawValues
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.AfterDrawValues += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.AfterDrawValues -= value;
      }
    } //AfterDrawValues
    
    /// <summary>
    /// Returns the base BeforeDrawValues handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_BeforeDrawValues()
    {
      TNotifyEvent result;
      result = base.get_BeforeDrawValues();
      return result;
    } //get_BeforeDrawValues
    
    /// <summary>
    /// Sets the base handler under the instance lock; Value is passed as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_BeforeDrawValues(TNotifyEvent Value)
    {
      base.set_BeforeDrawValues(Value);
    } //set_BeforeDrawValues
    
    /// <summary>
    /// Handlers added or removed here land on base.BeforeDrawValues.
    /// </summary>
    public event TNotifyEvent BeforeDrawValues
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.BeforeDrawValues += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.BeforeDrawValues -= value;
      }
    } //BeforeDrawValues
    
    /// <summary>
    /// Returns the base OnAfterAdd handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TSeriesOnAfterAdd get_OnAfterAdd()
    {
      TSeriesOnAfterAdd result;
      result = base.get_OnAfterAdd();
      return result;
    } //get_OnAfterAdd
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnAfterAdd(TSeriesOnAfterAdd Value)
    {
      base.set_OnAfterAdd(Value);
    } //set_OnAfterAdd
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnAfterAdd.
    /// </summary>
    public event TSeriesOnAfterAdd OnAfterAdd
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnAfterAdd += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAfterAdd -= value;
      }
    } //OnAfterAdd
    
    /// <summary>
    /// Returns the base OnBeforeAdd handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TSeriesOnBeforeAdd get_OnBeforeAdd()
    {
      TSeriesOnBeforeAdd result;
      result = base.get_OnBeforeAdd();
      return result;
    } //get_OnBeforeAdd
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnBeforeAdd(TSeriesOnBeforeAdd Value)
    {
      base.set_OnBeforeAdd(Value);
    } //set_OnBeforeAdd
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnBeforeAdd.
    /// </summary>
    public event TSeriesOnBeforeAdd OnBeforeAdd
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnBeforeAdd += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnBeforeAdd -= value;
      }
    } //OnBeforeAdd
    
    /// <summary>
    /// Returns the base OnClearValues handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TSeriesOnClear get_OnClearValues()
    {
      TSeriesOnClear result;
      result = base.get_OnClearValues();
      return result;
    } //get_OnClearValues
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnClearValues(TSeriesOnClear Value)
    {
      base.set_OnClearValues(Value);
    } //set_OnClearValues
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnClearValues.
    /// </summary>
    public event TSeriesOnClear OnClearValues
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnClearValues += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnClearValues -= value;
      }
    } //OnClearValues
    
    /// <summary>
    /// Returns the base OnClick handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TSeriesClick get_OnClick()
    {
      TSeriesClick result;
      result = base.get_OnClick();
      return result;
    } //get_OnClick
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnClick(TSeriesClick Value)
    {
      base.set_OnClick(Value);
    } //set_OnClick
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnClick.
    /// </summary>
    public event TSeriesClick OnClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnClick += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnClick -= value;
      }
    } //OnClick
    
    /// <summary>
    /// Uses the same TSeriesClick delegate type as OnClick; the handler is read from the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TSeriesClick get_OnDblClick()
    {
      TSeriesClick result;
      result = base.get_OnDblClick();
      return result;
    } //get_OnDblClick
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnDblClick(TSeriesClick Value)
    {
      base.set_OnDblClick(Value);
    } //set_OnDblClick
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnDblClick.
    /// </summary>
    public event TSeriesClick OnDblClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnDblClick += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDblClick -= value;
      }
    } //OnDblClick
    
    /// <summary>
    /// Returns the base OnGetMarkText handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TSeriesOnGetMarkText get_OnGetMarkText()
    {
      TSeriesOnGetMarkText result;
      result = base.get_OnGetMarkText();
      return result;
    } //get_OnGetMarkText
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnGetMarkText(TSeriesOnGetMarkText Value)
    {
      base.set_OnGetMarkText(Value);
    } //set_OnGetMarkText
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnGetMarkText.
    /// </summary>
    public event TSeriesOnGetMarkText OnGetMarkText
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnGetMarkText += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnGetMarkText -= value;
      }
    } //OnGetMarkText
    
    /// <summary>
    /// Returns the base OnMouseEnter handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_OnMouseEnter()
    {
      TNotifyEvent result;
      result = base.get_OnMouseEnter();
      return result;
    } //get_OnMouseEnter
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnMouseEnter(TNotifyEvent Value)
    {
      base.set_OnMouseEnter(Value);
    } //set_OnMouseEnter
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnMouseEnter.
    /// </summary>
    public event TNotifyEvent OnMouseEnter
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseEnter += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseEnter -= value;
      }
    } //OnMouseEnter
    
    /// <summary>
    /// Returns the base OnMouseLeave handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_OnMouseLeave()
    {
      TNotifyEvent result;
      result = base.get_OnMouseLeave();
      return result;
    } //get_OnMouseLeave
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnMouseLeave(TNotifyEvent Value)
    {
      base.set_OnMouseLeave(Value);
    } //set_OnMouseLeave
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnMouseLeave; this is the last of the series-level
    /// handlers before the drawing members.
    /// </summary>
    public event TNotifyEvent OnMouseLeave
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseLeave += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseLeave -= value;
      }
    } //OnMouseLeave
    
    /// <summary>
    /// Returns the pen object the base holds; the setter passes the new pen to base.Border.
    /// </summary>
    [Browsable(true)]
    new public TChartHiddenPen Border
    {
      get
      {
        TChartHiddenPen result;
        result = base.Border;
        return result;
      } //Border
    
      set
      {
        base.Border = value;
      } //Border
    }
    
    /// <summary>
    /// The brush object is owned by the base; assignment goes straight to base.Brush.
    /// </summary>
    [Browsable(true)]
    new public TChartBrush Brush
    {
      get
      {
        TChartBrush result;
        result = base.Brush;
        return result;
      } //Brush
    
      [param: In]
      set
      {
        base.Brush = value;
      } //Brush
    }
    
    /// <summary>
    /// The DefaultValue literal is compared by designers against the current color; the color is
    /// stored in the base.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(16777215)]
    new public TColor EndColor
    {
      get
      {
        TColor result;
        result = base.EndColor;
        return result;
      } //EndColor
    
      [param: In]
      set
      {
        base.EndColor = value;
      } //EndColor
    }
    
    /// <summary>
    /// Both attributes apply only to design tools; the flag is read and written through
    /// base.FastBrush.
    /// </summary>
    [DefaultValue((short)0)]
    [Browsable(true)]
    new public bool FastBrush
    {
      get
      {
        bool result;
        result = base.FastBrush;
        return result;
      } //FastBrush
    
      [param: In]
      set
      {
        base.FastBrush = value;
      } //FastBrush
    }
    
    /// <summary>
    /// The flag is kept by base.HideTriangles; this member only makes it browsable with a designer
    /// default.
    /// </summary>
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    new public bool HideTriangles
    {
      get
      {
        bool result;
        result = base.HideTriangles;
        return result;
      } //HideTriangles
    
      [param: In]
      set
      {
        base.HideTriangles = value;
      } //HideTriangles
    }
    
    /// <summary>
    /// The designer default is 1; any range check on the count is left to base.LegendEvery.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(1)]
    new public int LegendEvery
    {
      get
      {
        int result;
        result = base.LegendEvery;
        return result;
      } //LegendEvery
    
      [param: In]
      set
      {
        base.LegendEvery = value;
      } //LegendEvery
    }
    
    /// <summary>
    /// The color is stored in the base; the DefaultValue literal is used only for designer
    /// comparison.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(536870911)]
    new public TColor MidColor
    {
      get
      {
        TColor result;
        result = base.MidColor;
        return result;
      } //MidColor
    
      [param: In]
      set
      {
        base.MidColor = value;
      } //MidColor
    }
    
    /// <summary>
    /// Returns the base pen object; assignment goes through base.Pen.
    /// </summary>
    [Browsable(true)]
    new public TChartPen Pen
    {
      get
      {
        TChartPen result;
        result = base.Pen;
        return result;
      } //Pen
    
      [param: In]
      set
      {
        base.Pen = value;
      } //Pen
    }
    
    /// <summary>
    /// Has no DefaultValue, so designers see no fixed default for the palette minimum; the value
    /// lives in base.PaletteMin.
    /// </summary>
    [Browsable(true)]
    new public double PaletteMin
    {
      get
      {
        double result;
        result = base.PaletteMin;
        return result;
      } //PaletteMin
    
      [param: In]
      set
      {
        base.PaletteMin = value;
      } //PaletteMin
    }
    
    /// <summary>
    /// Has no DefaultValue either; the step value is read and written through base.PaletteStep.
    /// </summary>
    [Browsable(true)]
    new public double PaletteStep
    {
      get
      {
        double result;
        result = base.PaletteStep;
        return result;
      } //PaletteStep
    
      [param: In]
      set
      {
        base.PaletteStep = value;
      } //PaletteStep
    }
    
    /// <summary>
    /// The designer default is 32; the step count itself is stored by the base.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(32)]
    new public int PaletteSteps
    {
      get
      {
        int result;
        result = base.PaletteSteps;
        return result;
      } //PaletteSteps
    
      [param: In]
      set
      {
        base.PaletteSteps = value;
      } //PaletteSteps
    }
    
    /// <summary>
    /// The style enumeration is held by base.PaletteStyle.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    new public TTeePaletteStyle PaletteStyle
    {
      get
      {
        TTeePaletteStyle result;
        result = base.PaletteStyle;
        return result;
      } //PaletteStyle
    
      [param: In]
      set
      {
        base.PaletteStyle = value;
      } //PaletteStyle
    }
    
    /// <summary>
    /// As with EndColor and MidColor, the numeric DefaultValue serves only the designer; the color
    /// lives in base.StartColor.
    /// </summary>
    [DefaultValue(8388608)]
    [Browsable(true)]
    new public TColor StartColor
    {
      get
      {
        TColor result;
        result = base.StartColor;
        return result;
      } //StartColor
    
      [param: In]
      set
      {
        base.StartColor = value;
      } //StartColor
    }
    
    /// <summary>
    /// The flag is forwarded to base.UseColorRange in both directions.
    /// </summary>
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    new public bool UseColorRange
    {
      get
      {
        bool result;
        result = base.UseColorRange;
        return result;
      } //UseColorRange
    
      [param: In]
      set
      {
        base.UseColorRange = value;
      } //UseColorRange
    }
    
    /// <summary>
    /// The flag is forwarded to base.UsePalette in both directions.
    /// </summary>
    [DefaultValue((short)0)]
    [Browsable(true)]
    new public bool UsePalette
    {
      get
      {
        bool result;
        result = base.UsePalette;
        return result;
      } //UsePalette
    
      [param: In]
      set
      {
        base.UsePalette = value;
      } //UsePalette
    }
    
    /// <summary>
    /// The flag is forwarded to base.UsePaletteMin; this class sets up no link between it and
    /// PaletteMin.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    new public bool UsePaletteMin
    {
      get
      {
        bool result;
        result = base.UsePaletteMin;
        return result;
      } //UsePaletteMin
    
      [param: In]
      set
      {
        base.UsePaletteMin = value;
      } //UsePaletteMin
    }
    
    /// <summary>
    /// The designer default is 3; the integer is read and written through base.TimesZOrder.
    /// </summary>
    [DefaultValue(3)]
    [Browsable(true)]
    new public int TimesZOrder
    {
      get
      {
        int result;
        result = base.TimesZOrder;
        return result;
      } //TimesZOrder
    
      [param: In]
      set
      {
        base.TimesZOrder = value;
      } //TimesZOrder
    }
    
    /// <summary>
    /// The transparency value is stored by the base; only design-time attributes are added.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    new public TTeeTransparency Transparency
    {
      get
      {
        TTeeTransparency result;
        result = base.Transparency;
        return result;
      } //Transparency
    
      set
      {
        base.Transparency = value;
      } //Transparency
    }
    
    /// <summary>
    /// Returns the same value list object the base holds; assignment goes to base.XValues.
    /// </summary>
    [Browsable(true)]
    new public TChartValueList XValues
    {
      get
      {
        TChartValueList result;
        result = base.XValues;
        return result;
      } //XValues
    
      set
      {
        base.XValues = value;
      } //XValues
    }
    
    /// <summary>
    /// Same pass-through as XValues, for the Y list.
    /// </summary>
    [Browsable(true)]
    new public TChartValueList YValues
    {
      get
      {
        TChartValueList result;
        result = base.YValues;
        return result;
      } //YValues
    
      set
      {
        base.YValues = value;
      } //YValues
    }
    
    /// <summary>
    /// Same pass-through as XValues, for the Z list.
    /// </summary>
    [Browsable(true)]
    new public TChartValueList ZValues
    {
      get
      {
        TChartValueList result;
        result = base.ZValues;
        return result;
      } //ZValues
    
      [param: In]
      set
      {
        base.ZValues = value;
      } //ZValues
    }
    
    /// <summary>
    /// Returns the base OnGetColor handler under the instance lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public TChartSurfaceGetColor get_OnGetColor()
    {
      TChartSurfaceGetColor result;
      result = base.get_OnGetColor();
      return result;
    } //get_OnGetColor
    
    /// <summary>
    /// Stores Value through the base setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    new public void set_OnGetColor(TChartSurfaceGetColor Value)
    {
      base.set_OnGetColor(Value);
    } //set_OnGetColor
    
    /// <summary>
    /// Subscribe and unsubscribe forward to base.OnGetColor.
    /// </summary>
    public event TChartSurfaceGetColor OnGetColor
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        base.OnGetColor += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        base.OnGetColor -= value;
      }
    } //OnGetColor
    
    /// <summary>
    /// RuntimeHelpers.RunClassConstructor runs the TeeTriSurface unit type's initializer if it has
    /// not already run, so whatever that type sets up is in place before this class's statics are
    /// used or its first instance is made.
    /// </summary>
    static TTriSurfaceSeries()
    {
      RuntimeHelpers.RunClassConstructor(typeof(TeeTriSurface.Units.TeeTriSurface).TypeHandle);
    } //Create
    
    /// <summary>
    /// Adds nothing to the base constructor; AOwner is passed through, so ownership and initial
    /// values come from TCustomTriSurfaceSeries.
    /// </summary>
    public TTriSurfaceSeries(Component AOwner) :
        base(AOwner)
    {
    } //Create
    
    [CLSCompliant(false), ComVisible(false)]
    public new partial class SeriesFactory : TCustomTriSurfaceSeries.SeriesFactoryBase
    {
      /// <summary>
      /// Fills in the two fields that tie this factory to its series type and to its parent
      /// factory.
      /// </summary>
      public SeriesFactory() : base()
      {
        // Records TTriSurfaceSeries as the type this factory stands for.
        FInstanceTypeHandle = typeof(TTriSurfaceSeries).TypeHandle;
        // Links to the base series factory's ClassInstance, chaining this factory to the one for
        // TCustomTriSurfaceSeries.
        FClassParent = TCustomTriSurfaceSeries.SeriesFactoryBase.ClassInstance;
      } //Create
      
      /// <summary>
      /// Creates the shared factory instance in the type initializer, so it exists before any
      /// static member of SeriesFactory is used.
      /// </summary>
      static SeriesFactory()
      {
        // The instance constructor runs here and reads the base factory's ClassInstance while
        // doing so.
        ClassInstance = new TTriSurfaceSeries.SeriesFactory();
        // Runs TTriSurfaceSeries's static constructor after the factory instance is assigned; that
        // constructor in turn forces the unit type's initializer.
        RuntimeHelpers.RunClassConstructor(typeof(TTriSurfaceSeries).TypeHandle);
      } //Create
      
      /// <summary>
      /// Returns a new TTriSurfaceSeries typed as object, passing AOwner to its constructor; each
      /// call makes a separate instance, with no caching or registration here.
      /// </summary>
      override public object CreateSeries(Component AOwner)
      {
        object result;
        result = new TTriSurfaceSeries(AOwner);
        return result;
      } //CreateSeries
    }
  }
}
