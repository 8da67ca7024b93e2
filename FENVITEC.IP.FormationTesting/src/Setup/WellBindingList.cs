using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Events;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting
{
    /// <summary>
    /// The wells of a formation testing project, in the order the user keeps them. A well joining
    /// or leaving the list is announced with its position (FTWellAddedEvent, FTWellRemovedEvent);
    /// a renamed well is shown again. The list is saved as the wells' database numbers and
    /// finds the wells again on loading; a well no longer in the database is dropped.
    /// </summary>
    [Serializable]
    public class WellBindingList : BindingList<Wellbore>, ISerializable
    {
        private bool _isSorted;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;

        public WellBindingList()
        {
        }

        /// <summary>
        /// True for the list of a project: only that list announces wells joining and leaving.
        /// Lists made on the way (all wells of the database, the wells not in the project) are quiet,
        /// as the project tree listens to the announcements.
        /// </summary>
        internal bool Announces { get; set; }

        protected WellBindingList(SerializationInfo info, StreamingContext context)
        {
            Announces = true; // only a project's list is saved
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name.StartsWith("Well"))
                {
                    var well = CurvesGlobalMethods.GetWellByDBNum((int)entry.Value) as Wellbore;
                    if (well != null)
                        Items.Add(well);
                }
            }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            for (int i = 0; i < Count; i++)
                info.AddValue("Well" + i, this[i].DatabaseNumber);
        }

        /// <summary>Adds a well that the API hands out (the kernel's wells are Wellbores).</summary>
        public void Add(IWell well)
        {
            Add((Wellbore)well);
        }

        /// <summary>The wells of first that are not in second (by database number).</summary>
        public static WellBindingList Difference(WellBindingList first, WellBindingList second)
        {
            var difference = new WellBindingList();
            foreach (Wellbore well in first)
            {
                if (!second.Any(w => w.DatabaseNumber == well.DatabaseNumber))
                    difference.Add(well);
            }
            return difference;
        }

        /// <summary>True when any well of the list has one of the database numbers.</summary>
        public bool ContainsAnyWellInArray(IEnumerable<int> databaseNumbers)
        {
            return databaseNumbers.Any(number => this.Any(well => well.DatabaseNumber == number));
        }

        /// <summary>
        /// Moves the well at oldIndex to newIndex. The move is announced as its removal and its
        /// insertion, each carrying both positions, so listeners can tell it from a well leaving.
        /// </summary>
        public void Move(int newIndex, int oldIndex)
        {
            Wellbore well = this[oldIndex];
            Items.RemoveAt(oldIndex);
            Announce<FTWellRemovedEvent>(new FTWellPositionEventArgs((IWell)well, oldIndex, newIndex));
            Items.Insert(newIndex, well);
            Announce<FTWellAddedEvent>(new FTWellPositionEventArgs((IWell)well, oldIndex, newIndex));
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemMoved, newIndex, oldIndex));
        }

        protected override void InsertItem(int index, Wellbore item)
        {
            base.InsertItem(index, item);
            Announce<FTWellAddedEvent>(new FTWellPositionEventArgs((IWell)item, -1, index));
        }

        protected override void RemoveItem(int index)
        {
            Wellbore well = this[index];
            base.RemoveItem(index);
            Announce<FTWellRemovedEvent>(new FTWellPositionEventArgs((IWell)well, index, -1));
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveAt(Count - 1);
        }

        internal void SubscribeToEvents()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<WellRenamedEvent>().Subscribe(Well_Renamed);
        }

        internal void UnubscribeToEvents()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<WellRenamedEvent>().Unsubscribe(Well_Renamed);
        }

        private void Well_Renamed(WellEventArgs args)
        {
            int index = IndexOf(args.Well as Wellbore);
            if (index >= 0)
                ResetItem(index);
        }

        private void Announce<TEvent>(FTWellPositionEventArgs args) where TEvent : PRIRORA.Common.EventAggregation.QueuedEvent<FTWellPositionEventArgs>, new()
        {
            if (!Announces)
                return;
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            if (aggregator != null)
                aggregator.GetEvent<TEvent>().Publish(args);
        }

        #region Sorting

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        /// <summary>Sorts by the property, or by the well's name when the property is not one of the wells' (null).</summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            Func<Wellbore, string> key = prop != null
                ? new Func<Wellbore, string>(w => Convert.ToString(prop.GetValue(w)))
                : w => ((IWell)w).Identity.WellName;
            var sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(key, StringComparer.CurrentCultureIgnoreCase).ToList()
                : Items.OrderByDescending(key, StringComparer.CurrentCultureIgnoreCase).ToList();
            Items.Clear();
            foreach (Wellbore well in sorted)
                Items.Add(well);
            _isSorted = true;
            _sortDirection = direction;
            _sortProperty = prop;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }

        #endregion
    }
}
