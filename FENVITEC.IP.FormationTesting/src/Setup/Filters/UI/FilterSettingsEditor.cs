/*
 * Edits the project's list of filters. Choosing a filter in the list loads it into the fields
 * through CurrentFilter. Apply checks every field before it changes anything, then writes the
 * name, zones and discriminators back to the filter and publishes the update. Add and Remove
 * change the project's FilterSettings and the list box together. The editor also listens for
 * FilterUpdatedEvent so that its On box follows changes made elsewhere, and it stops listening
 * when it is disposed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup.Filters.UI
{
    /// <summary>
    /// The project's filters: each has a name, is on or off, may keep only tests inside chosen
    /// zones of a zone set, and may keep only drawdowns whose values lie in given ranges
    /// (discriminators, one "name minimum maximum" a line). Adding, changing and removing a
    /// filter is announced (FTFilterAddedEvent, FTFilterUpdatedEvent, FTFilterRemovedEvent).
    /// </summary>
    public class FilterSettingsEditor : UserControl
    {
        private readonly ListBox lstFilters = new ListBox { Left = 8, Top = 8, Width = 180, Height = 260 };
        private readonly Button btnAdd = new Button { Left = 8, Top = 274, Width = 87, Text = "Add" };
        private readonly Button btnRemove = new Button { Left = 101, Top = 274, Width = 87, Text = "Remove" };
        private readonly TextBox txtName = new TextBox { Left = 300, Top = 8, Width = 200 };
        private readonly CheckBox cbxOn = new CheckBox { Left = 510, Top = 8, Width = 60, Text = "On" };
        private readonly ComboBox cbZoneSet = new ComboBox { Left = 300, Top = 38, Width = 200 };
        private readonly CheckedListBox lstZones = new CheckedListBox { Left = 300, Top = 68, Width = 200, Height = 120, CheckOnClick = true };
        private readonly TextBox txtDiscriminators = new TextBox { Left = 300, Top = 196, Width = 270, Height = 72, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button btnApply = new Button { Left = 300, Top = 274, Width = 87, Text = "Apply" };
        private FormationTestingProject _project;
        private Filter _currentFilter;

        public FilterSettingsEditor()
        {
            Controls.AddRange(new Control[]
            {
                lstFilters, btnAdd, btnRemove,
                new Label { Left = 200, Top = 11, Width = 95, Text = "Name" }, txtName, cbxOn,
                new Label { Left = 200, Top = 41, Width = 95, Text = "Zone set" }, cbZoneSet,
                new Label { Left = 200, Top = 71, Width = 95, Text = "Zones" }, lstZones,
                new Label { Left = 200, Top = 199, Width = 95, Text = "Discriminators" }, txtDiscriminators,
                btnApply
            });
            // Selecting an item, including the selection made in btnAdd_Click, loads that filter
            // into the fields; an item that is not a Filter, or no selection, gives null and
            // disables editing.
            lstFilters.SelectedIndexChanged += (sender, e) => CurrentFilter = lstFilters.SelectedItem as Filter;
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            btnApply.Click += (sender, e) => ApplyFilter();
            // A new zone-set name rebuilds the zone list and keeps checked any zones that are
            // checked now, because FillZones gets null.
            cbZoneSet.TextChanged += (sender, e) => FillZones(null);
            SubscribeToEvents();
        }

        public FormationTestingProject FormationTestingProject
        {
            get { return _project; }
            set
            {
                _project = value;
                lstFilters.Items.Clear();
                cbZoneSet.Items.Clear();
                if (_project != null)
                {
                    // Clears and refills both lists for the new project; a null project leaves
                    // them empty.
                    lstFilters.Items.AddRange(_project.FilterSettings.Cast<object>().ToArray());
                    // Zone-set names come from every well of the project, with each name listed
                    // once, so a set that several wells share appears as one entry.
                    cbZoneSet.Items.AddRange(_project.Wells.Cast<IWell>().SelectMany(w => w.ZoneSets).Select(z => z.DisplayName).Distinct().Cast<object>().ToArray());
                }
                CurrentFilter = null;
            }
        }

        /// <summary>The filter shown for editing.</summary>
        public Filter CurrentFilter
        {
            get { return _currentFilter; }
            set
            {
                _currentFilter = value;
                bool any = value != null;
                txtName.Text = any ? value.Name : "";
                cbxOn.Checked = any && value.IsOn;
                // Setting the text raises TextChanged, which rebuilds the zones from the previous
                // filter's checks; the FillZones call below then rebuilds them again from this
                // filter's own selection.
                cbZoneSet.Text = any ? value.ZoneFilter.ZoneSetName ?? "" : "";
                FillZones(any ? value.ZoneFilter.SelectedZoneNames : null);
                // The numbers are written in the invariant culture, one discriminator a line, so
                // ApplyFilter reads them back unchanged, for example "DrawdownPermeability 0.5
                // 100".
                txtDiscriminators.Text = any ? string.Join(Environment.NewLine, value.DiscriminatorFilter.Discriminators.Select(d =>
                    string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", d.CurveName, d.Minimum, d.Maximum))) : "";
                // With no filter, every field and both the Apply and Remove buttons are disabled,
                // so ApplyFilter and btnRemove_Click are reached only with a filter.
                foreach (Control control in new Control[] { txtName, cbxOn, cbZoneSet, lstZones, txtDiscriminators, btnApply, btnRemove })
                    control.Enabled = any;
            }
        }

        private void FillZones(System.Collections.Generic.List<string> selected)
        {
            // A null selection keeps the names checked now, so they stay checked after the list is
            // rebuilt.
            var checkedNames = selected ?? lstZones.CheckedItems.Cast<string>().ToList();
            lstZones.Items.Clear();
            if (_project == null)
                return;
            // Zones are gathered from every well's zone set whose display name matches the combo
            // text, with duplicates dropped; an unknown or empty name gives an empty list.
            var names = _project.Wells.Cast<IWell>().SelectMany(w => w.ZoneSets).Where(z => z.DisplayName == cbZoneSet.Text)
                .SelectMany(z => z.Zones).Select(z => z.DisplayName).Distinct();
            foreach (string name in names)
                lstZones.Items.Add(name, checkedNames.Contains(name));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_project == null)
                return;
            // Counting starts one past the number of filters and moves up past names already
            // taken: with two filters it tries "Filter 3", then "Filter 4" if that name exists.
            int n = _project.FilterSettings.Count + 1;
            while (_project.FilterSettings.Contains("Filter " + n))
                n++;
            var filter = new Filter { Name = "Filter " + n };
            _project.FilterSettings.Add(filter);
            lstFilters.Items.Add(filter);
            Aggregator.GetEvent<FTFilterAddedEvent>().Publish(new FTFilterEventArgs(filter));
            // The filter is selected only after the event is published; selecting it loads it into
            // the fields.
            lstFilters.SelectedItem = filter;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Filter filter = _currentFilter;
            if (_project == null || filter == null)
                return;
            _project.FilterSettings.Remove(filter);
            lstFilters.Items.Remove(filter);
            Aggregator.GetEvent<FTFilterRemovedEvent>().Publish(new FTFilterEventArgs(filter));
            if (filter.IsOn)
                filter.IsOn = false;
            CurrentFilter = null;
        }

        /// <summary>Takes the edits into the current filter; a name another filter has is refused.</summary>
        private void ApplyFilter()
        {
            Filter filter = _currentFilter;
            if (filter == null)
                return;
            string oldName = filter.Name;
            string newName = txtName.Text.Trim();
            if (newName.Length == 0 || (newName != oldName && _project.FilterSettings.Contains(newName)))
            {
                MessageBox.Show("Give the filter a name of its own.", "Filters", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var discriminators = new System.Collections.Generic.List<string[]>();
            foreach (string line in txtDiscriminators.Lines.Where(l => l.Trim().Length > 0))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                double value;
                // A line must have exactly three space- or tab-separated parts with numbers in
                // invariant form, so a name with a space in it, or "0,5" written for 0.5, is
                // refused; the parsed value itself is discarded here.
                if (parts.Length != 3 || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value) || !double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    MessageBox.Show("Each discriminator is a name, a minimum and a maximum: " + line, "Filters", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The method returns before the filter is changed, so a bad line leaves the
                    // whole filter as it was.
                    return;
                }
                discriminators.Add(parts);
            }

            if (newName != oldName)
            {
                // The filter is taken out under its old name before Name changes and added back
                // afterwards, so FilterSettings, which answers Contains by name, holds it under
                // the new name.
                _project.FilterSettings.Remove(filter);
                filter.Name = newName;
                _project.FilterSettings.Add(filter);
            }
            filter.ZoneFilter.ZoneSetName = cbZoneSet.Text;
            filter.ZoneFilter.SelectedZoneNames = lstZones.CheckedItems.Cast<string>().ToList();
            // The discriminators are replaced as a whole by the lines now in the box; an empty box
            // leaves the filter with no discriminators.
            filter.DiscriminatorFilter.Discriminators.Clear();
            foreach (string[] parts in discriminators)
                filter.DiscriminatorFilter.AddDiscriminator(parts[0], double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture));
            // Putting the same object back into its slot makes the list box redraw its text, which
            // shows a renamed filter under its new name.
            lstFilters.Items[lstFilters.Items.IndexOf(filter)] = filter;
            // The event carries the old name so that listeners can find the filter under the name
            // they knew it by.
            Aggregator.GetEvent<FTFilterUpdatedEvent>().Publish(new FTFilterUpdatedEventArgs(filter, oldName));
            filter.IsOn = cbxOn.Checked;
        }

        private void Filter_Updated(FilterEventArgs args)
        {
            // Only the filter being edited is followed, and the box is set only when it differs
            // from the event's value.
            if (args.Filter == _currentFilter && cbxOn.Checked != args.IsOn)
                cbxOn.Checked = args.IsOn;
        }

        private static IEventAggregator Aggregator
        {
            // The aggregator is looked up in the service container on each use rather than kept in
            // a field.
            get { return ServiceContainer.Instance.GetService<IEventAggregator>(); }
        }

        private void SubscribeToEvents()
        {
            Aggregator.GetEvent<FilterUpdatedEvent>().Subscribe(Filter_Updated);
        }

        internal void UnsubscribeToEvents()
        {
            Aggregator.GetEvent<FilterUpdatedEvent>().Unsubscribe(Filter_Updated);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing here stops FilterUpdatedEvent from reaching this control once it is
            // disposed.
            if (disposing)
                UnsubscribeToEvents();
            base.Dispose(disposing);
        }
    }
}
