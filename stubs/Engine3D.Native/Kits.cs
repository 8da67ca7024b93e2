// Stand-in for the 3D engine's native scene kits, viewers and event subscribers. With no renderer,
// kits only keep their model node and their place in the tree, and a subscriber told of a change
// has nothing to redraw.
namespace FENVITEC.Engine3D
{
    public struct AnnularKitBase { }
    /// <summary>
    /// A kit of the scene, drawing one model node: the GCHandles of the node and of the helper
    /// that follows its events, and its place in the kit tree.
    /// </summary>
    public unsafe struct BaseModelNodeKit
    {
        public af modelNode;
        public ag updateHelper;
        public BaseModelNodeKit* parent;
        public BaseModelNodeKit* firstChild;
        public BaseModelNodeKit* nextSibling;
    }
    public struct CameraEngine { }
    public struct ConvertMFVec3fToSFVec2f { }
    /// <summary>
    /// The orientation indicator; type 0 draws axes, 1 a compass.
    /// </summary>
    public struct GnomonKit { public int type; }
    public struct GradientBg { }
    public struct HardwareItemKit { }
    public struct IImageViewerSettingsEventSubscriber { public void Redraw() { } }
    public struct IModelEventSubscriber { }
    public struct IPickViewerSettingsEventSubscriber { public void Redraw() { } }
    public struct IViewerSettingsEventSubscriber { public void Redraw() { } }
    public struct IWellDiagramViewerSettingsEventSubscriber { public void Redraw() { } }
    public struct ImageAdaptor { }
    public struct ImageEngine { }
    public struct ImageKit { }
    public struct ImageStripKit { }
    public struct IntervalMarkerKit { }
    public struct MeshCoordIndexCalculator { }
    public struct ModelKit { }
    /// <summary>
    /// The engine's viewer of one panel: its windows, SoWin viewers, gnomon, background and scale,
    /// the root kit of its scene, the GCHandle of its command handler, and the interval the host
    /// marks in the view.
    /// </summary>
    public unsafe struct ModelViewer
    {
        public HWND__* window;
        public HWND__* gnomonWindow;
        public SoWinViewer* viewer;
        public SoWinViewer* gnomonViewer;
        public GnomonKit* gnomon;
        public SoVRMLBackground* background;
        public SoScale* scale;
        public BaseModelNodeKit* root;
        public long commandHandler;
    }

    public struct MultiKitBase { }
    public struct MultiSetKitBase { }
    public struct PickBedKit { }
    public struct PickKitBase { }
    public struct PickParallelSurfaceTraceKit { }
    public struct PickSetKit { }
    public struct PickSurfaceKit { }
    public struct PickZoneKit { }
    public struct PipeKit { }
    public struct ScaleKit { }
    public struct ScaleSegmentKit { }
    public struct ToolKit { }
    public struct WellAnnotationKit { }
    public struct WellDiagramKitBase { }
    public struct WellDiagramSetKit { }
    public struct WellKit { }
    public struct WellboreKit { }
}
