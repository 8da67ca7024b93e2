using FENVITEC.FieldModel.Model;

namespace FENVITEC.Engine3D.Viewer
{
    /// <summary>
    /// The viewer panel under the name by which hosts load it from FENVITEC.Engine3D.dll, as a model viewer.
    /// </summary>
    public class Viewer3DControl : Viewer3DPanel, IModelViewer
    {
    }
}
