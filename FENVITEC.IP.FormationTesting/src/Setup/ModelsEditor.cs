/*
 * Lists every model of every tool found in the tool folder and shows the chosen model's values in
 * a grid where only the amount can be edited. The models are loaded when the control first loads.
 * Each selection binds the grid to a new list of that model's values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.FormationTesting.Analysis.Tools;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The default models of the formation testers: each tool's models and their values (probe
    /// radius, viscosities, porosity ...), which the test runs of a tool start from. Values
    /// edited here hold for the session.
    /// </summary>
    public class ModelsEditor : UserControl
    {
        private readonly ListBox lstModels = new ListBox { Dock = DockStyle.Left, Width = 220 };
        private readonly DataGridView grdValues;

        public ModelsEditor()
        {
            grdValues = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false
            };
            // The columns bind to each value's Name, Value and Units properties;
            // AutoGenerateColumns is off, so no other property gets a column.
            grdValues.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Value", DataPropertyName = "Name", ReadOnly = true, Width = 180 });
            grdValues.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Amount", DataPropertyName = "Value" });
            grdValues.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Unit", DataPropertyName = "Units", ReadOnly = true });
            // The grid is added before the list so that WinForms docks the list to the left first
            // and the grid fills only the space that is left.
            Controls.Add(grdValues);
            Controls.Add(lstModels);
            lstModels.SelectedIndexChanged += (sender, e) =>
            {
                var item = lstModels.SelectedItem as ModelItem;
                // With nothing selected the grid is cleared.
                grdValues.DataSource = item == null ? null : item.Model.Values.ToList();
            };
            Load += (sender, e) => LoadModels();
        }

        private void LoadModels()
        {
            lstModels.Items.Clear();
            // A missing tool folder leaves the list empty and the grid unbound.
            if (!Directory.Exists(WellDataSettingsEditor.ToolFolderPath))
                return;
            var manager = new ToolManager(WellDataSettingsEditor.ToolFolderPath);
            foreach (Tool tool in manager.Tools)
                foreach (Model model in tool.Models)
                    lstModels.Items.Add(new ModelItem(tool, model));
            // Selecting the first model fills the grid at once through SelectedIndexChanged.
            if (lstModels.Items.Count > 0)
                lstModels.SelectedIndex = 0;
        }

        private sealed class ModelItem
        {
            public ModelItem(Tool tool, Model model)
            {
                Tool = tool;
                Model = model;
            }

            public Tool Tool { get; private set; }

            public Model Model { get; private set; }

            public override string ToString()
            {
                // The list shows each entry as "tool - model", which tells apart models of the
                // same name on different tools.
                return Tool.Name + " - " + Model.Name;
            }
        }
    }
}
