// Service interfaces and kinds that the synthetic seismic panels (064) name.
namespace FENVITEC.IP.Services.Interfaces.Status
{
    /// <summary>The main window's status line: text shown in one of its panels.</summary>
    public interface IStatusInfo
    {
        void SetInfo(int panel, string info);
    }

    /// <summary>The panels of the status line.</summary>
    public static class StatusPanelIndex
    {
        /// <summary>The panel of passing information, such as a file saved.</summary>
        public const int InfoPanel = 2;
    }
}

namespace FENVITEC.IP.Services.DepthConversion
{
    /// <summary>What a true vertical depth is measured from.</summary>
    public enum TvdReference
    {
        KellyBushing,
        SubSea
    }
}
