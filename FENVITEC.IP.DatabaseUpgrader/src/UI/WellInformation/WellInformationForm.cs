using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.UI.WellInformation
{
  /// <summary>
  /// Lists each well of a database with its version and whether the upgrade can change it. The
  /// database is opened for the listing and closed before the window shows.
  /// </summary>
  class WellInformationForm : Form
  {
    private readonly ListView wellList = new ListView { Name = "wellList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

    private WellInformationForm(string path)
    {
      Text = "Well Information - " + path;
      Font = new Font("Segoe UI", 9F);
      ClientSize = new Size(600, 400);
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;

      var images = new ImageList();
      // Valid, invalid and upgradable, in the order WellInformationListViewItem uses.
      images.Images.AddRange(new Image[] { Properties.Resources.Information, Properties.Resources.Error, Properties.Resources.Upgrading });
      wellList.SmallImageList = images;
      wellList.Columns.Add("Number", 70);
      wellList.Columns.Add("Name", 200);
      wellList.Columns.Add("Version", 90);
      wellList.Columns.Add("State", 220);
      Controls.Add(wellList);
    }

    public static void Show(PackageDatabase database)
    {
      using (var form = new WellInformationForm(database.Path))
      {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          using (var ipDatabase = new IPDatabase(database.Path))
          {
            foreach (IWell well in ipDatabase.Wells)
            {
              Version version;
              WellState state = WellUpgrader.GetWellState(database.Path, well, out version);
              form.wellList.Items.Add(new WellInformationListViewItem(new WellInformation(well.DatabaseNumber, well.Identity.WellName, version, state)));
            }
          }
        }
        finally
        {
          Cursor.Current = Cursors.Default;
        }

        form.ShowDialog();
      }
    }
  }
}
