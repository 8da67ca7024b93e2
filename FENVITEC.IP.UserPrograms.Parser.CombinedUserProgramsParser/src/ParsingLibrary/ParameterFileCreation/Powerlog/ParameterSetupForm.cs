/*
 * Shows the parameters read by a PowerLogParametersReader in an editable grid so the user can set
 * display names and data types. The constructor wraps each generic input in an InputDataObject and
 * binds them through a BindingSource. ParameterList exposes the list the rows were built from, and
 * Done only closes the form.
 */
using FENVITEC.IP.Utils.UahIoTools;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ParameterFileCreation.Powerlog
{
    public partial class ParameterSetupForm : Form
    {
        private BindingSource src = new BindingSource();
        private List<InputDataObject> _parameters;

        public ParameterSetupForm(PowerLogParametersReader pupReader)
        {
            InitializeComponent();
            // Turned off so the grid shows only the designer's four columns, each bound by its
            // DataPropertyName, rather than one column per public property.
            dataGridViewParams.AutoGenerateColumns = false;
            var col = dataGridViewParams.Columns["DataTypeColumn"] as DataGridViewComboBoxColumn;
            // The combo column offers every InputDataType value, so each row's DataType cell must
            // hold one of them.
            col.DataSource = Enum.GetValues(typeof(InputDataType));
            InputDataObject inputObj;

            _parameters = new List<InputDataObject>();
            foreach (PowerLogParameter parameter in pupReader.GenericInputs)
            {
                inputObj = new InputDataObject();
                inputObj.GenericObject = parameter;
                // Every parameter starts as Curve until the user picks another type in the grid.
                inputObj.DataType = InputDataType.Curve;
                _parameters.Add(inputObj);
                
            }

            foreach (var param in _parameters)
            {
                src.Add(param);
            }

            this.dataGridViewParams.DataSource = src;
            this.dataGridViewParams.Refresh();
        }

        public IList<InputDataObject> ParameterList
        {
            get
            {
                return _parameters;
            }
        }

        private void dataGridViewParams_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            Close();
        }

     
     
    }
}
