/*
 * Provides the small helpers behind a scene graph of node kits built for field-model objects.
 * These are factories that allocate a fixed byte count and run a construction routine on it,
 * cleanup of per-class static catalogs, bridges from stored GCHandle values back to managed
 * objects, and sized buffer allocators. AddModelNode is the main path: it checks visibility,
 * matches the node against a fixed list of interfaces, builds the matching child kit, passes
 * parent, child and node to ddd, and then runs Initialise and Update on the node. Each factory
 * uses one byte count both for @new and for the delete that runs if construction throws. Many
 * members ignore their instance argument and either do nothing or return a static field, so every
 * instance gets the same result.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.Engine3D;
using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;

internal partial class Module1 {
    /// <summary>
    /// Both placement-delete overloads ignore their arguments and release nothing, so the memory at
    /// place stays with whoever supplied it.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, c.__clr_placement_new_t tag) {
    }

    internal static unsafe void delete(void* pointer, void* place, d.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// This handler and the ones below it, down to SetColors, have empty bodies: a call returns
    /// without touching the kit, the node, the settings or the event data.
    /// </summary>
    internal static unsafe void NodeUpdated(BaseModelNodeKit* kit, IModelNode modelNode, ModelNodeUpdatedEventArgs args) {
    }

    internal static unsafe void NodeRemoved(BaseModelNodeKit* kit, IModelNode modelNode, ModelNodeRemovedEventArgs args) {
    }

    internal static unsafe void ChildNodeRemoved(BaseModelNodeKit* kit, IModelNode modelNode, ModelNodeChildRemovedEventArgs args) {
    }

    internal static unsafe void SettingsChanged_IsVisibleChanged(BaseModelNodeKit* kit, ViewerSettings viewerSettings, SettingsChangedEventArgs<bool> args) {
    }

    internal static unsafe void SettingsChanged_IsSelectableChanged(BaseModelNodeKit* kit, ViewerSettings viewerSettings, SettingsChangedEventArgs<bool> args) {
    }

    internal static unsafe void SettingsChanged_DisplayIntervalChanged(BaseModelNodeKit* kit, ViewerSettings viewerSettings, SettingsChangedEventArgs<ViewerSettings.DisplayInterval> args) {
    }

    internal static unsafe void InitialiseScene(BaseModelNodeKit* kit) {
    }

    internal static unsafe void InitialiseInternal(BaseModelNodeKit* kit) {
    }

    internal static unsafe void UpdateInternal(BaseModelNodeKit* kit) {
    }

    internal static unsafe void ResetInternal(BaseModelNodeKit* kit) {
    }

    internal static unsafe void SetColors(BaseModelNodeKit* kit, SoMFColor* colors) {
    }

    /// <summary>
    /// Ignores kit and returns the static mq unchanged, so every BaseModelNodeKit reports the same
    /// field data.
    /// </summary>
    internal static unsafe SoFieldData* GetFieldData(BaseModelNodeKit* kit) {
        return mq;
    }

    internal static unsafe void* CreateBaseModelNodeKit() {
        BaseModelNodeKit* memory = (BaseModelNodeKit*)@new(704ul);
        // Stays false if dcy throws, so the finally block can tell a failed construction from a
        // successful one.
        bool constructed = false;
        BaseModelNodeKit* kit;
        try {
            kit = memory != null ? dcy(memory) : null;
            constructed = true;
        } finally {
            // Only a throwing dcy reaches this, and it frees the block with the same 704-byte size
            // used to allocate it; the exception then keeps propagating.
            if (!constructed) {
                delete((void*)memory, 704ul);
            }
        }
        return (void*)kit;
    }

    /// <summary>
    /// Ignores kit and returns the static mp, the same catalog that CleanupBaseModelNodeKitClass
    /// tears down.
    /// </summary>
    internal static unsafe SoNodekitCatalog* GetNodekitCatalog(BaseModelNodeKit* kit) {
        return mp;
    }

    internal static unsafe void CleanupBaseModelNodeKitClass() {
        // The pointer is copied before erd runs, so the same address is freed even if erd changes
        // mp.
        SoNodekitCatalog* catalog = mp;
        if (mp != null) {
            erd(mp);
            // Frees the catalog as a 96-byte block; this size must stay in step with the other
            // Cleanup*Class methods, which free 96 bytes the same way.
            delete((void*)catalog, 96ul);
        }
        // Runs whether or not a catalog existed, so a second call finds mp null, skips erd and the
        // delete, and only resets the two fields.
        mp = null;
        mo = null;
    }

    internal static unsafe void AddModelNode(BaseModelNodeKit* kit, IModelNode modelNode, ModelSettings settings) {
        // Hidden nodes return at once: no kit is built and neither Initialise nor Update is
        // called.
        if (modelNode.IsVisible(settings)) {
            // Each `as` cast yields null unless the node implements that interface, and that
            // overload then returns false. The short-circuiting `||` stops at the first true
            // result, so list order decides the match: a node implementing both IWellModel and
            // IToolModel gets only a WellKit.
            bool added = AddModelNodeKit(kit, modelNode as IFieldModel)
                || AddModelNodeKit(kit, modelNode as IWellModel)
                || AddModelNodeKit(kit, modelNode as IWellboreModel)
                || AddModelNodeKit(kit, modelNode as IToolModel)
                || AddModelNodeKit(kit, modelNode as IPickSetModel)
                || AddModelNodeKit(kit, modelNode as IPickSurfaceModel)
                || AddModelNodeKit(kit, modelNode as IPickParallelSurfaceTraceModel)
                || AddModelNodeKit(kit, modelNode as IPickBedModel)
                || AddModelNodeKit(kit, modelNode as IPickZoneModel)
                || AddModelNodeKit(kit, modelNode as IImageModel)
                || AddModelNodeKit(kit, modelNode as IWellDiagramModel)
                || AddModelNodeKit(kit, modelNode as ICylindricalNode)
                || AddModelNodeKit(kit, modelNode as IHardwareItemModel);
            // A node matching none of the interfaces gets no kit, and it is left uninitialised.
            if (added) {
                // Initialise runs before Update, and both get the same settings object that passed
                // the visibility test.
                modelNode.Initialise(settings);
                modelNode.Update(settings);
            }
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IFieldModel modelNode) {
        if (modelNode != null) {
            // 720 bytes here, larger than the 704 used for the base kit; the delete in the finally
            // block must use the same figure.
            ModelKit* memory = (ModelKit*)@new(720ul);
            bool constructed = false;
            ModelKit* child;
            try {
                child = memory != null ? dxy(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 720ul);
                }
            }
            // Runs only when construction did not throw; the child pointer goes in as
            // BaseModelNodeKit* alongside the managed node.
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IWellModel modelNode) {
        if (modelNode != null) {
            WellKit* memory = (WellKit*)@new(704ul);
            bool constructed = false;
            WellKit* child;
            try {
                child = memory != null ? enh(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 704ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IWellboreModel modelNode) {
        if (modelNode != null) {
            WellboreKit* memory = (WellboreKit*)@new(704ul);
            bool constructed = false;
            WellboreKit* child;
            try {
                child = memory != null ? elh(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 704ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IToolModel modelNode) {
        if (modelNode != null) {
            ToolKit* memory = (ToolKit*)@new(704ul);
            bool constructed = false;
            ToolKit* child;
            try {
                child = memory != null ? eka(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 704ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IPickSetModel modelNode) {
        if (modelNode != null) {
            // PickSetKit takes 856 bytes, the same figure WellDiagramSetKit uses further down.
            PickSetKit* memory = (PickSetKit*)@new(856ul);
            bool constructed = false;
            PickSetKit* child;
            try {
                child = memory != null ? ecw(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 856ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IPickSurfaceModel modelNode) {
        if (modelNode != null) {
            PickSurfaceKit* memory = (PickSurfaceKit*)@new(728ul);
            bool constructed = false;
            PickSurfaceKit* child;
            try {
                child = memory != null ? eea(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 728ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IPickParallelSurfaceTraceModel modelNode) {
        if (modelNode != null) {
            PickParallelSurfaceTraceKit* memory = (PickParallelSurfaceTraceKit*)@new(728ul);
            bool constructed = false;
            PickParallelSurfaceTraceKit* child;
            try {
                child = memory != null ? eff(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 728ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IPickBedModel modelNode) {
        if (modelNode != null) {
            PickBedKit* memory = (PickBedKit*)@new(728ul);
            bool constructed = false;
            PickBedKit* child;
            try {
                child = memory != null ? ecb(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 728ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IPickZoneModel modelNode) {
        if (modelNode != null) {
            PickZoneKit* memory = (PickZoneKit*)@new(728ul);
            bool constructed = false;
            PickZoneKit* child;
            try {
                child = memory != null ? efv(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 728ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IImageModel modelNode) {
        if (modelNode != null) {
            ImageKit* memory = (ImageKit*)@new(752ul);
            bool constructed = false;
            ImageKit* child;
            try {
                child = memory != null ? dyr(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 752ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IWellDiagramModel modelNode) {
        if (modelNode != null) {
            WellDiagramSetKit* memory = (WellDiagramSetKit*)@new(856ul);
            bool constructed = false;
            WellDiagramSetKit* child;
            try {
                child = memory != null ? elw(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 856ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, ICylindricalNode modelNode) {
        if (modelNode != null) {
            // ICylindricalNode is served by a PipeKit of 744 bytes.
            PipeKit* memory = (PipeKit*)@new(744ul);
            bool constructed = false;
            PipeKit* child;
            try {
                child = memory != null ? egl(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 744ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddModelNodeKit(BaseModelNodeKit* parent, IHardwareItemModel modelNode) {
        if (modelNode != null) {
            // The 728-byte HardwareItemKit built through dms matches CreateHardwareItemKit, which
            // allocates and constructs it the same way.
            HardwareItemKit* memory = (HardwareItemKit*)@new(728ul);
            bool constructed = false;
            HardwareItemKit* child;
            try {
                child = memory != null ? dms(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 728ul);
                }
            }
            ddd(parent, (BaseModelNodeKit*)child, modelNode);
            return true;
        }
        return false;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe IModelNode GetModelNode(af* handle) {
        // Reads the first 8 bytes at handle as the IntPtr of a GCHandle. A slot zeroed by
        // FreeHandle makes FromIntPtr throw, and a target that is not an IModelNode makes the cast
        // throw InvalidCastException.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (IModelNode)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(af* handle) {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        // Releases the GCHandle so its target can be collected; the slot is then zeroed, so a
        // later lookup fails at FromIntPtr instead of reusing a freed handle.
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ViewerSettings GetViewerSettings(ae* handle) {
        // Same handle lookup as GetModelNode, with the target cast to ViewerSettings.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ViewerSettings)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ViewerSettings DereferenceViewerSettings(ae* handle) {
        // Same body as GetViewerSettings: both decode the same slot and return the same object.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ViewerSettings)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(ae* handle) {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ViewerSettingsUpdateHelper GetUpdateHelper(ah* handle) {
        // Decodes the handle slot and casts the target to ViewerSettingsUpdateHelper; this fails
        // if the slot has already been zeroed by the matching FreeHandle.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        return (ViewerSettingsUpdateHelper)gcHandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(ah* handle) {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(ag* handle) {
        // Releases the handle in the same way as the other FreeHandle overloads, though no getter
        // for this handle type is defined alongside it.
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)handle));
        gcHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// GetFieldData and GetOutputData ignore the engine and return statics, so the values are
    /// shared by every CameraEngine.
    /// </summary>
    internal static unsafe SoFieldData* GetFieldData(CameraEngine* engine) {
        return rb;
    }

    internal static unsafe SoEngineOutputData* GetOutputData(CameraEngine* engine) {
        return qy;
    }

    /// <summary>
    /// Same guarded construction as the kit factories, with a 296-byte block constructed by dfd.
    /// </summary>
    internal static unsafe void* CreateCameraEngine() {
        CameraEngine* memory = (CameraEngine*)@new(296ul);
        bool constructed = false;
        CameraEngine* engine;
        try {
            engine = memory != null ? dfd(memory) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory, 296ul);
            }
        }
        return (void*)engine;
    }

    internal static unsafe void Destroy(std.bt* vector) {
        dfm(vector);
    }

    /// <summary>
    /// Does nothing for the range: no per-element work runs before the storage is released.
    /// </summary>
    internal static unsafe void DestroyRange(SbVec3f* first, SbVec3f* last, std.bu* allocator) {
    }

    internal static unsafe SbVec3f* Allocate(std.bu* allocator, ulong count) {
        // The bound is the largest count whose 12-byte total still fits in a ulong
        // (18446744073709551615 / 12 rounds down to 1537228672809129301); larger counts go to det
        // first.
        if (count > 1537228672809129301ul) {
            det();
        }
        ulong size = count * 12ul;
        // Totals of 4096 bytes or more go to dfw and smaller ones to @new. A zero count yields
        // null without allocating, e.g. 300 elements (3600 bytes) use @new, while 342 elements
        // (4104 bytes) use dfw.
        void* block = size >= 4096ul ? dfw(size) : size != 0ul ? @new(size) : null;
        return (SbVec3f*)block;
    }

    internal static unsafe void Destroy(std.cp* allocator) {
        // std.cp and std.cr are both reinterpreted as std.cq and handed to dgp, so the two
        // overloads share one teardown.
        dgp((std.cq*)allocator);
    }

    internal static unsafe std.cl* Allocate(std.cn* allocator, ulong count) {
        // 48-byte elements: 18446744073709551615 / 48 rounds down to 384307168202282325, the
        // largest count whose byte total cannot overflow.
        if (count > 384307168202282325ul) {
            det();
        }
        ulong size = count * 48ul;
        void* block = size >= 4096ul ? dfw(size) : size != 0ul ? @new(size) : null;
        return (std.cl*)block;
    }

    internal static unsafe void Destroy(std.cr* allocator) {
        dgp((std.cq*)allocator);
    }

    internal static unsafe void Destroy(std.ai* allocator) {
    }

    internal static unsafe void Construct(std.aj._Bxty* buffer) {
    }

    internal static unsafe ulong MaxSize(std.ad* allocator) {
        // Returns 2^63 - 1 regardless of allocator, a cap that does not depend on element size.
        return 9223372036854775807ul;
    }

    internal static unsafe SoFieldData* GetFieldData(ConvertMFVec3fToSFVec2f* engine) {
        return ve;
    }

    internal static unsafe SoEngineOutputData* GetOutputData(ConvertMFVec3fToSFVec2f* engine) {
        return vd;
    }

    /// <summary>
    /// A 240-byte block is constructed by dhq, with the same rollback on a throw as the other
    /// factories.
    /// </summary>
    internal static unsafe void* CreateConvertMFVec3fToSFVec2f() {
        ConvertMFVec3fToSFVec2f* memory = (ConvertMFVec3fToSFVec2f*)@new(240ul);
        bool constructed = false;
        ConvertMFVec3fToSFVec2f* engine;
        try {
            engine = memory != null ? dhq(memory) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory, 240ul);
            }
        }
        return (void*)engine;
    }

    internal static unsafe void SettingsChanged_WellDiagram_ElementChanged(WellDiagramKitBase* kit, WellDiagramDisplaySettings settings, SettingsChangedEventArgs<WellDiagramElement> args) {
    }

    internal static unsafe void SettingsChanged_WellDiagram_SliceSettingsChanged(WellDiagramKitBase* kit, WellDiagramDisplaySettings settings, SettingsChangedEventArgs<WellDiagramSliceSettings> args) {
    }

    internal static unsafe void SettingsChanged_WellDiagram_SliceSettingsUpdated(WellDiagramKitBase* kit, WellDiagramDisplaySettings settings, SettingsChangedEventArgs<WellDiagramSliceSettings> args) {
    }

    /// <summary>
    /// All three ClearKit overloads cast their kit to MultiKitBase and call dzw, so the annular,
    /// well-diagram and hardware-item kits are cleared by one routine.
    /// </summary>
    internal static unsafe void ClearKit(AnnularKitBase* kit) {
        dzw((MultiKitBase*)kit);
    }

    internal static unsafe void ClearKit(WellDiagramKitBase* kit) {
        dzw((MultiKitBase*)kit);
    }

    internal static float cos(float value) {
        // Keeps the work in single precision by calling the C library's float cosf; the angle is
        // in radians.
        return cosf(value);
    }

    internal static float sin(float value) {
        return sinf(value);
    }

    internal static unsafe void SetSbColor(SbColor* sbColor, System.Drawing.Color color) {
        // Scales each 0–255 channel into 0–1 before passing it as a float, e.g. R = 128 gives 128
        // / 255 ≈ 0.502 and 255 gives 1.0. Alpha is dropped, and the SbColor is passed to etm as
        // an SbVec3f.
        etm((SbVec3f*)sbColor, (float)(color.R / 255d), (float)(color.G / 255d), (float)(color.B / 255d));
    }

    internal static unsafe void Destroy(std.ec* allocator) {
        djo(allocator);
    }

    internal static unsafe void Destroy(std.ee* allocator) {
        djp(allocator);
    }

    internal static unsafe void Destroy(std.ea* allocator) {
        djq(allocator);
    }

    internal static unsafe void Destroy(std.eb* allocator) {
        djs(allocator);
    }

    internal static unsafe void Destroy(std.ej* allocator) {
        dju(allocator);
    }

    internal static unsafe std.dz* InitIterator(std.dz* iterator, SbColor* pointer, std._Container_base0* container) {
        *(long*)iterator = (long)pointer;
        return iterator;
    }

    internal static unsafe void DestroyRange(SbVec2f* first, SbVec2f* last, std.ep* allocator) {
    }

    internal static unsafe void DestroyRange(int* first, int* last, std.eq* allocator) {
    }

    internal static unsafe void DestroyRange(SbColor* first, SbColor* last, std.em* allocator) {
    }

    internal static unsafe void DestroyRange(float* first, float* last, std.eo* allocator) {
    }

    internal static unsafe void Tidy(std.es* vector) {
        // Reads the first pointer-sized field of the vector and passes it to dju only when it is
        // non-null, so an empty vector costs nothing.
        void* first = *(void**)vector;
        if (first != null) {
            dju(first);
        }
    }

    internal static unsafe void Tidy(std.et* vector) {
    }

    internal static unsafe void Tidy(std.eu* vector) {
    }

    internal static unsafe void Tidy(std.ev* vector) {
        // Same shape as Tidy(std.es*), but the buffer goes to djo.
        void* first = *(void**)vector;
        if (first != null) {
            djo(first);
        }
    }

    internal static unsafe std.dt* Assign(std.dt* iterator, float* value) {
        // Passes the 64-bit value stored in the iterator, along with the value pointer, to dkk,
        // and returns the iterator unchanged.
        dkk(*(long*)iterator, value);
        return iterator;
    }

    internal static unsafe float* Allocate(std.eo* allocator, ulong count) {
        // For 4-byte floats the bound is 2^62 - 1, the largest count whose byte total fits in a
        // ulong.
        if (count > 4611686018427387903ul) {
            det();
        }
        ulong size = count * 4ul;
        void* block = size >= 4096ul ? dfw(size) : size != 0ul ? @new(size) : null;
        return (float*)block;
    }

    internal static unsafe SbVec2f* Allocate(std.ep* allocator, ulong count) {
        // For 8-byte SbVec2f the bound is 2^61 - 1, again keeping count * 8 within a ulong.
        if (count > 2305843009213693951ul) {
            det();
        }
        ulong size = count * 8ul;
        void* block = size >= 4096ul ? dfw(size) : size != 0ul ? @new(size) : null;
        return (SbVec2f*)block;
    }

    internal static unsafe int* Allocate(std.eq* allocator, ulong count) {
        // Same bound and size rules as the float allocator, because int is also 4 bytes.
        if (count > 4611686018427387903ul) {
            det();
        }
        ulong size = count * 4ul;
        void* block = size >= 4096ul ? dfw(size) : size != 0ul ? @new(size) : null;
        return (int*)block;
    }

    internal static unsafe SbColor* Allocate(std.em* allocator, ulong count) {
        // SbColor uses the same 12-byte bound as SbVec3f; e.g. 341 colours make 4092 bytes and go
        // to @new, while 342 make 4104 and go to dfw.
        if (count > 1537228672809129301ul) {
            det();
        }
        ulong size = count * 12ul;
        void* block = size >= 4096ul ? dfw(size) : size != 0ul ? @new(size) : null;
        return (SbColor*)block;
    }

    internal static unsafe SoFieldData* GetFieldData(HardwareItemKit* kit) {
        return afy;
    }

    internal static unsafe void* CreateHardwareItemKit() {
        // Allocates and constructs exactly as the IHardwareItemModel overload of AddModelNodeKit
        // does, but returns the kit without attaching it to a parent.
        HardwareItemKit* memory = (HardwareItemKit*)@new(728ul);
        bool constructed = false;
        HardwareItemKit* kit;
        try {
            kit = memory != null ? dms(memory) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory, 728ul);
            }
        }
        return (void*)kit;
    }

    internal static unsafe SoNodekitCatalog* GetNodekitCatalog(HardwareItemKit* kit) {
        return aga;
    }

    internal static unsafe void CleanupHardwareItemKitClass() {
        // Same teardown as CleanupBaseModelNodeKitClass, applied to the statics aga and afz.
        SoNodekitCatalog* catalog = aga;
        if (aga != null) {
            erd(aga);
            delete((void*)catalog, 96ul);
        }
        aga = null;
        afz = null;
    }

    internal static unsafe void ClearKit(HardwareItemKit* kit) {
        dzw((MultiKitBase*)kit);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetShapeVisibility(HardwareItemKit* kit, [MarshalAs(UnmanagedType.U1)] bool visible) {
        // Shows the shape only when the caller asks for it and both dig and dif report true; when
        // visible is false, the && skips both calls.
        bool show = visible && dig((AnnularKitBase*)kit) && dif((AnnularKitBase*)kit);
        // The kit is passed as a BaseModelNodeKit, and ddv's result is returned to the caller
        // unchanged.
        return ddv((BaseModelNodeKit*)kit, show);
    }

    internal static unsafe WellDiagramElementType GetWellDiagramElementType(HardwareItemKit* kit) {
        return WellDiagramElementType.HardwareItem;
    }

    internal static unsafe void SettingsChanged_WellDiagram_SliceSettingsChanged(HardwareItemKit* kit, WellDiagramDisplaySettings displaySettings, SettingsChangedEventArgs<WellDiagramSliceSettings> args) {
        // Any slice-settings change calls eaa with true, whatever the old and new values in args
        // are.
        eaa((MultiKitBase*)kit, true);
    }

    internal static unsafe void Construct(MeshCoordIndexCalculator* calculator) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetShapeVisibility(WellDiagramKitBase* kit, [MarshalAs(UnmanagedType.U1)] bool visible) {
        // Unlike the HardwareItemKit overload, visible goes straight to ddv without extra checks.
        return ddv((BaseModelNodeKit*)kit, visible);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CoordFromScreen(WellDiagramKitBase* kit, float x, float y) {
        // Ignores x and y and reports success for any screen position.
        return true;
    }

    internal static unsafe void ToggleObjectHighlighting(WellDiagramKitBase* kit) {
        dea((BaseModelNodeKit*)kit);
    }

    internal static unsafe void SettingsChanged_WellDiagram_ElementSelected(WellDiagramKitBase* kit, WellDiagramDisplaySettings settings, SettingsChangedEventArgs<WellDiagramElementType> args) {
    }

    internal static unsafe SoFieldData* GetFieldData(GnomonKit* kit) {
        return api;
    }

    internal static unsafe void* CreateGnomonKit() {
        // GnomonKit takes 680 bytes, constructed by dny.
        GnomonKit* memory = (GnomonKit*)@new(680ul);
        bool constructed = false;
        GnomonKit* kit;
        try {
            kit = memory != null ? dny(memory) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory, 680ul);
            }
        }
        return (void*)kit;
    }

    internal static unsafe SoNodekitCatalog* GetNodekitCatalog(GnomonKit* kit) {
        return aph;
    }

    internal static unsafe void CleanupGnomonKitClass() {
        // Same teardown pattern again, clearing aph and apj.
        SoNodekitCatalog* catalog = aph;
        if (aph != null) {
            erd(aph);
            delete((void*)catalog, 96ul);
        }
        aph = null;
        apj = null;
    }

    internal static unsafe void Destroy(std._Ref_count_base* counter) {
    }

    internal static unsafe void* GetDeleter(std._Ref_count_base* counter, type_info* typeInfo) {
        // Returns null for any requested type, so callers of this counter never receive a deleter.
        return null;
    }

    internal static unsafe void DisposeThread(SbThread* thread) {
        // Passes the 64-bit value held in the thread block to cc_thread_destruct, then frees the
        // 8-byte block itself, so the thread pointer must not be used afterwards.
        cc_thread_destruct(*(long*)thread);
        delete((void*)thread, 8ul);
    }

    internal static unsafe void Construct(ImageAdaptor* adaptor, CameraEngine* engine) {
        *(long*)adaptor = (long)engine;
    }
}
