/*
 * Turns one WellInformation into a ListView row: the number as the item text, then name, version
 * and status subitems, plus an icon index chosen from the well's state. The row is built once,
 * when the item is constructed.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade;
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.DatabaseUpgrader.UI.WellInformation
{
  class WellInformationListViewItem : ListViewItem
  {
    /// <summary>
    /// These index into the owning ListView's image list, so that list must hold the valid, invalid
    /// and upgradable icons at positions 0, 1 and 2.
    /// </summary>
    private const int validIconIndex = 0;
    private const int invalidIconIndex = 1;
    private const int upgradableIconIndex = 2;

    public WellInformationListViewItem(WellInformation well)
    {
      this.Well = well;
      Update();
    }

    public WellInformation Well { get; private set; }

    private void Update()
    {
      // Clearing first means a repeated Update rebuilds the columns instead of appending a second
      // set.
      SubItems.Clear();

      this.Text = Well.Number.ToString();
      SubItems.Add(Well.Name);

      if (Well.Version.WithBuildAndRevision() != new Version(0, 0, 0, 0))
        SubItems.Add(Well.Version.WithBuildAndRevision().ToString());
      else
        SubItems.Add("Unknown");

      switch (Well.State)
      {
        case WellState.UpToDate:
          ImageIndex = validIconIndex;
          SubItems.Add("Up to date");
          break;

        case WellState.NoVersion:
          ImageIndex = invalidIconIndex;
          SubItems.Add("Not valid well file");
          break;

        case WellState.TimedOut:
          ImageIndex = invalidIconIndex;
          SubItems.Add("Timed out opening well file");
          break;

        case WellState.NoWriteAccess:
          ImageIndex = invalidIconIndex;
          SubItems.Add("Well security denies write permission");
          break;

        case WellState.DisallowedOldVersion:
        case WellState.DisallowedUnsafeVersion:
          ImageIndex = invalidIconIndex;
          SubItems.Add("Too old to upgrade with this tool");
          break;

        case WellState.NewerVersion:
          ImageIndex = invalidIconIndex;
          SubItems.Add("Newer version, cannot be upgraded");
          break;

        // Any state not listed above, including states added to WellState later, shows the
        // upgradable icon.
        default:
          ImageIndex = upgradableIconIndex;
          SubItems.Add("Will be upgraded");
          break;
      }
    }

    private static Versions versions = new Versions();
  }
}
