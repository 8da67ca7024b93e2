using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.WinForms.Components.ComboBoxes
{
    /// <summary>A control that offers the curves of a well.</summary>
    public interface ICurveControl
    {
        void Populate(IWell well);
    }

    /// <summary>
    /// Lists the curves of a well (of one curve set, or of all), optionally only those named in
    /// CurveShortList; the items are the curves, shown by name.
    /// </summary>
    public partial class CurveComboBox : ComboBoxBase, ICurveControl
    {
        private string selectedCurveName;

        public CurveComboBox()
        {
            DisplayMember = "FullName";
        }

        public CurveComboBox(IContainer container) : this()
        {
            container?.Add(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWell SelectedWell { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICurveSet SelectedCurveSet { get; set; }

        /// <summary>The names the list is limited to when FilterCurveListByCurveShortList is set.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> CurveShortList { get; set; }

        public bool FilterCurveListByCurveShortList { get; set; }

        public bool AllowActiveWellChange { get; set; }

        public bool AllowDragDrop { get; set; }

        public int MaxCurveNameWidth { get; set; }

        public int MaxSetNameWidth { get; set; }

        /// <summary>The full name of the selected curve, or of the curve to select on the next Populate.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedCurveName
        {
            get
            {
                var curve = SelectedItem as ICurve;
                return curve != null ? curve.FullName : selectedCurveName;
            }
            set
            {
                selectedCurveName = value;
                var match = Items.OfType<ICurve>().FirstOrDefault(c => string.Equals(c.FullName, value, StringComparison.OrdinalIgnoreCase));
                if (match != null)
                    SelectedItem = match;
            }
        }

        public void Populate(IWell well)
        {
            Populate(well, null);
        }

        /// <summary>Lists the well's curves and selects the given one (or the one named before).</summary>
        public void Populate(IWell well, ICurve selected)
        {
            SelectedWell = well;
            Fill(well == null ? Enumerable.Empty<ICurve>() : (SelectedCurveSet != null ? SelectedCurveSet.Curves : well.Curves), selected);
        }

        /// <summary>Lists the curves of one curve set of the well.</summary>
        public void ChangeCurveSet(IWell well, ICurveSet curveSet)
        {
            SelectedWell = well;
            SelectedCurveSet = curveSet;
            Fill(curveSet == null ? Enumerable.Empty<ICurve>() : curveSet.Curves, null);
        }

        private void Fill(IEnumerable<ICurve> curves, ICurve selected)
        {
            string keep = selected != null ? selected.FullName : SelectedCurveName;
            BeginUpdate();
            Items.Clear();
            foreach (ICurve curve in curves)
            {
                if (FilterCurveListByCurveShortList && CurveShortList != null && !CurveShortList.Contains(curve.FullName, StringComparer.OrdinalIgnoreCase))
                    continue;
                if (!MatchesCurveTypeFilter(curve))
                    continue;
                Items.Add(curve);
            }
            EndUpdate();
            SelectedCurveName = keep;
        }
    }

    /// <summary>Fills curve combo boxes.</summary>
    public static partial class CurveComboHelper
    {
        /// <summary>
        /// Lists the well's curves (all of them, or those named in shortList) and selects the given
        /// curve, or failing that the curve of that name.
        /// </summary>
        public static void PopulateCurveBox(CurveComboBox comboBox, IWell well, ICurve selectedCurve, string selectedCurveName, List<string> shortList)
        {
            comboBox.CurveShortList = shortList;
            comboBox.FilterCurveListByCurveShortList = shortList != null;
            comboBox.SelectedCurveName = selectedCurve != null ? selectedCurve.FullName : selectedCurveName;
            comboBox.Populate(well, selectedCurve);
        }

        /// <summary>
        /// Lists all the well's curves and selects the given curve, or the curve of that name; when a
        /// name is given and the well has no such curve, the error provider marks the box. (Generic so
        /// that a plain null as the last argument still means no short list.)
        /// </summary>
        public static void PopulateCurveBox<TErrorProvider>(CurveComboBox comboBox, IWell well, ICurve selectedCurve, string selectedCurveName, TErrorProvider errorProvider)
            where TErrorProvider : ErrorProvider
        {
            PopulateCurveBox(comboBox, well, selectedCurve, selectedCurveName, null);
            bool missing = selectedCurve == null && !string.IsNullOrEmpty(selectedCurveName) && comboBox.SelectedItem == null;
            errorProvider.SetError(comboBox, missing ? "The well has no curve " + selectedCurveName : "");
        }
    }

    /// <summary>
    /// Lists the zone sets of a well, optionally only those of ZoneSetTypeFilter's kinds; the items
    /// are the zone sets, shown by name.
    /// </summary>
    public class ZoneSetComboBox : ComboBox
    {
        private IWell well;

        public ZoneSetComboBox()
        {
            DisplayMember = "DisplayName";
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWell Well
        {
            get { return well; }
            set
            {
                well = value;
                IZoneSet keep = SelectedZoneSet;
                Items.Clear();
                if (well != null)
                    foreach (IZoneSet zoneSet in well.ZoneSets)
                        if (!FilterZoneSetType || (zoneSet.ZoneSetType & ZoneSetTypeFilter) != 0)
                            Items.Add(zoneSet);
                SelectedZoneSet = keep;
            }
        }

        public bool FilterZoneSetType { get; set; }

        public ZoneSet ZoneSetTypeFilter { get; set; }

        public ZoneSetFilter ZoneTypeFilter { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IZoneSet SelectedZoneSet
        {
            get { return SelectedItem as IZoneSet; }
            set
            {
                if (value == null)
                    return;
                var match = Items.OfType<IZoneSet>().FirstOrDefault(z => z == value || z.DisplayName == value.DisplayName);
                if (match != null)
                    SelectedItem = match;
            }
        }

        public string SelectedZoneSetName
        {
            get { return SelectedZoneSet == null ? "" : SelectedZoneSet.DisplayName; }
        }
    }

    /// <summary>Lists the wells of a database; the items are the wells, shown by name.</summary>
    public class WellComboBox : ComboBox
    {
        public WellComboBox()
        {
            DisplayMember = "Name";
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDatabase Database
        {
            get { return database; }
            set
            {
                // Lists the database's wells straight away; Populate lists them again.
                database = value;
                Populate();
            }
        }

        private IDatabase database;

        /// <summary>What the list shows of each well: its name, or its name as the program shows it in lists (ExtendedPwi).</summary>
        public enum WellDisplayValue
        {
            Name,
            Identity
        }

        [DefaultValue(WellDisplayValue.Name)]
        public WellDisplayValue DisplayValue { get; set; }

        /// <summary>When set, Populate puts a blank item first, for no well.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AddBlankWell { get; set; }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            var well = e.ListItem as IWell;
            if (well != null)
                e.Value = DisplayValue == WellDisplayValue.Identity ? well.Identity.ExtendedPwi : well.Name;
            base.OnFormat(e);
        }

        public void Populate()
        {
            Items.Clear();
            if (AddBlankWell)
                Items.Add("");
            if (Database != null)
                foreach (IWell well in Database.Wells)
                    Items.Add(well);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWell SelectedWell
        {
            get { return SelectedItem as IWell; }
            set
            {
                var match = Items.OfType<IWell>().FirstOrDefault(w => w == value || (value != null && w.DatabaseNumber == value.DatabaseNumber));
                SelectedItem = match;
            }
        }
    }
}

namespace FENVITEC.IP.UI.WinForms.Components.ListViews
{
    /// <summary>
    /// Lists the zones of a zone set with a check box each; the checked zones are the selected
    /// ones, given as zones, zone numbers or zone names.
    /// </summary>
    public class ZoneListView : ListView
    {
        private IZoneSet zoneSet;

        public ZoneListView()
        {
            View = View.Details;
            CheckBoxes = true;
            Columns.Add("Zone", 120);
            Columns.Add("Top", 60);
            Columns.Add("Bottom", 60);
        }

        public bool AutoScaleColumnWidths { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IZoneSet ZoneSet
        {
            get { return zoneSet; }
            set
            {
                zoneSet = value;
                BeginUpdate();
                Items.Clear();
                if (zoneSet != null)
                    foreach (IZone zone in zoneSet.Zones)
                        Items.Add(new ListViewItem(new[] { zone.ZoneName, zone.TopDepth.ToString("0.##"), zone.BottomDepth.ToString("0.##") }) { Tag = zone });
                if (AutoScaleColumnWidths)
                    AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                EndUpdate();
            }
        }

        private IEnumerable<ListViewItem> ZoneItems
        {
            get { return Items.Cast<ListViewItem>(); }
        }

        [Browsable(false)]
        public IEnumerable<IZone> SelectedZones
        {
            get { return ZoneItems.Where(i => i.Checked).Select(i => (IZone)i.Tag).ToList(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> SelectedZoneNumbers
        {
            get { return SelectedZones.Select(z => z.ZoneIndex).ToList(); }
            set
            {
                foreach (var item in ZoneItems)
                    item.Checked = value != null && value.Contains(((IZone)item.Tag).ZoneIndex);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> SelectedZoneNames
        {
            get { return SelectedZones.Select(z => z.ZoneName).ToList(); }
            set
            {
                if (value == null)
                    return;
                foreach (var item in ZoneItems)
                    item.Checked = value.Contains(((IZone)item.Tag).ZoneName);
            }
        }
    }
}
