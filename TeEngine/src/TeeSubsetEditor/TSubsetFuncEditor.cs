/*
 * Edits a TSubsetTeeFunction inside a TTeeFuncEditor owner. SetFunction loads the start and end
 * values and fills the value-list combo. When the mandatory list has no source, CBValuesChange
 * prefills start and end with the chosen list's minimum and maximum. Edits only enable Apply, and
 * ApplyFormChanges writes the parsed values and the chosen list name back.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeBaseFuncEdit;
using TeEngine;
using TeeFuncEdit;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace TeeSubsetEditor
{
   [TUnitNameAttribute("TeeSubsetEditor")]
	  public class TSubsetFuncEditor : TBaseFunctionEditor
   {
      public TLabel Label1;
      public TEdit EStart;
      public TLabel Label2;
      public TEdit EEnd;
      public TLabel Label3;
      public TComboFlat CBValues;

    public void EStartChange(object Sender) 
    {
      EnableApply();
    }

    public void EEndChange(object Sender) 
    {
      EnableApply();
    }

    public void CBValuesChange(object Sender) 
    {
      if (Series().MandatoryValueList.ValueSource == "") {
        TChartValueList Value=CBValues.SelectedObject() as TChartValueList;
        EStart.Text=SysUtils.FloatToStr(Value.MinValue);
        EEnd.Text=SysUtils.FloatToStr(Value.MaxValue);
      };
      EnableApply();
    }

    /// <summary>
    /// Returns the owner's TheSeries when the owner is a TTeeFuncEditor, otherwise null.
    /// </summary>
    internal TChartSeries Series()
    {
      TChartSeries __Result;
      if (TComponentHelper.get_Owner(this) is TTeeFuncEditor)
        __Result=(TComponentHelper.get_Owner(this) as TTeeFuncEditor).TheSeries;
      else
        __Result=null;
      return __Result;
    }

    protected internal override void ApplyFormChanges()
    {
      base.ApplyFormChanges();
      TSubsetTeeFunction AFunc=IFunction as TSubsetTeeFunction;
      // StrToFloat, unlike StrToFloatDef, raises an exception on text that does not parse.
      AFunc.StartValue=SysUtils.StrToFloat(EStart.Text);
      AFunc.EndValue=SysUtils.StrToFloat(EEnd.Text);
      // The combo text, the name of the selected value list, becomes the mandatory list's source.
      Series().MandatoryValueList.ValueSource=CBValues.Text;
    }

    protected internal override void SetFunction()
    {
      base.SetFunction();
      TSubsetTeeFunction AFunc=IFunction as TSubsetTeeFunction;
      EStart.Text=SysUtils.FloatToStr(AFunc.StartValue);
      EEnd.Text=SysUtils.FloatToStr(AFunc.EndValue);
      // After SetValueListCombo fills the combo, every value list of the series is appended with
      // its object attached, which CBValuesChange reads back.
      TTeeFuncEditor.SetValueListCombo(TTeeFuncEditor.TeeFuncEditorClass.Instance, Series(), CBValues);
      if (Series()!=null) {
          TChartSeries ASeries=Series();
          int Count=ASeries.ValuesList.Count;
          for (int I=0; I<Count; I++)
                 CBValues.Items.AddObject(ASeries.ValuesList[I].Name, ASeries.ValuesList[I]);
      };
      // Selecting the first item and calling the handler makes start and end reflect that list.
      CBValues.ItemIndex=0;
      CBValuesChange(this);
    }

    public TSubsetFuncEditor(Component AOwner) : base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TSubsetFuncEditor(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In]TCustomForm.CreateOptions Options = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, Options)
    {
    }
  }
}
