/*
 * Defines payloads and queued events that announce changes to the database inventory. Each payload
 * derives from DatabaseInventoryEventArgs, which carries the DatabaseInventoryAction, and adds the
 * affected items for one kind of inventory object: wells, curve sets, curves, zone sets, saved
 * format groups, image tools or image pick sets. Each kind has a matching QueuedEvent subclass,
 * typed on its payload. Constructors take arrays and expose them as IEnumerable holding the same
 * array reference, so later changes to that array show through the payload.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.Services.Interfaces.DatabaseInventory;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>
    /// Base payload; the action is fixed at construction, and each subclass passes it through its
    /// own constructor.
    /// </summary>
    public class DatabaseInventoryEventArgs
    {
        public DatabaseInventoryAction Action { get; private set; }

        public DatabaseInventoryEventArgs(DatabaseInventoryAction action)
        {
            Action = action;
        }
    }

    public class DatabaseInventoryWellEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventoryWell> InventoryWells { get; private set; }
        /// <summary>
        /// Derived once from the array length: three wells give 3, and a null array gives 0 while
        /// InventoryWells stays null.
        /// </summary>
        public int Count { get; private set; }
        /// <summary>
        /// Passed straight from the constructor; this class attaches no behavior to it.
        /// </summary>
        public bool RefreshDescendants { get; private set; }

        public DatabaseInventoryWellEventArgs(DatabaseInventoryAction action, IInventoryWell[] inventoryWells, bool refreshDescendants)
            : base(action)
        {
            InventoryWells = inventoryWells;
            Count = inventoryWells == null ? 0 : inventoryWells.Length;
            RefreshDescendants = refreshDescendants;
        }
    }

    /// <summary>
    /// Unlike the well payload, no count is kept here, and a null array is stored as null.
    /// </summary>
    public class DatabaseInventoryCurveSetEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventoryCurveSet> InventoryCurveSets { get; private set; }

        public DatabaseInventoryCurveSetEventArgs(DatabaseInventoryAction action, IInventoryCurveSet[] inventoryCurveSets)
            : base(action)
        {
            InventoryCurveSets = inventoryCurveSets;
        }
    }

    public class DatabaseInventoryCurveEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventoryCurve> InventoryCurves { get; private set; }

        public DatabaseInventoryCurveEventArgs(DatabaseInventoryAction action, IInventoryCurve[] inventoryCurves)
            : base(action)
        {
            InventoryCurves = inventoryCurves;
        }
    }

    public class DatabaseInventoryZoneSetEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventoryZoneSet> InventoryZoneSets { get; private set; }
        /// <summary>
        /// Defaults to true when the constructor's optional argument is omitted.
        /// </summary>
        public bool ZonesUpdated { get; private set; }

        public DatabaseInventoryZoneSetEventArgs(DatabaseInventoryAction action, IInventoryZoneSet[] inventoryZoneSets, bool zonesUpdated = true)
            : base(action)
        {
            InventoryZoneSets = inventoryZoneSets;
            ZonesUpdated = zonesUpdated;
        }
    }

    public class DatabaseInventorySavedFormatGroupEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventorySavedFormatGroup> InventorySavedFormatGroups { get; private set; }

        public DatabaseInventorySavedFormatGroupEventArgs(DatabaseInventoryAction action, IInventorySavedFormatGroup[] inventorySavedFormatGroups)
            : base(action)
        {
            InventorySavedFormatGroups = inventorySavedFormatGroups;
        }
    }

    public class DatabaseInventoryImageToolEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventoryImageTool> InventoryTools { get; private set; }

        public DatabaseInventoryImageToolEventArgs(DatabaseInventoryAction action, IInventoryImageTool[] inventoryTools)
            : base(action)
        {
            InventoryTools = inventoryTools;
        }
    }

    public class DatabaseInventoryImagePickSetEventArgs : DatabaseInventoryEventArgs
    {
        public IEnumerable<IInventoryImagePickSet> InventoryPickSets { get; private set; }

        public DatabaseInventoryImagePickSetEventArgs(DatabaseInventoryAction action, IInventoryImagePickSet[] inventoryPickSets)
            : base(action)
        {
            InventoryPickSets = inventoryPickSets;
        }
    }

    /// <summary>
    /// One event type per payload class, so subscribers pick the event for the inventory kind they
    /// track.
    /// </summary>
    public class DatabaseInventoryWellsChangedEvent : QueuedEvent<DatabaseInventoryWellEventArgs> { }
    public class DatabaseInventoryCurveSetsChangedEvent : QueuedEvent<DatabaseInventoryCurveSetEventArgs> { }
    public class DatabaseInventoryCurvesChangedEvent : QueuedEvent<DatabaseInventoryCurveEventArgs> { }
    public class DatabaseInventoryZoneSetsChangedEvent : QueuedEvent<DatabaseInventoryZoneSetEventArgs> { }
    public class DatabaseInventorySavedFormatGroupsChangedEvent : QueuedEvent<DatabaseInventorySavedFormatGroupEventArgs> { }
    public class DatabaseInventoryImageToolsChangedEvent : QueuedEvent<DatabaseInventoryImageToolEventArgs>
    {
    }

    public class DatabaseInventoryImagePickSetsChangedEvent : QueuedEvent<DatabaseInventoryImagePickSetEventArgs>
    {
    }
}
