using FENVITEC.FieldModel.Settings;

namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// A viewer is bound to one field model through SetUp and released with CleanUp, so navigation
    /// calls belong only between the two.
    /// </summary>
    public interface IModelViewer
    {
        void SetUp(IFieldModel model, ViewerSettings viewerSettings);

        /// <summary>
        /// Vertically centres the viewer around the specified depth.
        /// </summary>
        /// <param name="depth">The depth in metres.</param>
        void GotoDepth(double depth);

        /// <summary>
        /// Shows the depth interval from top to bottom; scrolling marks a move made while scrolling
        /// rather than a jump.
        /// </summary>
        void ShowInterval(double top, double bottom, bool scrolling = false);

        /// <summary>
        /// Orients the viewer up direction towards geographic north.
        /// </summary>
        void OrientUp();

        /// <summary>
        /// Orients the viewer with the original orientation.
        /// </summary>
        void OrientDefault();

        /// <summary>
        /// Saves the current viewer display settings as the default.
        /// </summary>
        void SaveHome();

        /// <summary>
        /// Ends the viewer's use of the model passed to SetUp.
        /// </summary>
        void CleanUp();
    }
}
