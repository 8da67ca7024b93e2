/*
 * Edits a chart's paging: points per page, scaling of the last page, per-page legend, auto scale
 * and an optional page-number tool. The form never stores the chart; Chart() reads it from the
 * embedded navigator, which the chart-binding constructor sets. FormShow loads the settings, each
 * control writes back immediately, and the page caption is refreshed by calling
 * ChartPageNavigator1ButtonClicked directly. PageNumTool finds the chart's page-number tool, or
 * creates and adds one when asked.
 */
namespace TeeEdiPage
{
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using TeeProcs;
  using TeeEdiGene;
  using Chart;
  using TeeNavigator;
  using TeEngine;


  [TUnitNameAttribute("TeeEdiPage")]
  public class TFormTeePage 
    : TForm
  {
    #region Controls

    public TLabel L17;
    public TEdit SEPointsPerPage;
    public TCheckBox CBScaleLast;
    public TLabel LabelPages;
    public TUpDown UDPointsPerPage;
    public TCheckBox CBPageLegend;
    public TChartPageNavigator ChartPageNavigator1;
    public TCheckBox CBPageNum;
    public TCheckBox CBAutoScale;
    public TCheckBox CBNoPages;
    public TButton BEditTool;
    #endregion

    #region Methons

    public void SEPointsPerPageChange(System.Object Sender)
    {
       TChartPage M = null;
       if (this.Showing)
       {
           M = this.Chart().Pages;
           // An empty edit means zero points per page, which SetNoPages then shows by checking the
           // no-pages box.
           if (string.IsNullOrEmpty(SEPointsPerPage.Text))
           {
               M.MaxPointsPerPage = 0;
           }
           else
           {
               M.MaxPointsPerPage = UDPointsPerPage.Position;
           }
           SetNoPages();
           // Passing the cancel button index only refreshes the page caption.
           ChartPageNavigator1ButtonClicked(TTeeNavigateBtn.nbCancel);
       }
    }

    public void CBScaleLastClick(System.Object Sender)
    {
       this.Chart().Pages.ScaleLastPage = CBScaleLast.Checked;
    }

    public void FormShow(System.Object Sender)
    {
       TTeeCustomTool PageTool = null;
       if ((!object.Equals(this.Chart(), null)))
       {
           TCustomChart TempChart = this.Chart();
           UDPointsPerPage.Position = (short)(TempChart.Pages.MaxPointsPerPage);
           CBScaleLast.Checked = TempChart.Pages.ScaleLastPage;
           CBPageLegend.Checked = TempChart.Legend.CurrentPage;
           CBAutoScale.Checked = TempChart.Pages.AutoScale;
           SetNoPages();
           ChartPageNavigator1ButtonClicked(TTeeNavigateBtn.nbCancel);
       }
       // The page number checkbox is offered only when a page-number tool class is set.
       CBPageNum.Visible = (!object.Equals(global::Chart.Units.Chart.TeePageNumToolClass, null));
       PageTool = PageNumTool(false);
       // Shows an existing tool's Active flag without creating a tool.
       CBPageNum.Checked = (!object.Equals(PageTool, null)) ? PageTool.Active : false;
       SetEditTool();
    }

    public void CBPageLegendClick(System.Object Sender)
    {
       this.Chart().Legend.CurrentPage = CBPageLegend.Checked;
    }

    public void CBPageNumClick(System.Object Sender)
    {
       // Creates the tool if it is missing before its Active flag is set.
       PageNumTool(true).Active = ((TCheckBox)Sender).Checked;
       SetEditTool();
    }

    public void ChartPageNavigator1ButtonClicked(TTeeNavigateBtn Index)
    {
       TChartPage M = null;
       M = this.Chart().Pages;
       // The caption shows the current page and the page count through the localized format.
       LabelPages.Caption = SysUtils.Format(TeeConst.Units.TeeConst.TeeMsg_PageOfPages, new System.Object[] { M.Current, M.Count() });
    }

    public void CBAutoScaleClick(System.Object Sender)
    {
       this.Chart().Pages.AutoScale = CBAutoScale.Checked;
    }

    public void CBNoPagesClick(System.Object Sender)
    {
       if (CBNoPages.Checked)
       {
           // Checking the box sets the points per page to zero.
           UDPointsPerPage.Position = (short)0;
       }
       SetNoPages();
    }

    public void BEditToolClick(System.Object Sender)
    {
       TTeeCustomTool Tool = null;
       ClassReference TempClass = null;
       TForm F = null;
       Tool = PageNumTool(false);
       if ((!object.Equals(Tool, null)))
       {
           // The editor class comes from the tool's class; nothing opens when that class is null.
           TempClass = Classes.GetClass(((object)Borland.Delphi.Units.System.ClassTypeOf(Tool) as TTeeCustomTool.TeeTool).GetEditorClass());
           if ((!object.Equals(TempClass, null)))
           {
               F = ((object)TempClass as TForm.FormFactory).Create(this) as TForm;
               try
               {
                   F.Align = TAlign.alNone;
                   TeePenDlg.Units.TeePenDlg.PositionToCenter(F);
                   // The editor gets the tool to edit from the form's Tag.
                   F.Tag = Tool;
                   TeeProcs.Units.TeeProcs.TeeTranslateControl(F);
                   F.ShowModal();
               }
               finally
               {
                   F.Free();
               }
           }
       }
    }

    internal TCustomChart Chart()
    {
       TCustomChart result;
       result = ChartPageNavigator1.Chart;
       return result;
    }

    /// <summary>
    /// Returns the first chart tool that is an instance of the page-number tool class. If there is
    /// none and CreateTool is true, a new tool is created, owned by the chart's owner when it has
    /// one or else by the chart, given a unique name from a ChartTool prefix, and added to the
    /// chart's tools; otherwise the result is null.
    /// </summary>
    internal TTeeCustomTool PageNumTool(bool CreateTool)
    {
       TTeeCustomTool result;
       int I = 0;
       TChartTools C = null;
       System.ComponentModel.Component Own = null;

       if ((!object.Equals(this.Chart(), null)) && (!object.Equals(global::Chart.Units.Chart.TeePageNumToolClass, null)))
       {
           C = this.Chart().Tools;
           for (I = 0; I <= C.Count - 1; ++I)
           {
               if (global::Chart.Units.Chart.TeePageNumToolClass.InstanceType().IsInstanceOfType(C[I]))
               {
                   return C[I];
               }
           }
       }
       if (CreateTool)
       {
           Own = this.Chart();
           if ((!object.Equals(Own, null)) && (!object.Equals(TComponentHelper.get_Owner(Own), null)))
           {
               Own = TComponentHelper.get_Owner(Own);
           }
           result = global::Chart.Units.Chart.TeePageNumToolClass.Create(Own) as TTeeCustomTool;
           result.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName(Own, "ChartTool");
           if ((!object.Equals(this.Chart(), null)))
           {
               this.Chart().Tools.Add(result);
           }
       }
       else
       {
           result = null;
       }
       return result;
    }

    internal void SetEditTool()
    {
       // The edit button follows the checkbox's visibility and is enabled only when a page-number
       // tool already exists.
       BEditTool.Visible = CBPageNum.Visible;
       BEditTool.Enabled = (BEditTool.Visible && !object.Equals(PageNumTool(false), null));
    }

    internal void SetNoPages()
    {
       // A zero count checks the no-pages box and disables it, so it can be cleared only by
       // entering a count; a nonzero count unchecks and enables it.
       CBNoPages.Checked = (0 == UDPointsPerPage.Position);
       CBNoPages.Enabled = !CBNoPages.Checked;
    }

    #endregion

    #region Construction

    [TIdentifierAttribute("CreateChart")]
    public TFormTeePage(System.ComponentModel.Component Owner, TCustomChart AChart, [In] PageCreateOption dummy = PageCreateOption.Default)
      	:
    	base(Owner)
    {
       // The chart is bound through the navigator, which Chart() reads back.
       ChartPageNavigator1.Chart = AChart;
    }

    static TFormTeePage()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPage.Units.TeeEdiPage).TypeHandle);
    }

    public TFormTeePage(System.ComponentModel.Component AOwner) 
      	:
    	base(AOwner)
    {
    }

    [TIdentifierAttribute("CreateNew")]
    public TFormTeePage(System.ComponentModel.Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions dummy = default(TCustomForm.CreateOptions))
      	:
    	base(AOwner, Dummy, dummy)
    {
    }
    #endregion
    #region Parameters

    public enum PageCreateOption : byte
  	{
  		Default = 0
  	}
    #endregion
	}
}
