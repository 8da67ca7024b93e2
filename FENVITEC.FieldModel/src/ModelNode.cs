namespace FENVITEC.FieldModel
{
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.ObjectModel;
	using System;
	using System.Collections.Generic;
	using FENVITEC.FieldModel.DataStructure;
	using FENVITEC.FieldModel.Events;
	using FENVITEC.FieldModel.Model;
	using FENVITEC.FieldModel.Settings;

	/// <summary>
	/// Model Base Class
	/// </summary>
	public abstract class ModelNode : IModelNode, IDisposable
    {
		/// <summary>
		/// The running total of Model Node objects.
		/// </summary>
		private static int _idCount = 0;
		/// <summary>
		/// One graph per field ID. Every node of that field shares it, and Graph creates it on
		/// first use. Nothing here removes a key: CleanUp empties the graph but leaves its entry in
		/// the table.
		/// </summary>
		private static Dictionary<int, Graph<ModelNode>> _graphTable = new Dictionary<int, Graph<ModelNode>>();

		private int _id;
		private ModelSettings _settings;
		private int _fieldID;
		private GraphNode<ModelNode> _vertex;
		private List<ModelNode> _parents = new List<ModelNode>();

		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Event raised when the Model Node is updated.
		/// </summary>
		private EventHandler<ModelNodeUpdatedEventArgs> updated;

		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Event raised when the Model Node is removed.
		/// </summary>
		private EventHandler<ModelNodeRemovedEventArgs> removed;

		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Event raised when a child is added to the Model Node.
		/// </summary>
		private EventHandler<ModelNodeChildAddedEventArgs> childAdded;

		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Event raised when a child is removed from the Model Node.
		/// </summary>
		private EventHandler<ModelNodeChildRemovedEventArgs> childRemoved;

		/// <summary>
		/// @#$ MODEL FIELD DISPOSE SYSTEM
		/// Dispose flag to ensure no recursion of dispose call.
		/// </summary>
		private bool _disposing;

		/// <summary>
		/// @#$ MODEL FIELD DISPOSE SYSTEM
		/// Clear data in model node.
		/// </summary>
		public abstract void ClearData();

		/// <summary>
		/// Gets the unique ID to identify the Model Node object.
		/// </summary>
		public int ID
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Gets or sets the model settings.
		/// </summary>
		public ModelSettings ModelSettings
		{
			get
			{
				return _settings;
			}

			set
			{
				_settings = value;
			}
		}

		/// <summary>
		/// Gets or sets the model field ID.
		/// </summary>
		public int FieldID
		{
			get
			{
				return _fieldID;
			}

			set
			{
				// Graph is looked up from this value on every access, so the vertex moves to
				// the graph of the new field ID.
				if (value != _fieldID)
				{
					this.Graph.Remove(this);
					_fieldID = value;
					this.Graph.AddNode(_vertex);
				}
			}
		}

		/// <summary>
		/// Gets the graph structure that is being used to build up the model.
		/// </summary>
		private Graph<ModelNode> Graph
		{
			get
			{
				// The field's graph is created on demand, so the first node of a new field ID
				// needs no setup.
				if (!_graphTable.ContainsKey(_fieldID))
				{
					Graph<ModelNode> new_graph = new Graph<ModelNode>();
					_graphTable[_fieldID] = new_graph;
				}

				return _graphTable[_fieldID];
			}
		}

		/// <summary>
		/// Gets the graph node correcponding to this model node.
		/// </summary>
		public GraphNode<ModelNode> Vertex
		{
			get
			{
				return _vertex;
			}
		}

		protected ModelNode()
		{
			// Both constructors draw from the same static counter, so IDs run 0, 1, 2 and so on in
			// creation order across all fields, not per field.
			_id = _idCount;
			++_idCount;

			// _fieldID still holds its default of 0 here, so this vertex is added to the graph for
			// field 0.
			_vertex = new GraphNode<ModelNode>(this);
			this.Graph.AddNode(_vertex);
		}

        /// <summary>
        /// Creates a model belonging to the field with id <paramref name="fieldID"/>.
        /// </summary>
        public ModelNode(int fieldID)
        {
            // The field ID must be set before Graph is read below, or the vertex would land in
            // field 0's graph.
            _fieldID = fieldID;

            _id = _idCount;
            ++_idCount;

            _vertex = new GraphNode<ModelNode>(this);
            this.Graph.AddNode(_vertex);
        }

        /// <summary>
		/// Initialises the model with default settings.
		/// </summary>
		public void Initialise()
		{
			// Routing through the virtual overload means subclass initialisation also runs with
			// the stored settings. Null settings are refused rather than passed on.
			if (_settings != null)
			{
				this.Initialise(this.ModelSettings);
			}
			else
			{
				throw new InvalidOperationException("Cannot initialise model when ModelSettings is not set.");
			}
		}

		/// <summary>
		/// Initialises the model.
		/// </summary>
		/// <param name="modelSettings">The Model Settings to use to initialise the Model.</param>
		public virtual void Initialise(ModelSettings modelSettings)
		{
			_settings = modelSettings;
		}

		/// <summary>
		/// Method to update the Model Node
		/// </summary>
		/// <param name="modelSettings">The Model Settings to use to generate the Model.</param>
		public virtual void Update(ModelSettings modelSettings)
		{
			// Settings are stored first because RemoveChild builds its event arguments from
			// this.ModelSettings, so removal events carry the new settings.
			this.ModelSettings = modelSettings;

			// Removed children are pruned before Updated fires, so listeners see the child set
			// after pruning.
			this.UpdateRemoved();

			this.NotifyUpdate(modelSettings);
		}

		/// <summary>
		/// Notify anyone who's listening that this model node has been updated.
		/// </summary>
		protected void NotifyUpdate(ModelSettings modelSettings)
		{
			if (this.updated != null)
			{
				this.updated(this, new ModelNodeUpdatedEventArgs(modelSettings));
			}
		}

		/// <summary>
		/// Update the child model nodes that have been removed.
		/// </summary>
		private void UpdateRemoved()
		{
			// GetChildren returns a wrapper over a freshly built list. RemoveChild can therefore
			// change the graph inside this loop without disturbing the enumeration.
			IList<ModelNode> children = this.GetChildren<ModelNode>();

			foreach (ModelNode child in children)
			{
				if (child.IsRemoved())
				{
					this.RemoveChild(child);
				}
			}
		}

		/// <summary>
		/// Returns a flag to say whether the model node has been removed or not.
		/// </summary>
		public virtual bool IsRemoved()
		{
			// Subclasses return true to be pruned from their parent on the parent's next Update.
			return false;
		}

		/// <summary>
		/// Returns true if the node IsValid() and wants to indicate it should be visible (often a function of
		/// the current model settings)
		/// </summary>
		/// <returns></returns>
        public virtual bool IsVisible(ModelSettings modelSettings)
        {
            return true;
        }

        #region graph operations

        /// <summary>
        /// Adds a child node to this node. There is no restriction on the number of children
        /// of a given type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="child"></param>
        protected void AddChild<T>(T child) where T : ModelNode
        {
            // This edge runs from parent to child. SetParent adds the child-to-parent edge, so
            // every link is held in both directions.
            Graph.AddDirectedEdge(this.Vertex, child.Vertex);
            child.SetParent(this);

            if (this.childAdded != null)
            {
                // The sender is the child, not this node. The arguments carry this node's
                // settings.
                this.childAdded(child, new ModelNodeChildAddedEventArgs(this.ModelSettings));
            }
        }

        /// <summary>
        /// Adds a child node to the node. Only a single child of type T is allowed,
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="child"></param>
        protected void SetChild<T>(T child) where T : ModelNode
        {
            // Matching is by an "is T" test, so an existing neighbor of any subtype of T also
            // blocks the add.
            List<T> currentChildren = GetChildrenRW<T>();
            if (currentChildren.Count != 0)
            {
                throw new InvalidOperationException(String.Format("Only one child of type {0} allowed", typeof(T)));
            }

            AddChild(child);
        }

        /// <summary>
        /// Gets the (only) child of the node. This method will throw an exception if
        /// more than one child is present.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        protected T GetChild<T>() where T : ModelNode
        {
            List<T> children = GetChildrenRW<T>();

            // No child of type T gives null, and more than one throws.
            if (children.Count == 0)
            {
                return null;
            }

            if (children.Count > 1)
            {
                throw new InvalidOperationException(String.Format("Only one child of type {0} allowed", typeof(T)));
            }

            return children[0];
        }


        /// <summary>
        /// Returns a read only collection of all children of this node satisfying the given type constraint.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        protected ReadOnlyCollection<T> GetChildren<T>() where T : ModelNode
        {
            List<T> children = GetChildrenRW<T>();
            // The wrapper sits over a new list, so it is a snapshot that later graph changes do
            // not alter.
            ReadOnlyCollection<T> readOnlyChildren = new ReadOnlyCollection<T>(children);
            return readOnlyChildren;
        }

        /// <summary>
        /// Returns a list collection of all children of this node satisfying the given type constraint.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private List<T> GetChildrenRW<T>() where T : ModelNode
        {
            List<T> children = new List<T>();

            // Neighbors is filtered by type, and neighbors recorded as parents are skipped.
            foreach (Node<ModelNode> n in this.Vertex.Neighbors)
            {
                if (n.Value is T && !_parents.Contains(n.Value))
                {
                    children.Add((T)n.Value);
                }
            }
            return children;
        }

        /// <summary>
        /// Remove the child with the given id, if it is a child and return true.
        /// If no child has the given id, then no change is made and false will be returned.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="child"></param>
        /// <returns></returns>
        protected bool RemoveChild<T>(T child) where T : ModelNode
        {
            // Membership is tested against a snapshot of current T children. A node that is not
            // one of them returns false and raises no events.
            if (GetChildren<T>().Contains(child))
            {
                // Both events fire before Graph.Remove, so handlers still find the child in the
                // graph. The removed event goes to the child's own subscribers.
                if (child.removed != null)
                {
                    child.removed(child, new ModelNodeRemovedEventArgs(this.ModelSettings));
                }

                if (childRemoved != null)
                {
                    childRemoved(child, new ModelNodeChildRemovedEventArgs(this.ModelSettings));
                }

                // The result is whatever Graph.Remove reports, not simply true.
                return Graph.Remove(child);
            }
            return false;
        }
        #endregion
        #region parent operations

        /// <summary>
        /// Sets the parent of this node. This method is automatically called
        /// when the node is added as a child to another node or is passed to an
        /// SetParent() call from another node.
        /// </summary>
        /// <param name="parent"></param>
        public void SetParent(ModelNode parent)
        {
            // A null parent is ignored. Calling this on its own adds one edge and raises no
            // ChildAdded.
            if (parent != null)
            {
                Graph.AddDirectedEdge(this.Vertex, parent.Vertex);
                _parents.Add(parent);
            }
        }

        /// <summary>
        /// Returns a singular parent of given type constraint. If no parent is present, null
        /// is returned. If more than one parent is present, an exception is thrown.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        protected T GetParent<T>() where T : ModelNode
        {
            List<T> parents = GetParentsRW<T>();

            // No parent of type T gives null, and more than one throws.
            if (parents.Count == 0)
            {
                return null;
            }

            if (parents.Count > 1)
            {
                throw new InvalidOperationException(String.Format("Only one parent of type {0} allowed", typeof(T)));
            }

            return parents[0];
        }
        /// <summary>
        /// Returns a read only collection of all parents of this node satisfying the given type constraint.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        protected ReadOnlyCollection<T> GetParents<T>() where T : ModelNode
        {
            List<T> parents = GetParentsRW<T>();
            ReadOnlyCollection<T> readOnlyParents = new ReadOnlyCollection<T>(parents);
            return readOnlyParents;
        }

        /// <summary>
        /// Returns a list collection of all parents of this node satisfying the given type constraint.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private List<T> GetParentsRW<T>() where T : ModelNode
        {
            List<T> parents = new List<T>();

            foreach (Node<ModelNode> n in this.Vertex.Neighbors)
            {
                if (n.Value is T && _parents.Contains(n.Value))
                {
                    parents.Add((T)n.Value);
                }
            }
            return parents;
        }
        #endregion

        #region event subscriptions
        /// <summary>
        /// @#$ MODEL FIELD EVENT SYSTEM
        /// Event raised when the model node has been updated.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1409:AvoidExcessiveParametersOnGenericTypes",
            Justification = "ID and MetaDataName are required")]
        public event EventHandler<ModelNodeUpdatedEventArgs> Updated
        {
            add
            {
				// Lock-free subscribe: the combined delegate is built from a snapshot and
				// published only if the field still holds that snapshot. Otherwise the loop
				// retries with the value another thread stored. The other three events use the
				// same pattern.
				EventHandler<ModelNodeUpdatedEventArgs> oldEventHandler = this.updated;
                EventHandler<ModelNodeUpdatedEventArgs> assumedEventHandler;
                do
                {
                    assumedEventHandler = oldEventHandler;
                    EventHandler<ModelNodeUpdatedEventArgs> newEventHandler = (EventHandler<ModelNodeUpdatedEventArgs>)Delegate.Combine(assumedEventHandler, value);
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.updated, newEventHandler, assumedEventHandler);
                }
                while (oldEventHandler != assumedEventHandler);
            }

            remove
            {
                EventHandler<ModelNodeUpdatedEventArgs> oldEventHandler = this.updated;
                EventHandler<ModelNodeUpdatedEventArgs> assumedEventHandler;
                do
                {
                    assumedEventHandler = oldEventHandler;
                    // Delegate.Remove returns null when the last handler goes, which the null
                    // checks before raising depend on.
                    EventHandler<ModelNodeUpdatedEventArgs> newEventHandler = (EventHandler<ModelNodeUpdatedEventArgs>)Delegate.Remove(assumedEventHandler, value);
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.updated, newEventHandler, assumedEventHandler);
                }
                while (oldEventHandler != assumedEventHandler);
            }
        }
		/// <summary>
		/// @#$ MODEL REMOVE EVENT SYSTEM
		/// Event raised when the model node has been removed.
		/// </summary>
		[SuppressMessage(
			"Microsoft.Maintainability",
			"CA1409:AvoidExcessiveParametersOnGenericTypes",
			Justification = "ID and MetaDataName are required")]
		public event EventHandler<ModelNodeRemovedEventArgs> Removed
		{
			add
			{
				EventHandler<ModelNodeRemovedEventArgs> oldEventHandler = this.removed;
				EventHandler<ModelNodeRemovedEventArgs> assumedEventHandler;
				do
				{
					assumedEventHandler = oldEventHandler;
					EventHandler<ModelNodeRemovedEventArgs> newEventHandler = (EventHandler<ModelNodeRemovedEventArgs>)Delegate.Combine(assumedEventHandler, value);
					oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.removed, newEventHandler, assumedEventHandler);
				}
				while (oldEventHandler != assumedEventHandler);
			}

			remove
			{
				EventHandler<ModelNodeRemovedEventArgs> oldEventHandler = this.removed;
				EventHandler<ModelNodeRemovedEventArgs> assumedEventHandler;
				do
				{
					assumedEventHandler = oldEventHandler;
					EventHandler<ModelNodeRemovedEventArgs> newEventHandler = (EventHandler<ModelNodeRemovedEventArgs>)Delegate.Remove(assumedEventHandler, value);
					oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.removed, newEventHandler, assumedEventHandler);
				}
				while (oldEventHandler != assumedEventHandler);
			}
		}
		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Event raised when a child has been added.
		/// </summary>
		[SuppressMessage(
			"Microsoft.Maintainability",
			"CA1409:AvoidExcessiveParametersOnGenericTypes",
			Justification = "This is ok.")]
		public event EventHandler<ModelNodeChildAddedEventArgs> ChildAdded
		{
			add
			{
				EventHandler<ModelNodeChildAddedEventArgs> oldEventHandler = this.childAdded;
				EventHandler<ModelNodeChildAddedEventArgs> assumedEventHandler;
				do
				{
					assumedEventHandler = oldEventHandler;
					EventHandler<ModelNodeChildAddedEventArgs> newEventHandler = (EventHandler<ModelNodeChildAddedEventArgs>)Delegate.Combine(assumedEventHandler, value);
					oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.childAdded, newEventHandler, assumedEventHandler);
				}
				while (oldEventHandler != assumedEventHandler);
			}

			remove
			{
				EventHandler<ModelNodeChildAddedEventArgs> oldEventHandler = this.childAdded;
				EventHandler<ModelNodeChildAddedEventArgs> assumedEventHandler;
				do
				{
					assumedEventHandler = oldEventHandler;
					EventHandler<ModelNodeChildAddedEventArgs> newEventHandler = (EventHandler<ModelNodeChildAddedEventArgs>)Delegate.Remove(assumedEventHandler, value);
					oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.childAdded, newEventHandler, assumedEventHandler);
				}
				while (oldEventHandler != assumedEventHandler);
			}
		}
		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Event raised when a child has been removed.
		/// </summary>
		[SuppressMessage(
			"Microsoft.Maintainability",
			"CA1409:AvoidExcessiveParametersOnGenericTypes",
			Justification = "This is ok.")]
		public event EventHandler<ModelNodeChildRemovedEventArgs> ChildRemoved
		{
			add
			{
				EventHandler<ModelNodeChildRemovedEventArgs> oldEventHandler = this.childRemoved;
				EventHandler<ModelNodeChildRemovedEventArgs> assumedEventHandler;
				do
				{
					assumedEventHandler = oldEventHandler;
					EventHandler<ModelNodeChildRemovedEventArgs> newEventHandler = (EventHandler<ModelNodeChildRemovedEventArgs>)Delegate.Combine(assumedEventHandler, value);
					oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.childRemoved, newEventHandler, assumedEventHandler);
				}
				while (oldEventHandler != assumedEventHandler);
			}

			remove
			{
				EventHandler<ModelNodeChildRemovedEventArgs> oldEventHandler = this.childRemoved;
				EventHandler<ModelNodeChildRemovedEventArgs> assumedEventHandler;
				do
				{
					assumedEventHandler = oldEventHandler;
					EventHandler<ModelNodeChildRemovedEventArgs> newEventHandler = (EventHandler<ModelNodeChildRemovedEventArgs>)Delegate.Remove(assumedEventHandler, value);
					oldEventHandler = System.Threading.Interlocked.CompareExchange(ref this.childRemoved, newEventHandler, assumedEventHandler);
				}
				while (oldEventHandler != assumedEventHandler);
			}
		}

		/// <summary>
		/// @#$ MODEL FIELD EVENT SYSTEM
		/// Unsubscribe from various clients.
		/// </summary>
		public virtual void UnsubscribeFromEvents()
		{
			// do nothing
		}
        #endregion

        #region Helper methods

        /// <summary>
		/// Helper method to notify that the node has been updated.
		/// </summary>
		/// <param name="e">The arguments associated with the event raised.</param>
		protected void OnNodeUpdated(ModelNodeUpdatedEventArgs e)
		{
			// Copying to a local means a concurrent unsubscribe between the null check and the
			// call cannot leave a null to invoke.
			EventHandler<ModelNodeUpdatedEventArgs> handler = this.updated;
            if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Helper method to notify that the node has been removed.
		/// </summary>
		/// <param name="e">The arguments associated with the event raised.</param>
		protected void OnNodeRemoved(ModelNodeRemovedEventArgs e)
		{
			EventHandler<ModelNodeRemovedEventArgs> handler = this.removed;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Helper method to notify that a child has been added.
		/// </summary>
		/// <param name="child">The child that was added.</param>
		protected void OnChildAdded(IModelNode child)
		{
			if (this.childAdded != null)
			{
				this.childAdded(child, new ModelNodeChildAddedEventArgs(this.ModelSettings));
			}
		}

		/// <summary>
		/// Helper method to notify that a child has been removed.
		/// </summary>
		/// <param name="child">The child that was removed.</param>
		protected void OnChildRemoved(IModelNode child)
		{
			if (this.childRemoved != null)
			{
				this.childRemoved(child, new ModelNodeChildRemovedEventArgs(this.ModelSettings));
			}
		}
        #endregion
        /// <summary>
        /// Disposes the model node once, cleaning up the graph it belongs to.
        /// </summary>
        public void Dispose()
		{
			// The flag makes repeated Dispose calls do nothing. CleanUp called directly has no
			// such guard.
			if (!_disposing)
			{
				_disposing = true;

                // This cleans the whole field graph, so disposing one node clears the data of
                // every node in its field.
                CleanUp();
			}
		}

        /// <summary>
        /// Cleans up all model node objects, freeing any resources in the process.
        /// </summary>
        public void CleanUp()
        {
            // Every node in the field is unsubscribed and cleared, including this one. ClearData
            // is abstract, so each subclass decides what is wiped.
            foreach (Node<ModelNode> node in this.Graph.Nodes)
            {
                node.Value.UnsubscribeFromEvents();
                node.Value.ClearData();
            }

            // The graph is emptied only after the loop, since clearing it while enumerating Nodes
            // would change the collection mid-loop. The emptied graph stays in the table under the
            // same field ID.
            this.Graph.Clear();
        }
	}
}
