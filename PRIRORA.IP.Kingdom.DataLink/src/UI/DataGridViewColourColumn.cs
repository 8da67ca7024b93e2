using System.Windows.Forms;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    /// <summary>
    /// Class for a DataGridView Column of DataGridViewColourColumn.
    /// </summary>
    public sealed class DataGridViewColourColumn : DataGridViewTextBoxColumn
    {
        #region Constructors - Public

        /// <summary>
        /// Initializes a new instance of the DataGridViewColourColumn.
        /// </summary>
        public DataGridViewColourColumn()
        {
            // Every cell this column creates is a DataGridViewColourCell, so colour display comes
            // from that cell type, not from the text box column.
            this.CellTemplate = new DataGridViewColourCell();
        }

        #endregion Constructors - Public
    }
}
