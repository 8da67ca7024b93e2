/*
 * Connects a native subscriber, held as a raw pointer, to change events on model nodes. The static
 * methods hook or unhook the helper's handlers on an IModelNode's Updated, Removed, ChildAdded and
 * ChildRemoved events. Each Add method removes the handler before adding it, so repeated calls
 * leave a single subscription. Dispose only drops the subscriber pointer and detaches nothing, so
 * RemoveAllEvents must be called for each node that was hooked.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.Engine3D
{
    internal partial class ModelNodeUpdateHelper : IDisposable
    {

        public unsafe ModelNodeUpdateHelper(IModelEventSubscriber* subscriber)
        {
            _subscriber = subscriber;
        }
        /// <summary>
        /// Set once by the constructor and cleared by ReleaseSubscriber; the helper never frees
        /// what it points to.
        /// </summary>
        private unsafe IModelEventSubscriber* _subscriber;

        public static void AddChildAddedEvent(ModelNodeUpdateHelper helper, IModelNode node)
        {
            // Removing first makes the call idempotent, because delegates with the same target and
            // method compare equal. Calling this twice on one node still gives one subscription,
            // so each event reaches the handler once. Removing a handler that is not attached is a
            // no-op.
            node.ChildAdded -= new EventHandler<ModelNodeChildAddedEventArgs>(helper.ModelNodeChildAdded);
            node.ChildAdded += new EventHandler<ModelNodeChildAddedEventArgs>(helper.ModelNodeChildAdded);
        }

        public static void AddNodeUpdatedEvent(ModelNodeUpdateHelper helper, IModelNode node)
        {
            node.Updated -= new EventHandler<ModelNodeUpdatedEventArgs>(helper.ModelNodeUpdated);
            node.Updated += new EventHandler<ModelNodeUpdatedEventArgs>(helper.ModelNodeUpdated);
        }

        public static void AddNodeRemovedEvent(ModelNodeUpdateHelper helper, IModelNode node)
        {
            node.Removed -= new EventHandler<ModelNodeRemovedEventArgs>(helper.ModelNodeRemoved);
            node.Removed += new EventHandler<ModelNodeRemovedEventArgs>(helper.ModelNodeRemoved);
        }

        /// <summary>
        /// Uses the same remove-then-add pattern on four events; RemoveAllEvents undoes exactly
        /// these four.
        /// </summary>
        public static void AddStandardEvents(ModelNodeUpdateHelper helper, IModelNode node)
        {
            node.Updated -= new EventHandler<ModelNodeUpdatedEventArgs>(helper.ModelNodeUpdated);
            node.Updated += new EventHandler<ModelNodeUpdatedEventArgs>(helper.ModelNodeUpdated);

            node.Removed -= new EventHandler<ModelNodeRemovedEventArgs>(helper.ModelNodeRemoved);
            node.Removed += new EventHandler<ModelNodeRemovedEventArgs>(helper.ModelNodeRemoved);

            node.ChildAdded -= new EventHandler<ModelNodeChildAddedEventArgs>(helper.ModelNodeChildAdded);
            node.ChildAdded += new EventHandler<ModelNodeChildAddedEventArgs>(helper.ModelNodeChildAdded);

            node.ChildRemoved -= new EventHandler<ModelNodeChildRemovedEventArgs>(helper.ModelNodeChildRemoved);
            node.ChildRemoved += new EventHandler<ModelNodeChildRemovedEventArgs>(helper.ModelNodeChildRemoved);
        }

        public static void RemoveAllEvents(ModelNodeUpdateHelper helper, IModelNode node)
        {
            node.Updated -= new EventHandler<ModelNodeUpdatedEventArgs>(helper.ModelNodeUpdated);
            node.Removed -= new EventHandler<ModelNodeRemovedEventArgs>(helper.ModelNodeRemoved);
            node.ChildAdded -= new EventHandler<ModelNodeChildAddedEventArgs>(helper.ModelNodeChildAdded);
            node.ChildRemoved -= new EventHandler<ModelNodeChildRemovedEventArgs>(helper.ModelNodeChildRemoved);
        }

        private unsafe void ReleaseSubscriber()
        {
            _subscriber = null;
        }

        /// <summary>
        /// Only the disposing path clears the pointer; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseSubscriber();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this instance reachable until Dispose(true) and SuppressFinalize have
            // finished.
            GC.KeepAlive(this);
        }
    }
}
