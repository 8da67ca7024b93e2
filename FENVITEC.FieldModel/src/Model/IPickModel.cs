namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// Domain Pick model-node in the tree.
    /// Represents a dipping plane or multiple parallel traces and their properties.
    /// </summary>
    public interface IPickModel : IModelNode
    {
        /// <summary>
        /// Owning pick set, which in turn leads back to the wellbore.
        /// </summary>
        IPickSetModel PickSet { get; }

        string DataTypeName { get; }

        double Depth { get; }

        /// <summary>
        /// Dip angle of the plane, read together with DipAzimuth to orient it.
        /// </summary>
        double DipAngle { get; }

        /// <summary>
        /// Direction with respect to north (0° - 360°)
        /// </summary>
        double DipAzimuth { get; }

        /// <summary>
        /// Colours are packed integers rather than Color values.
        /// </summary>
        int FillColor { get; }

        int EdgeColor { get; }

        /// <summary>
        /// Opacity applied when the pick fill is drawn.
        /// </summary>
        float Transparency { get; }

        /// <summary>
        /// Gets the current doomed state of the instance.
        /// Used to facilitate deletion of links in appropriate iterations.
        /// A doomed pick has been deleted via the GUI but has not yet been
        /// actually removed from any collection, pending GUI refreshes so that
        /// it displays status correctly for that time.
        /// </summary>
        /// <returns>True if the pick has been deleted but not yet removed from collections, otherwise false.</returns>
        bool IsRemoved();
    }
}
