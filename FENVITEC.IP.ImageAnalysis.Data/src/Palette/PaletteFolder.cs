using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
    /// <summary>
    /// A folder of the palette: palette items and sub folders, in the order the palette shows
    /// them. A folder offers the pick tools of its mask to the items it takes.
    /// </summary>
    [Serializable]
    public class PaletteFolder : BaseItem
    {
        private PickToolType _pickToolType;
        private FolderType _folderType = FolderType.Undefined;
        private List<BaseItem> _items = new List<BaseItem>();

        public PaletteFolder()
        {
        }

        public PaletteFolder(string name, PickToolType pickToolType)
        {
            Name = name;
            _pickToolType = pickToolType;
        }

        public FolderType FolderType
        {
            get { return _folderType; }
            set { _folderType = value; }
        }

        public List<BaseItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        protected override PaletteFolder GetRoot()
        {
            return Parent == null ? this : Parent.Root;
        }

        public override PickToolType GetPickToolType()
        {
            return _pickToolType;
        }

        protected override void SetPickToolType(PickToolType value)
        {
            _pickToolType = value;
        }

        /// <summary>Links the folder to its parent and each of its items to the folder.</summary>
        public override void Fixup(BaseItem parent)
        {
            Parent = parent as PaletteFolder;
            foreach (BaseItem item in _items)
                item.Fixup(this);
        }

        /// <summary>True when the item lies in this folder, directly or in a sub folder.</summary>
        public override bool IsParent(BaseItem item)
        {
            for (PaletteFolder folder = item.Parent; folder != null; folder = folder.Parent)
            {
                if (folder == this)
                    return true;
            }
            return false;
        }

        public void AddItem(BaseItem item)
        {
            _items.Add(item);
            item.Parent = this;
        }

        public void RemoveItem(BaseItem item)
        {
            _items.Remove(item);
        }

        /// <summary>Depth first, every palette item of the folder.</summary>
        private IEnumerable<PaletteItem> AllItems()
        {
            foreach (BaseItem item in _items)
            {
                var folder = item as PaletteFolder;
                if (folder != null)
                {
                    foreach (PaletteItem inner in folder.AllItems())
                        yield return inner;
                }
                else if (item is PaletteItem)
                    yield return (PaletteItem)item;
            }
        }

        /// <summary>This folder when its mask offers one of the tools, else null.</summary>
        public PaletteFolder FindSuitableFolder(PickToolType type)
        {
            return (_pickToolType & type) != 0 ? this : null;
        }

        public PaletteItem FindItem(DataTypes.DataTypes dataType, string dataTypeName, bool ignoreType = false)
        {
            foreach (PaletteItem item in AllItems())
            {
                if ((ignoreType || item.DataType == dataType) && item.Name == dataTypeName)
                    return item;
            }
            return null;
        }

        public PaletteItem FindOriginalItem(DataTypes.DataTypes dataType, string dataTypeName)
        {
            foreach (PaletteItem item in AllItems())
            {
                if (item.DataType == dataType && item.OriginalName == dataTypeName)
                    return item;
            }
            return null;
        }

        public void GetDataTypeNames(List<string> names)
        {
            foreach (PaletteItem item in AllItems())
                names.Add(item.Name);
        }

        /// <summary>The data types of the folder's items, together.</summary>
        public DataTypes.DataTypes GetDataTypes()
        {
            DataTypes.DataTypes result = DataTypes.DataTypes.Undefined;
            foreach (PaletteItem item in AllItems())
                result |= item.DataType;
            return result;
        }

        public int UndefinedCount()
        {
            int count = 0;
            foreach (PaletteItem item in AllItems())
            {
                if (item.DataType == DataTypes.DataTypes.Undefined)
                    count++;
            }
            return count;
        }

        /// <summary>The number of palette items (pick types) in the folder.</summary>
        public int GetPickTypeCount()
        {
            int count = 0;
            foreach (PaletteItem item in AllItems())
                count++;
            return count;
        }

        /// <summary>The number of picks counted against the folder's items.</summary>
        public int GetPickCount()
        {
            int count = 0;
            foreach (PaletteItem item in AllItems())
                count += item.PickCount;
            return count;
        }

        public bool IsDuplicateName(string name)
        {
            return FindItem(DataTypes.DataTypes.Undefined, name, true) != null;
        }

        public void ResetCount()
        {
            foreach (PaletteItem item in AllItems())
                item.SetCount(0);
        }

        /// <summary>
        /// Adds a conflict for each item of this folder that newTemplate lacks, holds under
        /// another data type, or holds in a folder of another name. Unless editing, only items
        /// that picks use are checked.
        /// </summary>
        public void FindConflicts(PaletteTemplate template, List<PaletteConflict> conflicts, PaletteTemplate newTemplate, bool isEditing)
        {
            foreach (PaletteItem item in AllItems())
            {
                if (!isEditing && item.PickCount == 0)
                    continue;
                var conflict = new PaletteConflict
                {
                    OriginalDataType = item.DataType,
                    OriginalDataTypeName = item.Name,
                    PickCount = item.PickCount
                };
                PaletteItem planned = newTemplate.FindItem(item.DataType, item.Name, true);
                if (planned == null)
                {
                    conflict.DoesntExist = true;
                }
                else
                {
                    conflict.PlannedDataType = planned.DataType;
                    conflict.PlannedDataTypeName = planned.Name;
                    if (planned.DataType != item.DataType)
                        conflict.Rename = true;
                    else if (planned.Parent == null || item.Parent == null || planned.Parent.Name != item.Parent.Name)
                        conflict.Parent = true;
                    else
                        continue;
                }
                conflicts.Add(conflict);
            }
        }
    }

    /// <summary>
    /// A pick type of the palette: a data type under a name, with the style its picks are drawn
    /// in and the number of picks of it in the pick set.
    /// </summary>
    [Serializable]
    public class PaletteItem : BaseItem
    {
        private DataTypes.DataTypes _dataType;
        private PaletteItemStyle _drawingAttributes = new PaletteItemStyle();
        private PickToolType _pickToolType;

        [NonSerialized]
        private int _pickCount;

        public PaletteItem()
        {
        }

        public PaletteItem(DataTypes.DataTypes dataType, string name, DataTypeDrawingAttributes attributes)
            : this(dataType, name)
        {
            _drawingAttributes.CopyFrom(attributes.PenWidth, attributes.PenColor, attributes.PenStyle, attributes.PenTransparency,
                attributes.FillColor, attributes.FillTransparency, attributes.PointDrawingStyle);
        }

        /// <summary>The item takes a copy of the style.</summary>
        public PaletteItem(DataTypes.DataTypes dataType, string name, PaletteItemStyle attributes)
            : this(dataType, name)
        {
            _drawingAttributes.CopyFrom(attributes.PenWidth, attributes.PenColor, attributes.PenStyle, attributes.PenTransparency,
                attributes.FillColor, attributes.FillTransparency, attributes.PointDrawingStyle);
        }

        private PaletteItem(DataTypes.DataTypes dataType, string name)
        {
            _dataType = dataType;
            _pickToolType = Utils.DataUtils.MenuPickType(dataType);
            Name = name;
        }

        public DataTypes.DataTypes DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public PaletteItemStyle DrawingAttributes
        {
            get { return _drawingAttributes; }
            set { _drawingAttributes = value; }
        }

        [XmlIgnore]
        public int PickCount
        {
            get { return _pickCount; }
        }

        public void SetCount(int count)
        {
            _pickCount = count;
        }

        protected override PaletteFolder GetRoot()
        {
            return Parent == null ? null : Parent.Root;
        }

        public override PickToolType GetPickToolType()
        {
            return _pickToolType;
        }

        protected override void SetPickToolType(PickToolType value)
        {
            _pickToolType = value;
        }

        public override void Fixup(BaseItem parent)
        {
            Parent = parent as PaletteFolder;
        }

        public override bool IsParent(BaseItem item)
        {
            return false;
        }
    }
}
