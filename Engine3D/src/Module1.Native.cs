using System;
using System.Runtime.InteropServices;
using FENVITEC.Engine3D;
using FENVITEC.FieldModel.Model;

/// <summary>
/// The native functions and globals that Module1 calls come from the stand-in for the engine's
/// native part (stubs/Engine3D.Native). The kit functions below call back into this assembly, so
/// they stand here.
/// </summary>
internal partial class Module1 : NativeModule
{
    /// <summary>
    /// Attaches a new kit for modelNode under parent: the kit keeps the node, and a helper that
    /// follows the node's events, so children the node gains later get kits of their own.
    /// </summary>
    internal static unsafe void ddd(BaseModelNodeKit* parent, BaseModelNodeKit* child, IModelNode modelNode)
    {
        if (child == null)
            return;

        var helper = new ModelNodeUpdateHelper((IModelEventSubscriber*)child);
        child->modelNode.handle = GCHandle.ToIntPtr(GCHandle.Alloc(modelNode)).ToInt64();
        child->updateHelper.handle = GCHandle.ToIntPtr(GCHandle.Alloc(helper)).ToInt64();
        addChildKit(parent, child);
        ModelNodeUpdateHelper.AddStandardEvents(helper, modelNode);
    }

    /// <summary>
    /// Releases a kit and all the kits under it: each stops following its node and is freed.
    /// </summary>
    internal static unsafe void ReleaseKit(BaseModelNodeKit* kit)
    {
        BaseModelNodeKit* child = kit->firstChild;
        while (child != null)
        {
            BaseModelNodeKit* next = child->nextSibling;
            ReleaseKit(child);
            child = next;
        }

        if (kit->updateHelper.handle != 0)
        {
            var helper = (ModelNodeUpdateHelper)GCHandle.FromIntPtr(new IntPtr(kit->updateHelper.handle)).Target;
            ModelNodeUpdateHelper.RemoveAllEvents(helper, GetModelNode(&kit->modelNode));
            helper.Dispose();
            FreeHandle(&kit->updateHelper);
            FreeHandle(&kit->modelNode);
        }
        delete(kit, 0);
    }
}

/// <summary>
/// Names this assembly's module to the module start-up code.
/// </summary>
internal static class ThisModule
{
}
