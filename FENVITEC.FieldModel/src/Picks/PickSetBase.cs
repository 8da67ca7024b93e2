/*
 * Base for a model node whose children are its picks: picks are added and removed through the
 * node's child list, enumerated on demand, and created from a spec by the subclass's factory using
 * this set's field ID. The owning wellbore is found lazily from the parent chain.
 */
using System.Collections.Generic;

using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Events;

namespace FENVITEC.FieldModel.Picks
{
    public abstract class PickSetBase : ModelNode, IPickSetModel
    {
        protected abstract PickFactoryBase PickFactory { get; }

        protected PickSetBase(int fieldID)
            :base(fieldID)
        {
        }

        public IEnumerable<IPickModel> Picks
        {
            // This is an iterator, so the child list is queried each time enumeration starts, not
            // when the property is read.
            get
            {
                foreach (PickBase pick in this.GetChildren<PickBase>())
                {
                    yield return pick;
                }
            }
        }
        public virtual IWellboreModel Wellbore
        {
            get
            {
                // Cached only once a WellboreBase parent is found; a null result is looked up
                // again next time.
                if (_wellbore == null)
                {
                    _wellbore = this.GetParent<WellboreBase>();
                }
                return _wellbore;
            }
        }

        private WellboreBase _wellbore;

        protected virtual PickBase GetNewPick(IPickSpec pickSpec)
        {
            return PickFactory.GetPick(this.FieldID, pickSpec);
        }

        public void AddPick(PickBase pick)
        {
            this.AddChild<PickBase>(pick);
        }

        public void RemovePick(PickBase pick)
        {
            this.RemoveChild<PickBase>(pick);
        }

        protected virtual void UpdatePicks(FENVITEC.FieldModel.Settings.ModelSettings ModelSettings)
        {
            foreach (PickBase pick in this.Picks)
            {
                pick.Update(ModelSettings);
            }
        }
    }
}
