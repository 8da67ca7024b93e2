namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A time-depth chart.
    /// </summary>
    [DataContract]
    public class TimeDepthDto
    {
    }
}
