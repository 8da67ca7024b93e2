/*
 * Defines a tree of pick-type menu items and a visitor that walks it. BaseObj declares Accept.
 * BaseItem holds the name, description and pick tool type, subtype and data type, and visits only
 * itself. PickTypeItem adds child items, a tree level, a menu status, a per-instance Guid and an
 * icon. It walks its subtree in pre-order and stops once the visitor's CanContinue becomes false.
 * StateVisitor writes one status into every item it reaches, and SetState uses it to update a
 * whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    public abstract class BaseObj
    {
        public abstract void Accept(ObjectVisitor Visitor);
    }

    public class BaseItem : BaseObj
    {
        protected PickToolType pickToolType;
        protected PickToolSubType pickToolSubType;
        protected FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes pickDataType;
        protected string name = "";
        protected string description = "";

        public BaseItem() { }

        public BaseItem(String name, String description, PickToolType pickType, PickToolSubType pickSubType, FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes pickDataType)
        {
            this.name = name;
            this.description = description;
            this.pickDataType = pickDataType;
            this.pickToolType = pickType;
            this.pickToolSubType = pickSubType;
        }

        /// <summary>
        /// A plain BaseItem has no children, so after its single visit CanContinue is set back to
        /// true, leaving the visitor ready for another walk.
        /// </summary>
        public override void Accept(ObjectVisitor Visitor)
        {
            Visitor.VisitObject(this);
            Visitor.CanContinue = true;
        }

        public override string ToString()
        {
            return name;
        }
    }

    #region "ObjectVistors: Visitor Pattern"

    public abstract class ObjectVisitor
    {
        public abstract void VisitObject(BaseObj Obj);

        private Boolean canContinue = true;

        public Boolean CanContinue
        {
            get { return canContinue; }
            set { canContinue = value; }
        }
    }

    public class StateVisitor : ObjectVisitor
    {
        private MenuInfo state;

        public StateVisitor(MenuInfo state)
        {
            this.state = state;
        }

        /// <summary>
        /// Objects that are not PickTypeItem are skipped. This visitor never clears CanContinue, so
        /// it reaches every item in the subtree.
        /// </summary>
        public override void VisitObject(BaseObj Obj)
        {
            if (Obj is PickTypeItem)
            {
                PickTypeItem item = Obj as PickTypeItem;
                item.Status = state;
            }
        }
    }

    #endregion

    #region "Custom Data" 

    public class PickTypeItem : BaseItem
    {
        /// <summary>Items in this menu option</summary>
        protected List<PickTypeItem> subItems = new List<PickTypeItem>();

        /// <summary>Menu option visible</summary>
        protected MenuInfo status = MenuInfo.Visible;

        /// <summary>Tree level of this menu option</summary>
        protected int level = 0;

        /// <summary>
        /// A new Guid is made for each instance. DataTypeHelper.GetMenuID hashes these Guids, so a
        /// rebuilt tree of otherwise identical items produces a different menu ID.
        /// </summary>
        private Guid Id = Guid.NewGuid();
        private Bitmap icon = null;

        public PickTypeItem()
        {
        }

        public PickTypeItem(FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes dataType, int level, MenuInfo status)
        {
            __init(dataType, level, status);
        }

        /// <summary>
        /// Name and description are both the data type's text, and the tool type and subtype come
        /// from DataUtils, so this constructor needs only the data type.
        /// </summary>
        private void __init(FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes dataType, int level, MenuInfo status)
        {           
            name = PickBase.TypeAsString(dataType);
            description = PickBase.TypeAsString(dataType);
            pickDataType = dataType;
            pickToolType = DataUtils.MenuPickType(dataType);
            pickToolSubType = DataUtils.MenuPickSubType(dataType);

            this.status = status;
            this.level = level;
        }

        public PickTypeItem(System.String name, String description, PickToolType pickType, PickToolSubType pickSubType, FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes pickDataType, int level, MenuInfo status)
            : base(name, description, pickType, pickSubType, pickDataType)
        {
            this.status = status;
            this.level = level;
        }

        public PickTypeItem(System.String name, String description, PickToolType pickType, PickToolSubType pickSubType, FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes pickDataType, int level, MenuInfo status, Bitmap icon)
            : base(name, description, pickType, pickSubType, pickDataType)
        {
            this.status = status;
            this.level = level;
            this.icon = icon;
        }

        /// <summary>
        /// Items in this menu option
        /// </summary>
        public List<PickTypeItem> SubItems
        {
            // Returns the live list, so children are added to it directly. Nothing here updates a
            // child's Level to match its depth.
            get {return subItems;}
        }

        public Guid ID
        { get { return Id; } }

        /// <summary>
        /// Tree level of this menu option
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// Menu option state
        /// </summary>
        public MenuInfo Status
        {
            get { return status; }
            set { status = value; }
        }

        public PickToolType PickToolType
        {
            get { return pickToolType; }
            set { pickToolType = value; }
        }

        public PickToolSubType PickToolSubType
        {
            get { return pickToolSubType; }
            set { pickToolSubType = value; }
        }

        public FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes PickDataType
        {
            get { return pickDataType; }
            set { pickDataType = value; }
        }

        /// <summary>
        /// Menu option name - same as type name
        /// </summary>
        public String Name 
        { 
             get {return name;}
             set { name = value; }
        }
        
        /// <summary>
        /// Menu option description - same as name
        /// </summary>
        public String Description 
        { 
            get {return description;}
            set { description = value; }
        }

        public Bitmap Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// Pre-order walk: this item is visited first, then the children in list order. CanContinue
        /// is checked before the loop and before each child, so a visitor that sets it false
        /// anywhere stops the rest of this subtree and, through the parents' loops, the whole walk.
        /// It is not reset here, so a visitor left at false visits only the root of any later walk.
        /// </summary>
        public override void Accept(ObjectVisitor Visitor)
        {
            Visitor.VisitObject(this);

            if (Visitor.CanContinue)
            {
                foreach (PickTypeItem itm in SubItems)
                {
                    if (!Visitor.CanContinue)
                        break;

                    itm.Accept(Visitor);
                }
            }
        }        

        /// <summary>
        /// Sets Status on this item and on every descendant.
        /// </summary>
        public void SetState(MenuInfo state)
        {
            StateVisitor visitor = new StateVisitor(state);
            Accept(visitor);
        }

        /// <summary>
        /// Clears descendants depth-first before emptying this list, so any child still referenced
        /// elsewhere is left empty as well.
        /// </summary>
        public void Clear()
        {
            foreach (PickTypeItem child in subItems)
            {
                child.Clear();
            }
            subItems.Clear();
        }

        /// <summary>
        /// For example, an item named "Root" with three children gives "Root, 3 subitems", while a
        /// leaf gives just its name.
        /// </summary>
        public override String ToString()
        {
            if (SubItems.Count > 0)
            {
                return String.Format("{0}, {1} subitems", base.ToString(), SubItems.Count);
            }
            else
            {
                return base.ToString();
            }
        }
    }
    #endregion
}
