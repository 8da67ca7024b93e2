using FENVITEC.IP.API;

namespace FENVITEC.IP.InternalServices.Licensing
{
    /// <summary>The licence of the Kingdom connection; checked out through LicenseServices.CheckOut.</summary>
    public class TKingdom_License : ILicense
    {
    }

    /// <summary>The free licence of the Kingdom connection.</summary>
    public class TKingdom_Free_License : ILicense
    {
    }
}
