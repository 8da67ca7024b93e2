/*
 * Base for picks, which are model nodes tied to a pick spec whose Updated and Deleted events are
 * passed on as this node's own updated and removed notifications. The public constructor
 * subscribes to the spec, and ClearData unsubscribes and drops it, so it should run before the
 * pick is discarded. The owning pick set is found lazily from the node's parent chain unless one
 * is assigned.
 */
using System;

using FENVITEC.FieldModel.Events;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks
{
	public abstract class PickBase : ModelNode, IPickModel
	{
        private IPickSetModel _pickSet;
        public IPickSetModel PickSet
        {
            get
            {
                // The parent lookup is cached only when it finds a PickSetBase; a null result is
                // looked up again on the next read, and an assigned value replaces the cache.
                if (_pickSet == null)
                {
                    _pickSet = this.GetParent<PickSetBase>();
                }
                return _pickSet;
            }
            set
            {
                _pickSet = value;
            }
        }

        private IPickSpec _pickSpec;

		public IPickSpec PickSpec
		{
			get
			{
				return _pickSpec;
			}
		}

        /// <summary>
        /// Leaves the spec null, so PickSpec returns null and no spec events are subscribed.
        /// </summary>
        protected PickBase()
        { }

		public PickBase(int fieldID, IPickSpec pickSpec)
			: base(fieldID)
		{
			_pickSpec = pickSpec;
			// register for spec updated and deleted events
			pickSpec.Updated += new EventHandler(pickSpec_Updated);
			pickSpec.Deleted += new EventHandler(pickSpec_Deleted);
        }

        public virtual void pickSpec_Updated(object sender, EventArgs e)
        {
            OnNodeUpdated(new ModelNodeUpdatedEventArgs(this.ModelSettings));
        }

        public virtual void pickSpec_Deleted(object sender, EventArgs e)
		{
			OnNodeRemoved(new ModelNodeRemovedEventArgs(this.ModelSettings));
		}

        public virtual Double Depth
        {
            get;
            set;
        }

        public virtual Double DipAngle
        {
            get;
            set;
        }
        
        public virtual Double DipAzimuth
        {
            get;
            set;
        }


        public virtual int FillColor
        {
            get;
            set;
        }

        public virtual int EdgeColor
        {
            get;
            set;
        }

        public virtual float Transparency
        {
            get;
            set;
        }

        public String DataTypeName
        {
            get
            {
                return this._pickSpec.DataTypeName;
            }
        }

		public override void ClearData()
		{
			// A new delegate for the same method and instance compares equal to the one added in
			// the constructor, so this removes that subscription.
			_pickSpec.Updated -= new EventHandler(pickSpec_Updated);
			_pickSpec.Deleted -= new EventHandler(pickSpec_Deleted);
			_pickSpec = null;
		}
	}
}
