/*
 * Picks the renderer class for a tool by testing its runtime type, through one shared instance.
 * Both public overloads go to the same check, the first matching type wins, and a tool of no
 * listed type, or null, gives null.
 */
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class ToolRendererFactory
    {

        #region Public members 
        public static readonly ToolRendererFactory Instance = new ToolRendererFactory();

        private ToolRendererFactory()
        {
        }

        public ToolRenderer CreateToolRenderer(ITool tool)
        {
            return CreateRendererForTool(tool);
        }

        public ToolRenderer CreateToolRenderer(Tool tool)
        {
            return CreateRendererForTool(tool);
        }

        private ToolRenderer CreateRendererForTool(ITool tool)
        {
            // Scan360Tool is tested before the other types, so a tool matching it and a later type
            // gets the scan renderer.
            if ((tool as Scan360Tool) != null)
            {
                return new Scan360ToolRenderer(tool as Scan360Tool);
            }
            if ((tool as Image360Tool) != null)
            {
                return new Image360ToolRenderer(tool as Image360Tool);
            }
            else if ((tool as MITTool) != null)
            {
                return new MITToolRenderer(tool as MITTool);
            }
            else if ((tool as RotationalTool) != null)
            {
                // The tool is passed as ITool, so the RotationalToolRenderer constructor that
                // casts is the one called.
                return new RotationalToolRenderer(tool);
            }
            else if ((tool as DipmeterTool) != null)
            {
                return new DipmeterToolRenderer(tool as DipmeterTool);
            }
            else if ((tool as PadBasedTool) != null)
            {
                return new PadBasedToolRenderer(tool);
            }
            return null;

        }
        #endregion Public members 


    }
}
