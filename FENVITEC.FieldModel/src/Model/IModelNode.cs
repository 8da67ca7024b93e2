using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Settings;
using System;

namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// This interface defines (i) the public model data of the instance and (ii)
    /// the generic state transition methods for models in the tree.
    /// For clarity, note that this interface does not define the viewer-interface methods.
    /// </summary>
    public interface IModelNode
    {
        /// <summary>
        /// Sometimes model nodes wish to respond to changes in viewer state (including display)
        /// without changing themselves.  For example by outputting information to a window.
        /// This presents a problem since models do not normally know the state of the viewer and thus cannot do this.
        /// So here we give them access to the model snapshot state if they need.
        /// </summary>
        ModelSettings ModelSettings { get; set; }

        /// <summary>
        /// Call after instantiation has happened but before Update is called.
        /// Allows much more succinct code in instantiating functions.
        /// </summary>
        /// <param name="modelSettings">Model settings snapshot state if required by model node to enhance functionality.</param>
        void Initialise(ModelSettings modelSettings);

        /// <summary>
        /// Use to determine whether the model info is to be drawn when present.
        /// Potentially useful if it does not depend on it's ancestors.
        /// </summary>
        /// <param name="modelSettings">Model settings snapshot state.</param>
        /// <returns>True, yes draw me as normal
        ///          False, no skip me and all my children.</returns>
        bool IsVisible(ModelSettings modelSettings);

        /// <summary>
        /// Update to reflect a change in visible depths.
        /// This function should decide whether the instance is visible or not, and
        /// update itself and all its children accordingly.
        /// If it is, for example
        /// a) does not contain any model data at any of the current visible depths, or
        /// b) is of no datatype currently shown by the WDV on the screen
        /// it should decline to draw and hide itself, along with all of its descendants.
        /// These children descendants make up the sub model tree.
        /// Each node in the model tree therefore owns the visibility of all of
        /// its descendants and should call their Update to gain visibility information.
        /// </summary>
        /// <param name="modelSettings">Model settings snapshot state.
        /// Gets the viewer's depths to use them to determine visibility</param>
        void Update(ModelSettings modelSettings);

        /// <summary>
        /// Called when the node is potentially no longer needed.
        /// </summary>
        void CleanUp();

        /// <summary>
        /// Raised by a node about itself; listeners track tree changes through these events rather
        /// than polling.
        /// </summary>
        event EventHandler<ModelNodeUpdatedEventArgs> Updated;

        event EventHandler<ModelNodeRemovedEventArgs> Removed;

        /// <summary>
        /// Child events let a parent's observers follow additions and removals in the sub model
        /// tree without subscribing to every descendant.
        /// </summary>
        event EventHandler<ModelNodeChildAddedEventArgs> ChildAdded;

        event EventHandler<ModelNodeChildRemovedEventArgs> ChildRemoved;
    }
}
