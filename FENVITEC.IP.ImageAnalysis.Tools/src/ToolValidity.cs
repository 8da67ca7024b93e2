namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// How far a tool can be used, from worst to best: not at all, to display its images, with
    /// warnings, and fully (display and pick). The other names are those the parts use for the
    /// same levels.
    /// </summary>
    public enum ToolValidity
    {
        None = 0,
        Invalid = None,
        INVALID = None,
        NotValid = None,
        CRITICAL = None,
        Pick = 1,
        RenderTool = Pick,
        OperationalWithWarning = 2,
        Warning = OperationalWithWarning,
        PickOnTool = OperationalWithWarning,
        Valid = 3,
        VALID = Valid,
        Pass = Valid,
        Passed = Valid,
        Full = Valid,
        /// <summary>Names the 3-D borehole view (056) uses: no tool, images only, and picking.</summary>
        NoToolSelected = None,
        CanBeRenderedButNoPicksWithSamples = Pick,
        CanBePicked = OperationalWithWarning
    }

    /// <summary>A value of a tool that may be left out: when used, the value selected.</summary>
    public class OptionsDefinition
    {
        public bool Used { get; set; }

        public ScalarDefinition SelectedValue { get; set; }
    }
}
