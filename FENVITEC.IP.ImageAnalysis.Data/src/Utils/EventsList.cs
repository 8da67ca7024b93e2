/*
 * Declares event argument types and QueuedEvent subclasses for pick-set actions: changing pick
 * types, beginning, ending and finishing a selection, containing, abutting and truncating, adding
 * data types, resetting menus and redrawing. Each argument class extends PickSetEventArgs with
 * extra values fixed at construction; Handled and the Guid lists are the only parts that can
 * change afterwards. Each event class is an empty QueuedEvent subclass over one argument type, so
 * its class alone identifies the action and its payload. Three action events share
 * PickSetActionEventArgs, and three more carry the plain PickSetEventArgs.
 */
using System;
using System.Collections.Generic;
using PRIRORA.Common.EventAggregation;
using Interfaces = FENVITEC.IP.ImageAnalysis.Interfaces;
using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    public class PickTypeChangeEventArgs : PickSetEventArgs
    {
        /// <summary>
        /// Pick type and subtype are carried as raw ulong values, not as the PickToolType and
        /// PickToolSubType enums that DefaultDataTypeList uses.
        /// </summary>
        private ulong pickType;
        private ulong pickSubType;

        public PickTypeChangeEventArgs(ImagePickSet pickSet, ulong newPickType, ulong newPickSubType) :
            base(pickSet)
        {
            this.pickType = newPickType;
            this.pickSubType = newPickSubType;
        }

        public ulong PickType
        {
            get { return pickType; }
        }

        public ulong PickSubType
        {
            get { return pickSubType; }
        }
    }

    public class ChangePickTypeEventArgs : PickSetEventArgs
    {
        private DataTypes.DataTypes newType;
        private bool userDefined;
        /// <summary>
        /// The empty-string initializer is always overwritten by the constructor, so this holds
        /// whatever was passed, null included.
        /// </summary>
        private string udName = "";
        /// <summary>
        /// Starts false and, unlike the other values here, can be changed after construction.
        /// </summary>
        private bool handled;

        public ChangePickTypeEventArgs(ImagePickSet pickSet, DataTypes.DataTypes newType,
            bool userDefined, string udName) : base(pickSet)
        {
            this.newType = newType;
            this.userDefined = userDefined;
            this.udName = udName;
        }

        public DataTypes.DataTypes NewType
        {
            get { return this.newType; }
        }

        public bool UserDefined
        {
            get { return this.userDefined; }
        }

        public string UDName
        {
            get { return this.udName; }
        }

        public bool Handled
        {
            get { return this.handled; }
            set { this.handled = value; }
        }
    }

    public class PickSetEndSelectionArgs : PickSetEventArgs
    {
        /// <summary>
        /// Starts empty and has no setter, so the only way to fill the selection is to add Guids to
        /// the returned list.
        /// </summary>
        private List<Guid> selection = new List<Guid>();

        public PickSetEndSelectionArgs(ImagePickSet pickSet) : base(pickSet) {}

        public List<Guid> Selection
        {
            get { return this.selection; }
        }
    }

    public class PickSetActionEventArgs : PickSetEventArgs
    {
        private bool doAction;
        /// <summary>
        /// The caller's list is stored, not copied, so later changes to it show through Items; it
        /// may be null if null was passed.
        /// </summary>
        private List<Guid> items;
        private HoleDirection direction;

        public PickSetActionEventArgs(ImagePickSet pickSet, bool doAction, List<Guid> items, HoleDirection direction) :
            base(pickSet)
        {
            this.doAction = doAction;
            this.items = items;
            this.direction = direction;
        }

        public bool DoAction
        {
            get { return this.doAction; }
        }

        public List<Guid> Items
        {
            get { return this.items; }
        }

        public HoleDirection Direction
        {
            get { return this.direction; }
        }
    }

    public class PickSetBeginSelectionArgs : PickSetEventArgs
    {
        private bool multiSelect;
        private int selectMode;
        /// <summary>
        /// Stored as passed, with the same sharing and null behaviour as Items on the action
        /// arguments.
        /// </summary>
        private List<Guid> existingSelection;

        public PickSetBeginSelectionArgs(ImagePickSet pickSet, bool multiSelect, int selectMode, 
            List<Guid> existingSelection) : base(pickSet)
        {
            this.multiSelect = multiSelect;
            this.existingSelection = existingSelection;
            this.selectMode = selectMode;
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
        }

        public int SelectMode
        {
            get { return selectMode; }
        }

        public List<Guid> ExistingSelection
        {
            get { return existingSelection; }
        }
    }

    public class NewDataTypeEventArgs : PickSetEventArgs
    {
        private DataTypes.DataTypes dataType;
        private bool userDefined;
        /// <summary>
        /// Same as UDName above: the constructor replaces the empty default with the argument.
        /// </summary>
        private string dataTypeName = "";

        public NewDataTypeEventArgs(ImagePickSet pickSet, DataTypes.DataTypes dataType, bool userDefined,
            string dataTypeName): base(pickSet)
        {
            this.dataType = dataType;
            this.userDefined = userDefined;
            this.dataTypeName = dataTypeName;
        }

        public DataTypes.DataTypes PickBase
        {
            get { return this.dataType; }
        }

        public bool UserDefined
        {
            get { return this.userDefined; }
        }

        public string DataTypeName
        {
            get { return this.dataTypeName; }
        }
    }

    public class NewDataTypeEvent : QueuedEvent<NewDataTypeEventArgs>
    {
        public NewDataTypeEvent() : base(){}
    }

    public class PickSetPickTypeChangeEvent : QueuedEvent<PickTypeChangeEventArgs>
    {
        public PickSetPickTypeChangeEvent() : base() { }
    }

    public class ChangePickTypeEvent : QueuedEvent<ChangePickTypeEventArgs>
    {
        public ChangePickTypeEvent() : base(){}
    }

    public class PickSetResetMenusEvent : QueuedEvent<PickSetEventArgs>
    {
        public PickSetResetMenusEvent() : base() { }
    }

    public class PickSetEndSelectionEvent : QueuedEvent<PickSetEndSelectionArgs>
    {
        public PickSetEndSelectionEvent() : base() { }
    }

    public class PickSetFinishSelectionEvent : QueuedEvent<PickSetEventArgs>
    {
        public PickSetFinishSelectionEvent() : base() { }
    }

    public class PickSetContainEvent : QueuedEvent<PickSetActionEventArgs>
    {
        public PickSetContainEvent() : base() { }
    }

    public class PickSetAbuttingEvent : QueuedEvent<PickSetActionEventArgs>
    {
        public PickSetAbuttingEvent() : base() { }
    }

    public class PickSetTruncatingEvent : QueuedEvent<PickSetActionEventArgs>
    {
        public PickSetTruncatingEvent() : base() { }
    }

    public class PickSetBeginSelectionEvent : QueuedEvent<PickSetBeginSelectionArgs>
    {
        public PickSetBeginSelectionEvent() : base(){}
    }

    public class PickSetRedrawContextEvent : QueuedEvent<PickSetEventArgs>
    {
        public PickSetRedrawContextEvent() : base() { }
    }
}
