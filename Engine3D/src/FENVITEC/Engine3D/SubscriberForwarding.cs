/*
 * Each helper relays changes to the native object held in its _subscriber pointer. The node helper
 * casts the pointer to BaseModelNodeKit, casts the sender to IModelNode, and hands both with the
 * event args to the matching Module1 function. The settings helpers ignore what changed and only
 * ask the subscriber to redraw. Each handler reads the pointer at call time, so clearing it stops
 * forwarding without unhooking the events.
 */
namespace FENVITEC.Engine3D
{
    using System.Drawing;
    using FENVITEC.FieldModel.Events;
    using FENVITEC.FieldModel.Model;
    using FENVITEC.FieldModel.Settings;

    // The handlers by which the update helpers pass model and settings changes on to the native
    // kit that subscribed; a helper whose subscriber was released passes nothing on.

    internal partial class ModelNodeUpdateHelper
    {
        /// <summary>
        /// A child the node gains gets a kit of its own under the subscribing kit; the sender is
        /// the child.
        /// </summary>
        private unsafe void ModelNodeChildAdded(object sender, ModelNodeChildAddedEventArgs e)
        {
            // The cast assumes the subscriber is a BaseModelNodeKit; e.ModelSettings is passed
            // through as it arrives.
            if (_subscriber != null)
                Module1.AddModelNode((BaseModelNodeKit*)_subscriber, (IModelNode)sender, e.ModelSettings);
        }

        /// <summary>
        /// The args go over whole, so Module1.NodeUpdated reads whatever detail of the update it
        /// needs.
        /// </summary>
        private unsafe void ModelNodeUpdated(object sender, ModelNodeUpdatedEventArgs e)
        {
            if (_subscriber != null)
                Module1.NodeUpdated((BaseModelNodeKit*)_subscriber, (IModelNode)sender, e);
        }

        /// <summary>
        /// Same cast and guard as the other node handlers; only the Module1 function called
        /// differs.
        /// </summary>
        private unsafe void ModelNodeRemoved(object sender, ModelNodeRemovedEventArgs e)
        {
            if (_subscriber != null)
                Module1.NodeRemoved((BaseModelNodeKit*)_subscriber, (IModelNode)sender, e);
        }

        /// <summary>
        /// The sender is passed as the node, and the event args carry the rest of the change.
        /// </summary>
        private unsafe void ModelNodeChildRemoved(object sender, ModelNodeChildRemovedEventArgs e)
        {
            if (_subscriber != null)
                Module1.ChildNodeRemoved((BaseModelNodeKit*)_subscriber, (IModelNode)sender, e);
        }
    }

    internal partial class ViewerSettingsUpdateHelper
    {
        /// <summary>
        /// Every viewer setting, whatever its value type, leads to the same full redraw; the new
        /// value in e is never read.
        /// </summary>
        private void ScaleFactorValueChanged(object sender, SettingsChangedEventArgs<double> e) { Redraw(); }
        private void LabelColourValueChanged(object sender, SettingsChangedEventArgs<Color> e) { Redraw(); }
        private void ShowRefLineValueChanged(object sender, SettingsChangedEventArgs<bool> e) { Redraw(); }
        private void RulerOriginValueChanged(object sender, SettingsChangedEventArgs<double> e) { Redraw(); }
        private void DisplayIntervalMarkersValueChanged(object sender, SettingsChangedEventArgs<bool> e) { Redraw(); }
        private void ExternalDisplayIntervalChanged(object sender, SettingsChangedEventArgs<ViewerSettings.DisplayInterval> e) { Redraw(); }

        /// <summary>
        /// Without this check, an event after the subscriber is cleared would call through a null
        /// pointer.
        /// </summary>
        private unsafe void Redraw()
        {
            if (_subscriber != null)
                _subscriber->Redraw();
        }
    }

    unsafe internal partial class ImageViewerSettingsUpdateHelper
    {
        /// <summary>
        /// As in the viewer helper, the value that changed is not looked at; any change means a
        /// redraw.
        /// </summary>
        private void ShowImageValueChanged(object sender, SettingsChangedEventArgs<bool> e) { Redraw(); }
        private void FillTransparencyValueChanged(object sender, SettingsChangedEventArgs<double> e) { Redraw(); }
        private void FillColourValueChanged(object sender, SettingsChangedEventArgs<Color> e) { Redraw(); }

        private void Redraw()
        {
            if (_subscriber != null)
                _subscriber->Redraw();
        }
    }

    unsafe internal partial class WellDiagramViewerSettingsUpdateHelper
    {
        /// <summary>
        /// Six events, from element visibility to slice options, each end in one redraw without
        /// reading e.
        /// </summary>
        private void ShowWellDiagramValueChanged(object sender, SettingsChangedEventArgs<bool> e) { Redraw(); }
        private void WellDiagramElementTypeVisibleValueChanged(object sender, SettingsChangedEventArgs<WellDiagramElementType> e) { Redraw(); }
        private void WellDiagramElementVisibleValueChanged(object sender, SettingsChangedEventArgs<WellDiagramElement> e) { Redraw(); }
        private void WellDiagramElementPlotSettingsChanged(object sender, SettingsChangedEventArgs<WellDiagramElement> e) { Redraw(); }
        private void FrontSliceOptionsChanged(object sender, SettingsChangedEventArgs<WellDiagramSliceSettings> e) { Redraw(); }
        private void SideSliceOptionsChanged(object sender, SettingsChangedEventArgs<WellDiagramSliceSettings> e) { Redraw(); }

        private void Redraw()
        {
            if (_subscriber != null)
                _subscriber->Redraw();
        }
    }

    internal partial class PickViewerSettingsUpdateHelper
    {
        /// <summary>
        /// Type, data type name and size changes all redraw the same way; which name or type
        /// changed is not used.
        /// </summary>
        private void ShowPicksValueChanged(object sender, SettingsChangedEventArgs<bool> e) { Redraw(); }
        private void PickTypeVisibleValueChanged(object sender, SettingsChangedEventArgs<PickModelType> e) { Redraw(); }
        private void PickDataTypeVisibleValueChanged(object sender, SettingsChangedEventArgs<string> e) { Redraw(); }
        private void PickSizeValueChanged(object sender, SettingsChangedEventArgs<double> e) { Redraw(); }

        private unsafe void Redraw()
        {
            if (_subscriber != null)
                _subscriber->Redraw();
        }
    }
}
