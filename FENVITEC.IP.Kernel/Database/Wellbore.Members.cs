using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Curves
{
    /// <summary>
    /// The well members that the older modules read on a Wellbore: the kernel's wells are both a
    /// Wellbore and an IWell, so each is the IWell member of the same well.
    /// </summary>
    public static class WellboreMembers
    {
        extension(Wellbore wellbore)
        {
            public int DatabaseNumber => ((IWell)wellbore).DatabaseNumber;

            public int IndexNumber => ((IWell)wellbore).IndexNumber;

            public WellStatus WellStatus => ((IWell)wellbore).WellStatus;

            /// <summary>True when the well of the database is open in this session.</summary>
            public bool Dbase => ((IWell)wellbore).IsLoaded;

            /// <summary>Setting it loads the well from the database, or closes it.</summary>
            public bool IsLoaded
            {
                get => ((IWell)wellbore).IsLoaded;
                set
                {
                    var well = (IWell)wellbore;
                    if (value && !well.IsLoaded)
                        well.LoadDataFromDB();
                    else if (!value && well.IsLoaded)
                        well.Close();
                }
            }
        }

        extension(IWell well)
        {
            /// <summary>True when the well of the database is open in this session.</summary>
            public bool Dbase => well.IsLoaded;
        }
    }
}
