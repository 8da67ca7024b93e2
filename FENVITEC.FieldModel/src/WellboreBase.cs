using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;

namespace FENVITEC.FieldModel
{
    /// <summary>
    /// A wellbore of a well: its tools and pick sets are its children, and one of each is the
    /// current one shown.
    /// </summary>
    public abstract class WellboreBase : ModelNode, IWellboreModel
    {
        protected WellboreBase(int fieldID) : base(fieldID) { }

        public virtual double DepthTop { get; set; }

        public virtual double DepthBottom { get; set; }

        public virtual IPickSetModel CurrentPickSet { get; set; }

        public virtual IToolModel CurrentTool { get; set; }

        public virtual IWellModel Well
        {
            get { return this.GetParent<WellBase>(); }
        }

        public void AddTool(ToolBase tool)
        {
            this.AddChild(tool);
        }

        public void AddPickSet(PickSetBase pickSet)
        {
            this.AddChild(pickSet);
        }
    }
}
