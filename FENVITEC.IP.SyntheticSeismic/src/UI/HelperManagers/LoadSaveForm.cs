/*
 * Display chooses the time-curve or seismogram list of the well's saved settings by the form type
 * and shows this dialog over it. After OK it writes back. Saving puts a DeepClone of the caller's
 * parameters, renamed to the trimmed name, in place of the entry of that name, or at the end of
 * the list. Loading hands the caller a DeepClone of the picked entry through the ref parameter, so
 * the caller and the list never share one object.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.UI.Enums;

namespace FENVITEC.IP.SyntheticSeismic.UI.HelperManagers
{
    /// <summary>
    /// The dialog that saves a panel's settings in its well under a name (one of that name
    /// already there is replaced), or loads settings saved there before.
    /// </summary>
    public class LoadSaveForm : Form
    {
        /// <summary>
        /// DisplayMember makes the list show each saved setting by its Name.
        /// </summary>
        private readonly ListBox savedList = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
        private readonly TextBox nameBox = new TextBox { Dock = DockStyle.Bottom };

        /// <summary>
        /// The name box starts with the current parameters' name, or empty when there are none.
        /// </summary>
        private LoadSaveForm(IEnumerable saved, bool saving, string name)
        {
            Text = saving ? "Save settings to well" : "Load settings from well";
            ClientSize = new System.Drawing.Size(300, 250);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = saving ? "Save" : "Load", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(savedList);
            // Only saving shows the name box; loading reads the pick from the list instead.
            if (saving)
                Controls.Add(nameBox);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            foreach (IFormSettings settings in saved)
                savedList.Items.Add(settings);
            nameBox.Text = name ?? "";
            // Picking an entry copies its name into the box, so a save then replaces that entry.
            savedList.SelectedIndexChanged += (sender, e) =>
            {
                if (savedList.SelectedItem != null)
                    nameBox.Text = ((IFormSettings)savedList.SelectedItem).Name;
            };
        }

        /// <summary>
        /// Saves a copy of the settings in the well under the name the user gives, or replaces
        /// them with a copy of the saved settings the user picks; OK when that is done.
        /// </summary>
        public static DialogResult Display(SyntheticSeismicWell well, LoadSaveFormType formType, ref IFormSettings parameters)
        {
            // For example, SaveSeismogramSettings gives timeCurve false and saving true, so the
            // seismogram list is the one edited.
            bool timeCurve = formType == LoadSaveFormType.LoadTimeCurveSettings || formType == LoadSaveFormType.SaveTimeCurveSettings;
            bool saving = formType == LoadSaveFormType.SaveTimeCurveSettings || formType == LoadSaveFormType.SaveSeismogramSettings;
            // This is the list held in the well's saved settings, so changes to it land there.
            IList saved = timeCurve ? (IList)well.SavedFormSettings.GenerateTimeCurveFormSettings : well.SavedFormSettings.SeismogramFormSettings;
            using (var form = new LoadSaveForm(saved, saving, parameters == null ? null : parameters.Name))
            {
                DialogResult result = form.ShowDialog();
                if (result != DialogResult.OK)
                    return result;
                if (saving)
                {
                    string name = form.nameBox.Text.Trim();
                    // A blank or all-space name saves nothing and reports Cancel.
                    if (name.Length == 0)
                        return DialogResult.Cancel;
                    IFormSettings copy = Copy(parameters);
                    copy.Name = name;
                    // The == match is exact and case-sensitive, so "Run" and "run" are kept as two
                    // entries.
                    IFormSettings existing = saved.Cast<IFormSettings>().FirstOrDefault(s => s.Name == name);
                    if (existing != null)
                        saved[saved.IndexOf(existing)] = copy;
                    else
                        saved.Add(copy);
                }
                else
                {
                    // OK with no entry picked leaves the parameters unchanged and reports Cancel.
                    if (form.savedList.SelectedItem == null)
                        return DialogResult.Cancel;
                    parameters = Copy((IFormSettings)form.savedList.SelectedItem);
                }
                return result;
            }
        }

        private static IFormSettings Copy(IFormSettings settings)
        {
            // Any settings object that is not GenerateTimeCurveParameters is cast to
            // SyntheticSeismogramParameters.
            var timeCurve = settings as GenerateTimeCurveParameters;
            return timeCurve != null ? (IFormSettings)timeCurve.DeepClone() : ((SyntheticSeismogramParameters)settings).DeepClone();
        }
    }
}
