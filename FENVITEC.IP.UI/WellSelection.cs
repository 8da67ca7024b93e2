/*
 * Shows a modal checked list of every well of the connected database, ticking those already in the
 * caller's list. On OK, the caller's list is replaced by the ticked wells whose data loads. With
 * no database factory, no connected database, or a cancel, it returns and leaves the list as it
 * was.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.WellSelection;

namespace FENVITEC.IP.Services.WellSelection
{
    /// <summary>
    /// The dialog that lets the user tick wells of the open database; the wells chosen are loaded
    /// when the user accepts.
    /// </summary>
    public class WellSelectionService : IWellSelectionService
    {
        public void SelectWells(List<IWell> wells, int options)
        {
            // GetService can give null, which is handled the same as having no database.
            var factory = FENVITEC.IP.Services.Services.Instance.GetService<IDatabaseFactory>();
            var database = factory == null ? null : factory.GetConnectedDatabase();
            if (database == null)
                return;
            // A fixed list in item order, so the CheckedIndices read after the dialog index the
            // same wells.
            var all = database.Wells.ToList();
            using (var form = new Form { Text = "Select Wells", Size = new Size(360, 420), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (var well in all)
                    list.Items.Add(well.DisplayName, wells.Any(w => w.DatabaseNumber == well.DatabaseNumber));
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                // With right-to-left flow, Cancel sits at the far right and OK to its left.
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                // The list is cleared only after OK; a ticked well whose LoadDataFromDB returns
                // false is dropped, so three ticks with one failure leave two wells.
                wells.Clear();
                foreach (int index in list.CheckedIndices)
                {
                    if (all[index].LoadDataFromDB())
                        wells.Add(all[index]);
                }
            }
        }
    }
}
