using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components.DataGrid.Columns
{
    /// <summary>A grid column of ticks: a check box in each cell.</summary>
    public class DataGridViewBooleanTickColumn : DataGridViewCheckBoxColumn
    {
    }
}

namespace FENVITEC.IP.UI.AuditLogger.Controls
{
    /// <summary>The program's data grid, as its screens lay it out.</summary>
    public class GoodDataGridView : DataGridView
    {
    }
}

namespace FENVITEC.IP.UI.WinForms.Components.ComboBoxes
{
    /// <summary>The base of the program's combo boxes: its Text is the text typed or shown in the box.</summary>
    public class ComboBoxBase : ComboBox
    {
    }
}
