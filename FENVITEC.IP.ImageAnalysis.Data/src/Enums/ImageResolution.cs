/*
 * Resolution levels: High is 0, and Undefined follows Low.
 */
namespace FENVITEC.IP.ImageAnalysis.Data.Enums
{
    public enum ImageResolution
    {
        High = 0,
        Medium,
        Low,
        Undefined
    }
}
