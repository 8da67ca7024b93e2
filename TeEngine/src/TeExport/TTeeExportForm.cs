/*
 * Runs a chart export dialog. It builds the chosen exporter and writes native chart files or
 * streams from the dialog's current settings. CreateData maps the RGText choice to a text, XML,
 * HTML or XLS exporter, then applies the label, index, header, color and format check boxes to it.
 * The native save paths branch on CBNativeFormat: index 0 and 1 call the same save routine with
 * false or true as the last argument, and index 2 writes XML. PrepareOnShow fills CBSeries before
 * the user picks a series, and GetSelectedSeries later reads that choice back.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace TeExport
{
[Borland.Delphi.TUnitNameAttribute("TeExport")]
public class TTeeExportForm : TeeExport.TTeeExportFormBase
{
[Borland.Delphi.MessageMethodAttribute(45081)]
public virtual void CMShowingChanged(ref Borland.Vcl.TMessage Message)
{
    // The base handling runs first, then the parent, if any, is asked to refresh its control
    // state; a form with no parent skips that step.
    base.CMShowingChanged(ref Message);
    if (Parent != null)
        Parent.UpdateControlState();
}

protected internal override TeeProcs.TTeeExportData CreateData()
{
    TeeProcs.TTeeExportData result;
    // Index 0 is delimited text, 1 is XML and 2 is HTML; any other index, including -1 when
    // nothing is selected, falls through to XLS.
    switch (RGText.ItemIndex)
    {
        case 0:
            TeeStore.TSeriesDataText textData = new TeeStore.TSeriesDataText(GetChart(this), GetSelectedSeries(this));
            textData.TextDelimiter = GetSeparator();
            textData.TextQuotes = EQuotes.Text;
            result = textData;
            break;
        case 1:
            result = new TeeStore.TSeriesDataXML(GetChart(this), GetSelectedSeries(this));
            break;
        case 2:
            result = new TeeStore.TSeriesDataHTML(GetChart(this), GetSelectedSeries(this));
            break;
        default:
            result = new TeeStore.TSeriesDataXLS(GetChart(this), GetSelectedSeries(this));
            break;
    }
    // The shared options are set through the TSeriesData view of whichever exporter was created
    // above.
    TeeStore.TSeriesData data = result as TeeStore.TSeriesData;
    data.IncludeLabels = CBLabels.Checked;
    data.IncludeIndex = CBIndex.Checked;
    data.IncludeHeader = CBHeader.Checked;
    data.IncludeColors = CBColors.Checked;
    data.UseSeriesFormat = CBUseSeriesFormat.Checked;
    // The typed format text is converted only when the series' own format is not used, so an
    // unchecked box leaves ValueFormat untouched.
    if (!data.UseSeriesFormat)
        data.ValueFormat = TeeProcs.Units.TeeProcs.LocalToDelphiFormat(SeriesValueFormat.Text);
    return result;
}

protected internal override void DoSaveNativeToFile(string FileName, bool IncludeData)
{
    // An index outside 0 to 2 writes no file at all.
    switch (CBNativeFormat.ItemIndex)
    {
        case 0:
            TeeStore.Units.TeeStore.SaveChartToFile(ExportPanel as Chart.TCustomChart, FileName, IncludeData, false);
            break;
        case 1:
            TeeStore.Units.TeeStore.SaveChartToFile(ExportPanel as Chart.TCustomChart, FileName, IncludeData, true);
            break;
        case 2:
            TeeStore.Units.TeeStore.SaveChartToXMLFile(ExportPanel as Chart.TCustomChart, FileName, IncludeData, true);
            break;
    }
}

protected internal override bool ExistData()
{
    // This is true only for an axis panel that holds at least one series, so a plain panel or an
    // empty chart reports no data.
    return (ExportPanel is TeEngine.TCustomAxisPanel) && ((ExportPanel as TeEngine.TCustomAxisPanel).SeriesCount() > 0);
}

protected internal override Borland.Vcl.TStream CreateNativeStream()
{
    Borland.Vcl.TStream stream;
    // Panels that are not charts fall back to the base stream.
    if (ExportPanel is Chart.TCustomChart)
    {
        stream = new Borland.Vcl.TMemoryStream();
        // An index outside 0 to 2 still returns the memory stream, left empty.
        switch (CBNativeFormat.ItemIndex)
        {
            case 0:
                TeeStore.Units.TeeStore.SaveChartToStream(ExportPanel as Chart.TCustomChart, stream, CBNativeData.Checked, false);
                break;
            case 1:
                TeeStore.Units.TeeStore.SaveChartToStream(ExportPanel as Chart.TCustomChart, stream, CBNativeData.Checked, true);
                break;
            case 2:
                TeeStore.Units.TeeStore.SaveChartToXMLStream(ExportPanel as Chart.TCustomChart, stream, CBNativeData.Checked, true);
                break;
        }
    }
    else
        stream = base.CreateNativeStream();
    return stream;
}

protected internal override void PrepareOnShow()
{
    if (ExportPanel is TeEngine.TCustomAxisPanel)
    {
        TeEngine.Units.TeEngine.FillSeriesItems(CBSeries.Items, (ExportPanel as TeEngine.TCustomAxisPanel).SeriesList, true);
        // "All" goes in front of the series names, so item 0 means every series and each series
        // sits one place after its list position.
        CBSeries.Items.Insert(0, TeeConst.Units.TeeConst.TeeMsg_All);
        CBSeries.ItemIndex = 0;
    }
    else
    {
        // Without an axis panel there are no series, so the data option and the data tab are
        // hidden.
        CBNativeData.Visible = false;
        TabData.TabVisible = false;
    }
}

static TTeeExportForm()
{
    // Forces the unit's class constructor to run before this form's members are used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeExport.Units.TeExport).TypeHandle);
}

public TTeeExportForm(System.ComponentModel.Component AOwner) 
	: base(AOwner)
{}

[Borland.Delphi.TIdentifierAttribute("CreateNew")]
public TTeeExportForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))]Borland.Vcl.TCustomForm.CreateOptions a) 
	: base(AOwner, Dummy, a)
{}

private static TeEngine.TChartSeries GetSelectedSeries(TTeeExportForm Self)
{
    // Returns null when the selected item carries no TChartSeries object.
    return Self.CBSeries.SelectedObject() as TeEngine.TChartSeries;
}

private static Chart.TCustomChart GetChart(TTeeExportForm Self)
{
    return Self.ExportPanel as Chart.TCustomChart;
}
} // TTeeExportForm
} // TeExport
