/*
 * Builds the field-model view of one well diagram: each pipe and tube becomes a child node, then
 * each hardware item becomes a node linked to the cylinder nodes it sits in, encloses or
 * surrounds. Links are resolved through two dictionaries that map diagram pipes and tubes to the
 * nodes just created, so cylinders must be built before hardware. A WellDiagramUpdatedEvent for
 * this diagram's Id clears the cylinder and hardware children, rebuilds them all and raises an
 * update notification. Name and Id are read straight from the wrapped diagram.
 */
using System;
using System.Collections.Generic;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.DBFieldModel
{
    public class DbWellDiagram : WellDiagramBase
    {
        private IWellDiagram _wellDiagram;
        private readonly IWell _ipWell;
        /// <summary>
        /// One converter, built from the diagram, is shared by every pipe, tube and hardware node.
        /// </summary>
        private readonly WellDiagramUnitConvertor _unitConvetor;

        public DbWellDiagram(int fieldId, DbWell well, IWellDiagram wellDiagram)
            : base(fieldId, well)
        {
            _wellDiagram = wellDiagram;
            _ipWell = well.IpWell;
            _unitConvetor = new WellDiagramUnitConvertor(wellDiagram);

            SubscribeToEvents();
        }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            InitialiseParts();
        }

        public override string Name
        {
            get { return _wellDiagram.Name; }
        }

        public override Guid Id
        {
            get { return _wellDiagram.Id; }
        }

        private void ReinitialiseModel()
        {
            // Both child groups are cleared before rebuilding because InitialiseParts only adds;
            // without this each update would leave duplicate nodes.
            ClearCylindricals();
            ClearHardware();
            InitialiseParts();

            NotifyUpdate(ModelSettings);
        }

        private void InitialiseParts()
        {
            // The maps are local, so each rebuild resolves hardware only against the nodes created
            // in this pass.
            Dictionary<IPipe, DbPipe> pipeDictionary = new Dictionary<IPipe, DbPipe>();
            Dictionary<ITube, DbTube> tubeDictionary = new Dictionary<ITube, DbTube>();

            foreach (IPipe pipe in _wellDiagram.Pipes)
            {
                var dbPipe = new DbPipe(FieldID, _ipWell, pipe, _unitConvetor);
                pipeDictionary.Add(pipe, dbPipe);

                AddChild(dbPipe);
            }

            foreach (ITube tube in _wellDiagram.Tubes)
            {
                var dbTube = new DbTube(FieldID, _ipWell, tube, _unitConvetor);
                tubeDictionary.Add(tube, dbTube);

                AddChild(dbTube);
            }

            // Hardware is processed last because its cylinder lookups read the pipe and tube maps
            // filled above.
            foreach (var hardware in _wellDiagram.HardwareItems)
            {
                // Annotations are not hardware items in this diagram model, so every item gets a node.
                var containingCylinder = GetContainingCylinder(hardware, pipeDictionary, tubeDictionary);
                var enclosedCylinder = GetEnclosedCylinder(hardware, pipeDictionary, tubeDictionary);
                var surroundedCylinders = GetSurroundedCylinders(hardware, pipeDictionary, tubeDictionary);
                var dbHardwareItem = new DbHardwareItem(FieldID, hardware, containingCylinder, enclosedCylinder, surroundedCylinders, _unitConvetor);
                AddChild(dbHardwareItem);
            }
        }

        private ICylindricalNode GetContainingCylinder(IHardwareItem hardwareItem,
            Dictionary<IPipe, DbPipe> pipes,
            Dictionary<ITube, DbTube> tubes)
        {
            // No containing node when the outer limit is an absolute position or no containing
            // cylinder is set; e.g. an item with OuterLimitType AbsolutePosition gets null even if
            // ContainingCylinder is set.
            if (hardwareItem.OuterLimitType == HardwareLimitType.AbsolutePosition || hardwareItem.ContainingCylinder == null)
                return null;

            return GetCylindricalNode(hardwareItem.ContainingCylinder, pipes, tubes);
        }

        private ICylindricalNode GetEnclosedCylinder(IHardwareItem hardwareItem,
            Dictionary<IPipe, DbPipe> pipes,
            Dictionary<ITube, DbTube> tubes)
        {
            // Same rule on the inner side, using InnerLimitType and EnclosedCylinder.
            if (hardwareItem.InnerLimitType == HardwareLimitType.AbsolutePosition || hardwareItem.EnclosedCylinder == null)
                return null;

            return GetCylindricalNode(hardwareItem.EnclosedCylinder, pipes, tubes);
        }

        private IEnumerable<ICylindricalNode> GetSurroundedCylinders(IHardwareItem hardwareItem,
            Dictionary<IPipe, DbPipe> pipes,
            Dictionary<ITube, DbTube> tubes)
        {
            var surroundedSections = hardwareItem.GetSurroundedCylinders();
            var surroundedCylinders = new List<ICylindricalNode>();

            // Sections with no matching node are dropped, so the result can be shorter than the
            // item's list, or empty.
            foreach (var surroundedSection in surroundedSections)
            {
                var surroundedCylinder = GetCylindricalNode(surroundedSection, pipes, tubes);
                if (surroundedCylinder != null)
                    surroundedCylinders.Add(surroundedCylinder);
            }

            return surroundedCylinders;
        }

        private ICylindricalNode GetCylindricalNode(ICylindricalSection cylindricalSection,
            Dictionary<IPipe, DbPipe> pipes,
            Dictionary<ITube, DbTube> tubes)
        {
            // Section type picks the map: Tubing looks in the tube map, Casing and Liner in the
            // pipe map, any other type gives null. A section whose type and interface disagree,
            // such as Tubing on an object that is not an ITube, also gives null.
            switch (cylindricalSection.SectionType)
            {
                case CylindricalType.Tubing:
                    var tube = cylindricalSection as ITube;
                    if (tube == null || tubes.ContainsKey(tube) == false)
                        return null;
                    return tubes[tube];

                case CylindricalType.Casing:
                case CylindricalType.Liner:
                    var pipe = cylindricalSection as IPipe;
                    if (pipe == null || pipes.ContainsKey(pipe) == false)
                        return null;
                    return pipes[pipe];

                default:
                    return null;
            }
        }

        #region Events

        private void SubscribeToEvents()
        {
            IEventAggregator aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();

            aggregator.GetEvent<WellDiagramUpdatedEvent>().Subscribe(WellDiagramUpdated, WellDiagramUpdatedFilter);
        }

        public override void UnsubscribeFromEvents()
        {
            IEventAggregator aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();

            aggregator.GetEvent<WellDiagramUpdatedEvent>().Unsubscribe(WellDiagramUpdated);
        }

        #region Filter methods

        private bool WellDiagramUpdatedFilter(WellDiagramEventArgs args)
        {
            // Only updates whose WellDiagramId equals this diagram's Id reach the handler.
            return _wellDiagram.Id == args.WellDiagramId;
        }

        #endregion

        #region Handler methods

        private void WellDiagramUpdated(WellDiagramEventArgs args)
        {
            ReinitialiseModel();
        }

        #endregion

        #endregion

        public override void ClearData()
        {
            // Unsubscribing before nulling keeps the filter, which reads _wellDiagram.Id, from
            // running against null.
            UnsubscribeFromEvents();

            _wellDiagram = null;
        }
    }
}
