namespace Callemex.Entities
{
    /// <summary>
    /// A condition on a number attribute within a saved micro-seismic query template.
    /// </summary>
    public class DoubleQueryTemplateData
    {
    }
}
