// Stand-in for DevComponents DotNetBar (not served by any registry here): the grid columns, as
// plain WinForms columns.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A grid column of numbers: its cells hold doubles, typed as text; Increment is the step of the spin buttons.</summary>
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewDoubleInputColumn()
        {
            BackgroundStyle = new ElementStyle();
            ValueType = typeof(double);
            Increment = 1;
        }

        public ElementStyle BackgroundStyle { get; private set; }

        public double Increment { get; set; }

        public override object Clone()
        {
            var column = (DataGridViewDoubleInputColumn)base.Clone();
            column.Increment = Increment;
            return column;
        }
    }
}
