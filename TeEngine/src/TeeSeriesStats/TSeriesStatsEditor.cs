/*
 * Edits a TSeriesStatsTool through six checkbox and button pairs, one each for average, trend,
 * low, high, median and curve fitting. Each button's Tag points to its checkbox, and each
 * checkbox's Tag holds the TTeeFunction found or created for it. Checking a box shows that
 * function's series or builds a new one fed by the tool's series, and unchecking hides it.
 * EnableControls syncs the boxes with the functions the tool already has. RefreshInfo fills the
 * memo with the tool's statistics text.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CurvFitt;
using TeEngine;
using TeeFunci;
using TeeToolSeriesEdit;

namespace TeeSeriesStats
{
   [TUnitNameAttribute("TeeSeriesStats")]
	  public class TSeriesStatsEditor : TSeriesToolEditor
   {
      public TPageControl PageControl1;
      public TTabSheet TabSheet1;
      public TTabSheet TabSheet2;
      public TCheckBox CheckBox1;
      public TCheckBox CheckBox2;
      public TButton Button1;
      public TMemo Memo1;
      public TButton Button2;
      public TCheckBox CheckBox3;
      public TButton Button3;
      public TCheckBox CheckBox4;
      public TButton Button4;
      public TCheckBox CheckBox5;
      public TButton Button5;
      public TCheckBox CheckBox6;
      public TButton Button6;

    public void CBSeriesChange(object Sender) 
    {
      // After the base editor changes the source series, the boxes are resynced and the statistics
      // text is rebuilt.
      base.CBSeriesChange(Sender);
      EnableControls();
      RefreshInfo();
    }

    public void PageControl1Change(object Sender) 
    {
      // Statistics are recomputed only when the page holding the memo becomes active.
      if (Object.Equals(PageControl1.ActivePage,TabSheet2))
        RefreshInfo();
    }

    public void FormCreate(object Sender) 
    {
      base.FormCreate(Sender);
      PageControl1.ActivePage=TabSheet1;
      // Button1Click and SetupFunctionButton read these links, so they must exist before FormShow
      // calls EnableControls.
      Button1.Tag=CheckBox1;
      Button2.Tag=CheckBox2;
      Button3.Tag=CheckBox3;
      Button4.Tag=CheckBox4;
      Button5.Tag=CheckBox5;
      Button6.Tag=CheckBox6;
    }

    public void CheckBox1Click(object Sender) 
    {
      Button1.Enabled=CheckBox1.Checked;
      CheckFunction(CheckBox1, TAverageTeeFunction.AverageFunctionClass.Instance);
    }

    public void Button1Click(object Sender) 
    {
      // The checkbox comes from the button's Tag and the function from the checkbox's Tag; the
      // series dialog opens on that function's series.
      TCheckBox ABox=(Sender as TButton).Tag as TCheckBox;
      TeeEdiSeri.Units.TeeEdiSeri.EditSeriesDialog(this,((ABox.Tag as TTeeFunction)).ParentSeries);
    }

    public void CheckBox2Click(object Sender) 
    {
      Button2.Enabled=CheckBox2.Checked;
      CheckFunction(CheckBox2, TTrendFunction.TrendFunctionClass.Instance);
    }

    public void FormShow(object Sender) 
    {
      base.FormShow(Sender);
      EnableControls();
    }

    public void CheckBox3Click(object Sender) 
    {
      Button3.Enabled=CheckBox3.Checked;
      CheckFunction(CheckBox3, TLowTeeFunction.LowFunctionClass.Instance);
    }

    public void CheckBox4Click(object Sender) 
    {
      Button4.Enabled=CheckBox4.Checked;
      CheckFunction(CheckBox4, THighTeeFunction.HighFunctionClass.Instance);
    }

    public void CheckBox5Click(object Sender) 
    {
      Button5.Enabled=CheckBox5.Checked;
      CheckFunction(CheckBox5, TMedianTeeFunction.MedianFunctionClass.Instance);
    }

    public void CheckBox6Click(object Sender) 
    {
      Button6.Enabled=CheckBox6.Checked;
      CheckFunction(CheckBox6, TCurveFittingFunction.CurveFittingFunctionClass.Instance);
    }

    /// <summary>
    /// If the tool already has a function of this class, only its series visibility follows the
    /// box. Otherwise, and only when checked, a new function and a new series are created, both
    /// owned by the tool's owner. Unchecking with no existing function does nothing.
    /// </summary>
    internal void CheckFunction(TCheckBox ABox, TTeeFunction.FunctionClass AFunctionClass)
    {
      TTeeFunction AFunction=(Tool as TSeriesStatsTool).GetStatFunction(AFunctionClass);
      if (AFunction!=null)
        AFunction.ParentSeries.Visible=ABox.Checked;
      else
      if (ABox.Checked) 
      {
               AFunction=AFunctionClass.Create(TComponentHelper.get_Owner(Tool)) as TTeeFunction;
               // The new series has the same class as the tool's series, so a line series source
               // gives a line series result.
               AFunction.ParentSeries=(Tool.Series.ClassType() as TChartSeries.SeriesClass).Create(TComponentHelper.get_Owner(Tool)) as TChartSeries;
               // The series is hidden from the editor, placed on the tool's chart and fed from the
               // tool's series through the function.
               AFunction.ParentSeries.ShowInEditor=false;
               AFunction.ParentSeries.ParentChart=Tool.ParentChart;
               AFunction.ParentSeries.DataSource=Tool.Series;
               AFunction.ParentSeries.FunctionType=AFunction;
               // Storing the function here lets the matching button open its series.
               ABox.Tag=AFunction;
      };
    }

    internal void EnableControls()
    {
      SetupFunctionButton(this, Button1, TAverageTeeFunction.AverageFunctionClass.Instance);
      SetupFunctionButton(this, Button2, TTrendFunction.TrendFunctionClass.Instance);
      SetupFunctionButton(this, Button3, TLowTeeFunction.LowFunctionClass.Instance);
      SetupFunctionButton(this, Button4, THighTeeFunction.HighFunctionClass.Instance);
      SetupFunctionButton(this, Button5, TMedianTeeFunction.MedianFunctionClass.Instance);
      SetupFunctionButton(this, Button6, TCurveFittingFunction.CurveFittingFunctionClass.Instance);
    }

    internal void RefreshInfo()
    {
      // The memo is emptied first and stays empty when the tool has no series.
      Memo1.Lines.Clear();
      if (Tool.Series!=null)
        (Tool as TSeriesStatsTool).Statistics(Memo1.Lines);
    }

    public TSeriesStatsEditor(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TSeriesStatsEditor(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }

    /// <summary>
    /// A box is enabled only when the tool and its series exist. Its Tag is refreshed from the
    /// tool's function of that class, and left unchanged when Tool is null. The box is checked
    /// exactly when a function is stored, and the button follows the box.
    /// </summary>
    private static void SetupFunctionButton([In]TSeriesStatsEditor Self, TButton AButton, TTeeFunction.FunctionClass AClass)
    {
      TCheckBox Box=(AButton).Tag as TCheckBox;
      (Box).Enabled=Self.Tool!=null && Self.Tool.Series!=null;
      if (Self.Tool!=null)
        (Box).Tag=(Self.Tool as TSeriesStatsTool).GetStatFunction(AClass);
      Box.Checked=Object.Equals((Box).Tag,null)==false;
      AButton.Enabled=Box.Checked;
    }
  }
}
