using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using System.Windows.Forms;
using System.Drawing.Text;

namespace FENVITEC.IP.Charting.ThreeDimensionalPlot
{
    /// <summary>
    /// Holds the field model and 3D viewer settings that a plot draws, plus a dirty flag that tells
    /// the drawing code to recalculate.
    /// </summary>
    public class ThreeDimensionalPlotData
    {
        bool dirty;
        private IFieldModel _model;
        private ViewerSettings _viewerSettings3D;

        public ThreeDimensionalPlotData()
        {
        }

        /// <summary>
        /// Gets/sets whether the data has changed since the last draw and should thus be recalculate.
        /// </summary>
        internal bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        public IFieldModel FieldModel
        {
            get { return _model; }
            set
            {
                // Assigning a new model does not set the dirty flag; callers that swap models call
                // Clear so the plot recalculates.
                _model = value;
            }
        }

        public ViewerSettings ViewerSettings3D { get => _viewerSettings3D; set => _viewerSettings3D = value; }

        /// <summary>
        /// Clears the data (marks it as dirty) 
        /// </summary>
        public void Clear()
        {
            // Only the flag is set; the model and viewer settings stay referenced, so a cleared
            // instance still holds its last data until replaced.
            dirty = true;
        }
    }
}
