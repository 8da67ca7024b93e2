namespace FENVITEC.IP.ImageAnalysis.Interfaces
{
    /// <summary>An image analysis tool; its members come with the image analysis parts.</summary>
    public interface ITool
    {
    }
}
