using System;
using System.Windows.Forms;
using FENVITEC.Engine3D;
using FENVITEC.Engine3D.Viewer.Adaptors;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.Engine.Viewer
{
    /// <summary>
    /// Makes the adaptor that joins a viewer panel to a 3D engine.
    /// </summary>
    internal static class ViewerAdaptorFactory
    {
        internal enum Viewer
        {
            Coin3D
        }

        internal static IViewerAdaptor GetViewerAdaptor(Viewer viewer)
        {
            switch (viewer)
            {
                case Viewer.Coin3D:
                    return new Coin3D.Coin3DViewerAdaptor();
                default:
                    throw new ArgumentOutOfRangeException("viewer");
            }
        }
    }
}

namespace FENVITEC.Engine.Viewer.Coin3D
{
    /// <summary>
    /// Shows a panel's model through the Coin3D engine's wrapper, keyed by the panel's window
    /// handle, and keeps the engine's view the size of the panel.
    /// </summary>
    internal class Coin3DViewerAdaptor : IViewerAdaptor
    {
        private Panel _mainPanel;

        public void AddViewer(Panel mainPanel, Panel gnomonPanel)
        {
            Coin3dWrapper.Instance(true).AddModelViewer(mainPanel.Handle, gnomonPanel.Handle);
            _mainPanel = mainPanel;
            mainPanel.SizeChanged += MainPanel_SizeChanged;
        }

        public void DestroyViewer(Panel mainPanel)
        {
            mainPanel.SizeChanged -= MainPanel_SizeChanged;
            _mainPanel = null;
            Coin3dWrapper.CleanUp();
        }

        public void SetUp(Panel mainPanel, IFieldModel model, ViewerSettings settings)
        {
            Coin3dWrapper.Instance().SetUp(mainPanel.Handle, model, settings);
            Resize(mainPanel);
        }

        public void Resize(Panel mainPanel)
        {
            Coin3dWrapper.Instance().SetSize(mainPanel.Handle, mainPanel.Height, mainPanel.Width);
        }

        private void MainPanel_SizeChanged(object sender, EventArgs e)
        {
            if (_mainPanel != null)
                Resize(_mainPanel);
        }
    }
}
