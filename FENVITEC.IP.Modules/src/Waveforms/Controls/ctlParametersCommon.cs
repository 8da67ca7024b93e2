/*
 * Shows a session's acoustic zones in a grid, its semblance method in a combo box and an optional
 * special depth range in two text boxes. Assigning Session fills the controls through populate,
 * and Retrieve writes the chosen method back. The parent ctlSession, captured on Load, is told
 * about each selection change: first to save the rows being left, then to show the rows now
 * selected. Cell edits are pushed onto the session's zone objects after the grid finishes editing,
 * and the Locked column is mirrored into the session's zonal parameters by the hidden zone ID.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using FENVITEC.IP.UI.DialogForms;
using FENVITEC.IP.UI.WinForms.Components.DataGrid.Columns;

namespace FENVITEC.IP.Modules.Waveforms.Controls
{
    public partial class ctlParametersCommon : UserControl
    {
        private Session _session;

        public Session Session
        {
            get
            {
                return _session;
            }

            set
            {
                // Every assignment refills the controls; a null session leaves them as they were.
                _session = value;
                populate();
            }
        }

        public string ProcessBoxTitle
        {
            get
            {
                return groupBox6.Text;
            }

            set
            {
                // A null or empty title is ignored, so the previous caption stays.
                if (!string.IsNullOrEmpty(value))
                {
                    groupBox6.Text = value;
                }
            }
        }

        private ctlSession _container;

        public ctlParametersCommon()
        {
            InitializeComponent();
        }

        public void Retrieve()
        {
            if (_session != null)
            {
                // Stores the item text, such as "Nth Root (4)", which populate later finds again
                // with IndexOf.
                _session.SemblanceMethod = cbMathType.Text;
            }
        }

        private void ctlParametersCommon_Load(object sender, EventArgs e)
        {
            // The selection handler calls this reference, so the control must sit directly inside
            // a ctlSession.
            _container = Parent as ctlSession;
        }

        private void addRowToGrid(string zoneName, string zoneID, double topDepth, double bottomDepth, Color zoneColour)
        {
            bool locked = false;
            ZoneParameter p = null;
            // A zone with no entry in ZonalModeParameters is shown as unlocked.
            _session.ZonalModeParameters.TryGetValue(zoneID, out p);

            if (p != null)
            {
                locked = p.ZoneLocked;
            }

            // Column order is name, top, bottom, colour, locked, hidden ID. Colour text is empty
            // because the swatch is only the cell background. Depths keep up to four decimals,
            // e.g. 1234.56789 becomes "1234.5679" and 100 becomes "100".
            string[] vals = { zoneName, topDepth.ToString("0.####"), bottomDepth.ToString("0.####"), "", locked.ToString(), zoneID };
            zoneDataGrid.Rows.Add(vals);
            // The row was just added, so Count is its 1-based position; the third row is labelled
            // "3".
            zoneDataGrid.Rows[zoneDataGrid.Rows.Count - 1].HeaderCell.Value = string.Format("{0}", zoneDataGrid.Rows.Count);
            zoneDataGrid.Rows[zoneDataGrid.Rows.Count - 1].Cells[3].Style.BackColor = zoneColour;
            // The selection colour is set too, so the swatch stays visible when the row is
            // selected.
            zoneDataGrid.Rows[zoneDataGrid.Rows.Count - 1].Cells[3].Style.SelectionBackColor = zoneColour;
        }

        private DataGridViewSelectedRowCollection _currentZonesSelected;

        private void zoneDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The rows being left are handed over first, so their parameters are saved before the
            // new rows' parameters are displayed. Nothing is saved on the first selection.
            if (_currentZonesSelected != null)
            {
                _container.UpdateZoneParameters(_currentZonesSelected);
            }

            _currentZonesSelected = zoneDataGrid.SelectedRows;

            if (_currentZonesSelected != null)
            {
                _container.DisplayZoneParameters(_currentZonesSelected);
            }
        }

        private void zoneDataGrid_CellClick(object sender, DataGridViewCellEventArgs args)
        {
            // Column 4 is Locked; a row index of -1 is the header row.
            if (args.ColumnIndex == 4 && args.RowIndex > -1)
            {
                // The cell holds the strings "True" or "False" written by addRowToGrid, so it is
                // compared as a string.
                if (zoneDataGrid.Rows[args.RowIndex].Cells[args.ColumnIndex].Value.Equals("True"))
                {
                    zoneDataGrid.Rows[args.RowIndex].Cells[args.ColumnIndex].Value = "False";
                }
                else
                {
                    zoneDataGrid.Rows[args.RowIndex].Cells[args.ColumnIndex].Value = "True";
                }

                // The match uses the hidden ID in column 5. A zone with no parameter entry only
                // changes on screen.
                foreach (var zp in _session.ZonalModeParameters)
                {
                    if (zoneDataGrid.Rows[args.RowIndex].Cells[5].Value.ToString() == zp.Key)
                    {
                        zp.Value.ZoneLocked = zoneDataGrid.Rows[args.RowIndex].Cells[args.ColumnIndex].Value.Equals("True");
                    }
                }
            }
        }

        private void zoneDataGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs args)
        {
            // Top and Bottom hold formatted strings, which would sort as text ("100" before "20").
            // Parsing makes the order numeric. Other columns keep the default comparison.
            if (args.Column.Index == 1 || args.Column.Index == 2)
            {
                double x = double.Parse(args.CellValue1.ToString());
                double y = double.Parse(args.CellValue2.ToString());
                args.SortResult = x.CompareTo(y);
                args.Handled = true;
            }
        }

        private void zoneDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs args)
        {
            // The zone is found by the row's hidden ID. An edit on a row whose zone is no longer
            // in the set changes nothing.
            var zoneIdFromRow = zoneDataGrid.Rows[args.RowIndex].Cells[5].Value.ToString();
            var zone = _session.AcousticZoneSet.Zones.Where(z => z.ID == zoneIdFromRow).FirstOrDefault();

            if (zone == null)
            {
                return;
            }

            var currentRow = zoneDataGrid.Rows[args.RowIndex];
            var cell = currentRow.Cells[args.ColumnIndex];
            
            if (args.ColumnIndex == 0)
            {
                // Zone's name change
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    zone.ZoneName = cell.Value.ToString();
                    _session.UpdateZonalModeParametersZoneNames();
                });
            }
            else if (args.ColumnIndex == 1)
            {
                // Zone's top depth change
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    double newTop;

                    // Text that does not parse is replaced with the zone's current top. The pick
                    // names and bottom are passed through, so only the top moves.
                    if (!double.TryParse(Convert.ToString(cell.Value), out newTop))
                    {
                        cell.Value = zone.TopDepth.ToString("0.####");
                        return;
                    }

                    zone.SetTopAndBottomDepths(newTop, zone.TopDepthPickName, zone.BottomDepth, zone.BottomDepthPickName);
                });
            }
            else if (args.ColumnIndex == 2)
            {
                // Zone's bottom depth change
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    double newBottom;

                    // Same as the top edit: bad input reverts to the current bottom, and only the
                    // bottom depth changes.
                    if (!double.TryParse(Convert.ToString(cell.Value), out newBottom))
                    {
                        cell.Value = zone.BottomDepth.ToString("0.####");
                        return;
                    }

                    zone.SetTopAndBottomDepths(zone.TopDepth, zone.TopDepthPickName, newBottom, zone.BottomDepthPickName);
                });
            }
        }

        private void btnPasteTopDepthSpecial_Click(object sender, EventArgs e)
        {
            double dummy;

            // The clipboard text is pasted only when it parses as a number, and it is copied
            // unchanged. Otherwise the box keeps its text.
            if (double.TryParse(Clipboard.GetText(), out dummy))
            {
                tbTopDepthSpecial.Text = Clipboard.GetText();
            }
        }

        private void btnPasteBotDepthSpecial_Click(object sender, EventArgs e)
        {
            double dummy;

            if (double.TryParse(Clipboard.GetText(), out dummy))
            {
                tbBotDepthSpecial.Text = Clipboard.GetText();
            }
        }
        
        public void RefreshZoneTable()
        {
            populateTableFromZoneSet();
        }
        
        private void setNudValue(NumericUpDown control, double value)
        {
            // Clamps to the control's range. With Minimum 0 and Maximum 100, a value of 150 sets
            // 100 and -5 sets 0.
            if (value < (double)control.Minimum)
            {
                control.Value = control.Minimum;
                return;
            }

            if (value > (double)control.Maximum)
            {
                control.Value = control.Maximum;
                return;
            }

            control.Value = (decimal)value;
        }

        private void setNudValue(NumericUpDown control, int value)
        {
            setNudValue(control, (double)value);
        }

        private IWell _well;
        
        private void checkWell()
        {
            // The active well of the connected database is fetched once and then reused.
            if (_well == null)
            {
                FenleVexAPI _API = new FenleVexAPI();
                IDatabase _dbase = _API.GetService<IDatabaseFactory>().GetConnectedDatabase();
                _well = _dbase.ActiveWell;
            }
        }
        private void populateTableFromZoneSet()
        {
            zoneDataGrid.Rows.Clear();
            // Headers show the depth units of the session well's default curve set, and the rows
            // are rebuilt from scratch.
            zoneDataGrid.Columns[1].HeaderText = "Top (" + _session.Well.DefaultCurveSet.DepthCurve.Units + ")";
            zoneDataGrid.Columns[2].HeaderText = "Bottom (" + _session.Well.DefaultCurveSet.DepthCurve.Units + ")";

            foreach (var zone in _session.AcousticZoneSet.Zones)
            {
                addRowToGrid(zone.DisplayName, zone.ID, zone.TopDepth, zone.BottomDepth, zone.Color);
            }
        }

        private void populate()
        {
            if (_session != null)
            {
                checkWell();

                if (!string.IsNullOrEmpty(_session.SemblanceMethod))
                {
                    // IndexOf returns -1 for a method not in the list, which leaves the combo with
                    // no selection.
                    cbMathType.SelectedIndex = cbMathType.Items.IndexOf(_session.SemblanceMethod);
                }

                if (_session.AcousticZoneSet != null)
                {
                    populateTableFromZoneSet();
                }
            }
        }

        public DataGridViewSelectedRowCollection CurrentlySelectedZones()
        {
            // Returns the grid's own selection collection, not a snapshot.
            return zoneDataGrid.SelectedRows;
        }

        public void DeSelectAllZones()
        {
            zoneDataGrid.ClearSelection();
        }

        private void updateZoneFromTabs(DataGridViewRow zoneRow)
        {
            ZoneParameter zp = null;

            if (zp != null)
            {
                zp.UpdateZoneParameters(_session.ModeParameters);
            }
        }

        public double SpecialTopDepth
        {
            get
            {
                double v;

                // A blank or unparseable box falls back to the top of the well's default depth
                // curve, so an empty box means the full depth range.
                if (double.TryParse(tbTopDepthSpecial.Text, out v))
                {
                    return v;
                }

                return _session.Well.DefaultCurveSet.DepthCurve.TopDepth;
            }
        }

        public double SpecialBottomDepth
        {
            get
            {
                double v;

                if (double.TryParse(tbBotDepthSpecial.Text, out v))
                {
                    return v;
                }

                // Falls back to the bottom of the same depth curve when the box is blank or does
                // not parse.
                return _session.Well.DefaultCurveSet.DepthCurve.BottomDepth;
            }
        }
    }
}
