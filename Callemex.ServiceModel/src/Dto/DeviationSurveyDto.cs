namespace Callemex.ServiceModel.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A deviation survey of a borehole.
    /// </summary>
    [DataContract]
    public class DeviationSurveyDto
    {
    }
}
