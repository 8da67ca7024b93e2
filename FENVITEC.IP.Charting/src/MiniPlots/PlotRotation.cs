/*
 * Lists the mini plot rotations; each Description attribute holds the display text, so Rotate270
 * shows as "-90" and Rotate90 as "+90".
 */
namespace FENVITEC.IP.Charting.MiniPlots
{
    using System.ComponentModel;

    public enum PlotRotation
    {
        [DescriptionAttribute("None")]
        None,

        [DescriptionAttribute("-90")]
        Rotate270,

        [DescriptionAttribute("+90")]
        Rotate90        
    }
}
