using System;

namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    /// <summary>A logging-while-drilling imaging tool: rotational, oriented to the high side of the hole.</summary>
    [Serializable]
    public class LWDTool : RotationalTool
    {
    }

    /// <summary>A multi-finger imaging caliper: rotational, sizing the hole from its calipers or radii.</summary>
    [Serializable]
    public class MITTool : RotationalTool
    {
    }

    /// <summary>A multi-finger caliper's source maps as one bin from index zero, as an Image360 tool's does.</summary>
    class MITSlipiRecipeGenerator : Image360SlipiRecipeGenerator
    {
    }
}
