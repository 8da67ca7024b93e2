using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Diagram
{
    /// <summary>
    /// A well diagram of a well: its pipes, tubes and hardware items are its children, and its
    /// depths span theirs.
    /// </summary>
    public abstract class WellDiagramBase : ModelNode, IWellDiagramModel
    {
        private readonly WellBase _well;

        protected WellDiagramBase(int fieldId, WellBase well) : base(fieldId)
        {
            _well = well;
        }

        public virtual IWellModel Well
        {
            get { return _well; }
        }

        public abstract string Name { get; }

        public abstract Guid Id { get; }

        public IEnumerable<IPipeModel> Pipes
        {
            get { return this.GetChildren<PipeBase>(); }
        }

        public IEnumerable<ITubeModel> Tubes
        {
            get { return this.GetChildren<TubeBase>(); }
        }

        public IEnumerable<IHardwareItemModel> Hardware
        {
            get { return this.GetChildren<HardwareItemBase>(); }
        }

        /// <summary>
        /// The shallowest top of the pipes, tubes and hardware; null for an empty diagram.
        /// </summary>
        public virtual double? TopDepth
        {
            get
            {
                var tops = Elements.Select(e => e.DepthTop).ToList();
                return tops.Count == 0 ? (double?)null : tops.Min();
            }
        }

        public virtual double? BottomDepth
        {
            get
            {
                var bottoms = Elements.Select(e => e.DepthBottom).ToList();
                return bottoms.Count == 0 ? (double?)null : bottoms.Max();
            }
        }

        private IEnumerable<IAnnularNode> Elements
        {
            get { return Pipes.Cast<IAnnularNode>().Concat(Tubes).Concat(Hardware); }
        }

        /// <summary>
        /// Removes the pipes and tubes, so the diagram can be filled again.
        /// </summary>
        protected void ClearCylindricals()
        {
            foreach (var cylinder in this.GetChildren<CylindricalBase>())
                this.RemoveChild(cylinder);
        }

        protected void ClearHardware()
        {
            foreach (var item in this.GetChildren<HardwareItemBase>())
                this.RemoveChild(item);
        }
    }
}
