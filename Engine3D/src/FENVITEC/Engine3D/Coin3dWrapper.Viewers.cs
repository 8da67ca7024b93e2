namespace FENVITEC.Engine3D
{
    using System;
    using System.Runtime.InteropServices;
    using FENVITEC.FieldModel.Model;
    using FENVITEC.FieldModel.Settings;

    /// <summary>
    /// The viewers of the wrapper: one per main panel, found by its window handle, each with its
    /// SoWin viewers, gnomon, background, scale, scene and command handler.
    /// </summary>
    public unsafe partial class Coin3dWrapper
    {
        private Coin3dWrapper(bool initSoWin)
        {
            if (initSoWin)
                Module1.soWinInit();
            _viewerMap = Module1.vector_new();
        }

        /// <summary>
        /// The viewer of the control, made on first use with its gnomon in gnomonPanel.
        /// </summary>
        private ModelViewer* GetViewer(IntPtr control, IntPtr gnomonPanel)
        {
            for (ulong i = 0; i < _viewerMap->count; i++)
            {
                var existing = (ModelViewer*)_viewerMap->items[i];
                if (existing->window == (HWND__*)control)
                    return existing;
            }

            var viewer = (ModelViewer*)Module1.@new((ulong)sizeof(ModelViewer));
            viewer->window = (HWND__*)control;
            viewer->gnomonWindow = (HWND__*)gnomonPanel;
            viewer->viewer = (SoWinViewer*)Module1.@new((ulong)sizeof(SoWinViewer));
            viewer->viewer->viewing = 1;
            viewer->viewer->camera.height = 1;
            viewer->viewer->camera.orientation.z = 1;
            viewer->viewer->home = viewer->viewer->camera;
            viewer->gnomonViewer = (SoWinViewer*)Module1.@new((ulong)sizeof(SoWinViewer));
            viewer->gnomon = (GnomonKit*)Module1.CreateGnomonKit();
            viewer->background = (SoVRMLBackground*)Module1.@new((ulong)sizeof(SoVRMLBackground));
            viewer->scale = (SoScale*)Module1.@new((ulong)sizeof(SoScale));
            Module1.etm(&viewer->scale->scaleFactor, 1, 1, 1);

            var handler = new CommandHandler((HWND__*)control, (HWND__*)gnomonPanel);
            viewer->commandHandler = GCHandle.ToIntPtr(GCHandle.Alloc(handler)).ToInt64();

            Module1.vector_push_back(_viewerMap, viewer);
            return viewer;
        }

        private static CommandHandler GetCommandHandler(ModelViewer* viewer)
        {
            return (CommandHandler)GCHandle.FromIntPtr(new IntPtr(viewer->commandHandler)).Target;
        }

        /// <summary>
        /// Shows model in the viewer: any earlier scene is released, the viewer's commands are
        /// joined to the engine, and a scene is built for the model; the model is initialised and
        /// updated as its kits are made.
        /// </summary>
        private void OpenInitializeWrapper(ModelViewer* viewer, IFieldModel model, ViewerSettings settings)
        {
            if (viewer->root != null)
                d_kit(viewer);

            viewer->root = (BaseModelNodeKit*)Module1.CreateBaseModelNodeKit();
            CommandHandler handler = GetCommandHandler(viewer);
            handler.SetUp(viewer, model, settings);
            Module1.AddModelNode(viewer->root, model, model.ModelSettings);
            handler.ShowAll();
        }

        private void setSize(ModelViewer* viewer, int height, int width)
        {
            viewer->viewer->height = height;
            viewer->viewer->width = width;
        }

        /// <summary>
        /// Releases the scene of the viewer: its commands leave the engine and its kits stop
        /// following the model.
        /// </summary>
        private void d_kit(ModelViewer* viewer)
        {
            if (viewer->root == null)
                return;

            GetCommandHandler(viewer).CleanUpSettings();
            GetCommandHandler(viewer).CleanUp();
            Module1.ReleaseKit(viewer->root);
            viewer->root = null;
        }

        private void DeleteWrapper(void* pointer)
        {
            var viewer = (ModelViewer*)pointer;
            var handle = GCHandle.FromIntPtr(new IntPtr(viewer->commandHandler));
            ((CommandHandler)handle.Target).Dispose();
            handle.Free();
            Module1.delete(viewer->viewer, 0);
            Module1.delete(viewer->gnomonViewer, 0);
            Module1.delete(viewer->gnomon, 0);
            Module1.delete(viewer->background, 0);
            Module1.delete(viewer->scale, 0);
            Module1.delete(viewer, 0);
        }

        private void FreeViewerMap()
        {
            if (_viewerMap == null)
                return;
            for (ulong i = 0; i < _viewerMap->count; i++)
                deleteViewer((ModelViewer*)_viewerMap->items[i]);
            Module1.vector_free(_viewerMap);
            _viewerMap = null;
        }
    }
}
