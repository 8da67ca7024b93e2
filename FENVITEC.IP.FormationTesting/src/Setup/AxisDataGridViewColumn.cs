/*
 * A grid text column that holds a curve name and keeps, in its header cell, which plot axis it is
 * assigned to. Each query or setter casts HeaderCell to the axis header cell and reads its axis
 * label or calls UpdateAxis; the Set and Is methods use matching labels such as "X Axis".
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Setup
{
    public class AxisDataGridViewColumn : DataGridViewTextBoxColumn
    {
        private string _curveName;

        public AxisDataGridViewColumn()
            : base()
        {
            // Setting the base property is what makes the grid create axis header cells; the
            // hiding property below only reports that type.
            base.DefaultHeaderCellType = typeof(AxisDataGridViewColumnHeaderCell);
        }

        public AxisDataGridViewColumn(string curveName)
            : this()
        {
            // Chaining to this() sets the header cell type before the curve name is stored.
            this._curveName = curveName;
        }

        public string CurveName
        {
            get { return _curveName; }
            set { _curveName = value; }
        }

        /// <summary>
        /// Hides the base property, so only code that sees this column's type reads it.
        /// </summary>
        public new Type DefaultHeaderCellType
        {
            get
            {
                return typeof(AxisDataGridViewColumnHeaderCell);
            }
        }

        public bool IsAxis()
        {
            // A header cell of another type makes the as cast yield null, so reading its field
            // throws.
            AxisDataGridViewColumnHeaderCell headerCell = this.HeaderCell as AxisDataGridViewColumnHeaderCell;

            return headerCell.axisUsed; 
        }

        public bool IsXAxis()
        {
            AxisDataGridViewColumnHeaderCell headerCell = this.HeaderCell as AxisDataGridViewColumnHeaderCell;

            return headerCell.currentColumnAxis == "X Axis"; 
        }

        public bool IsYAxis()
        {
            AxisDataGridViewColumnHeaderCell headerCell = this.HeaderCell as AxisDataGridViewColumnHeaderCell;

            return headerCell.currentColumnAxis == "Y Axis";
        }

        public bool IsZAxis()
        {
            AxisDataGridViewColumnHeaderCell headerCell = this.HeaderCell as AxisDataGridViewColumnHeaderCell;

            return headerCell.currentColumnAxis == "Z Axis";
        }

        public bool IsZ2Axis()
        {
            AxisDataGridViewColumnHeaderCell headerCell = this.HeaderCell as AxisDataGridViewColumnHeaderCell;

            return headerCell.currentColumnAxis == "Z2 Axis";
        }

        public void SetAsX()
        {
             (this.HeaderCell as AxisDataGridViewColumnHeaderCell).UpdateAxis("X Axis");
        }

        public void SetAsY()
        {
            (this.HeaderCell as AxisDataGridViewColumnHeaderCell).UpdateAxis("Y Axis");
        }

        public void SetAsZ()
        {
            (this.HeaderCell as AxisDataGridViewColumnHeaderCell).UpdateAxis("Z Axis");
        }

        public void SetAsZ2()
        {
            (this.HeaderCell as AxisDataGridViewColumnHeaderCell).UpdateAxis("Z2 Axis");
        }
    }
}
