/*
 * Declares the calls that add a viewer to a main panel and a gnomon panel, set it up from a field
 * model and settings, resize it, and destroy it.
 */
using System.Windows.Forms;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.Engine3D.Viewer.Adaptors
{
    interface IViewerAdaptor
    {
        void AddViewer(Panel mainPanel, Panel gnomonPanel);

        void DestroyViewer(Panel mainPanel);

        void SetUp(Panel mainPanel, IFieldModel model, ViewerSettings settings);

        void Resize(Panel mainPanel);
    }
}
