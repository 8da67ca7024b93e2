/*
 * Holds one well's number, name, version and upgrade state for display. All four are set once in
 * the constructor and cannot change later, because every setter is private.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade;
using System;

namespace FENVITEC.IP.DatabaseUpgrader.UI.WellInformation
{
  class WellInformation
  {
    public WellInformation(int number, string name, Version version, WellState state)
    {
      this.Number = number;
      this.Name = name;
      this.Version = version;
      this.State = state;
    }

    public int Number { get; private set; }

    public string Name { get; private set; }

    public Version Version { get; private set; }

    public WellState State { get; private set; }
  }
}
