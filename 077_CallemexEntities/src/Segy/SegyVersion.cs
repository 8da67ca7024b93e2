namespace Callemex.Segy
{
    /// <summary>
    /// A version of a 2D line in a SEG-Y project, which a 2D seismic line refers to and
    /// IProject.Attach2DLine attaches. The class belongs to Callemex.Segy (part 083), which is not
    /// built yet; it stands here, with the member its callers use, until then.
    /// </summary>
    public class SegyVersion
    {
        /// <summary>
        /// The survey, line and version of the SEG-Y project that this version is, as the path
        /// locator of a 2D survey names it.
        /// </summary>
        public string SurveyLineVersionId { get; set; }
    }
}
