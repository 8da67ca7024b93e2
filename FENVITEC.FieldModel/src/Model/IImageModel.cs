namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// Represents borehole image data, from an interpretation or a logging job.
    /// </summary>
    public interface IImageModel : IDepthDataNode
    {
        /// <summary>
        /// Tool that produced this image; IToolModel.Image points back here.
        /// </summary>
        IToolModel Tool { get; }
    }
}
