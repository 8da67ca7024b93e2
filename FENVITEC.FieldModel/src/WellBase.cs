using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel
{
    /// <summary>
    /// A well of the field: its wellbore and its well diagram are its single children of those
    /// kinds, and its depths span both.
    /// </summary>
    public abstract class WellBase : ModelNode, IWellModel
    {
        protected WellBase(int fieldID) : base(fieldID) { }

        public virtual string Name { get; protected set; }

        /// <summary>
        /// Null removes the current wellbore; another value must derive from WellboreBase.
        /// </summary>
        public virtual IWellboreModel Wellbore
        {
            get { return this.GetChild<WellboreBase>(); }
            protected set
            {
                if (value == null)
                    this.RemoveChild<WellboreBase>((WellboreBase)this.Wellbore);
                else
                    this.SetChild<WellboreBase>((WellboreBase)value);
            }
        }

        public virtual IWellDiagramModel WellDiagram
        {
            get { return this.GetChild<WellDiagramBase>(); }
            protected set
            {
                if (value == null)
                    this.RemoveChild<WellDiagramBase>((WellDiagramBase)this.WellDiagram);
                else
                    this.SetChild<WellDiagramBase>((WellDiagramBase)value);
            }
        }

        /// <summary>
        /// The shallower of the wellbore top and the diagram top; 0 when the well has neither.
        /// </summary>
        public virtual double TopDepth
        {
            get
            {
                double? top = Wellbore == null ? (double?)null : Wellbore.DepthTop;
                double? diagramTop = WellDiagram == null ? null : WellDiagram.TopDepth;
                if (diagramTop.HasValue && (!top.HasValue || diagramTop.Value < top.Value))
                    top = diagramTop;
                return top ?? 0;
            }
        }

        /// <summary>
        /// The deeper of the wellbore bottom and the diagram bottom; 0 when the well has neither.
        /// </summary>
        public virtual double BottomDepth
        {
            get
            {
                double? bottom = Wellbore == null ? (double?)null : Wellbore.DepthBottom;
                double? diagramBottom = WellDiagram == null ? null : WellDiagram.BottomDepth;
                if (diagramBottom.HasValue && (!bottom.HasValue || diagramBottom.Value > bottom.Value))
                    bottom = diagramBottom;
                return bottom ?? 0;
            }
        }
    }
}
