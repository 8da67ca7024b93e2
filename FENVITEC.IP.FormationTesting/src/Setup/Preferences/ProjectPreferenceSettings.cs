/*
 * Shows one ProjectPreferences object and writes each change the user makes straight back into it.
 * The choices of sources come from lists that the preferences themselves hold, and the
 * permeability option lists every FlowrateOption value. Handlers write back only while a
 * preferences object is attached.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    /// <summary>
    /// The project's preferences: whether a multiple test is analysed as one drawdown, where
    /// the volume and the flow rate are taken from, and which rate the permeability uses.
    /// </summary>
    public class ProjectPreferenceSettings : UserControl
    {
        private readonly CheckBox cbxTreatAsSingle = new CheckBox { Left = 8, Top = 8, Width = 290, Text = "Treat multiple drawdowns as single" };
        private readonly ComboBox cbVolumeSource = new ComboBox { Left = 150, Top = 38, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbFlowrateSource = new ComboBox { Left = 150, Top = 68, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbFlowrateOption = new ComboBox { Left = 150, Top = 98, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private ProjectPreferences _preferences;

        public ProjectPreferenceSettings()
        {
            Controls.AddRange(new Control[]
            {
                cbxTreatAsSingle,
                new Label { Left = 8, Top = 41, Width = 140, Text = "Volume from" }, cbVolumeSource,
                new Label { Left = 8, Top = 71, Width = 140, Text = "Flow rate from" }, cbFlowrateSource,
                new Label { Left = 8, Top = 101, Width = 140, Text = "Flow rate for permeability" }, cbFlowrateOption
            });
            // Binding to the enum's values lists every FlowrateOption, so SelectedItem is a boxed
            // FlowrateOption that can be cast back.
            cbFlowrateOption.DataSource = Enum.GetValues(typeof(FlowrateOption));
            // CheckedChanged fires on changes made in code as well, so the null check keeps the
            // setter below from writing back while it fills the controls; the combos use
            // SelectionChangeCommitted, which fires only on the user's choice.
            cbxTreatAsSingle.CheckedChanged += (sender, e) => { if (_preferences != null) _preferences.TreatMultipleDrawdownsAsSingle = cbxTreatAsSingle.Checked; };
            cbVolumeSource.SelectionChangeCommitted += (sender, e) => { if (_preferences != null) _preferences.VolumeValueSource = (string)cbVolumeSource.SelectedItem; };
            cbFlowrateSource.SelectionChangeCommitted += (sender, e) => { if (_preferences != null) _preferences.FlowrateValueSource = (string)cbFlowrateSource.SelectedItem; };
            cbFlowrateOption.SelectionChangeCommitted += (sender, e) => { if (_preferences != null) _preferences.FlowrateForPermeability = (FlowrateOption)cbFlowrateOption.SelectedItem; };
        }

        /// <summary>The preferences shown and edited.</summary>
        public ProjectPreferences DataSource
        {
            get { return _preferences; }
            set
            {
                // Detaching the preferences first means that filling the controls writes nothing
                // back; they are attached again only once every control shows their values.
                _preferences = null;
                if (value != null)
                {
                    cbxTreatAsSingle.Checked = value.TreatMultipleDrawdownsAsSingle;
                    Fill(cbVolumeSource, value.VolumeValueSources, value.VolumeValueSource);
                    Fill(cbFlowrateSource, value.FlowrateValueSources, value.FlowrateValueSource);
                    cbFlowrateOption.SelectedItem = value.FlowrateForPermeability;
                }
                _preferences = value;
            }
        }

        private static void Fill(ComboBox combo, System.Collections.Generic.List<string> items, string selected)
        {
            combo.Items.Clear();
            combo.Items.AddRange(items.ToArray());
            // A saved choice of null picks the first source, and an empty list leaves nothing
            // selected; for example, with sources A and B and no saved choice, A is shown.
            combo.SelectedItem = selected ?? (items.Count > 0 ? items[0] : null);
        }
    }
}
