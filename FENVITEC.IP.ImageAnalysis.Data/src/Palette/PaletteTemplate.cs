/*
 * Keeps a tree of palette folders and items that pairs each pick data type and name with its
 * drawing style, plus a list of default data types for each pick tool type. A template is built
 * from a binary style file, loaded from XML, or cloned by binary serialization, and Fixup runs on
 * each of these paths to rebuild folder links. UpdateFromPickSet merges a pick set's styles into
 * the tree: it uses find to match existing items, copyAttributes to restyle them and addToFolder
 * to place new ones. FindItem and FindOriginalItem share a one-item cache, lastItem, and
 * RemoveItem clears it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using System.Runtime.Serialization.Formatters.Binary;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Enums;
using FENVITEC.IP.Charting;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
	/// <summary>
	/// A palette template: root folders of styled items, default data types for each pick tool, and
	/// picking settings. It is marked Serializable because Clone deep-copies it with
	/// BinaryFormatter, so every field it reaches must be serializable too.
	/// </summary>
	[Serializable]
    public class PaletteTemplate
	{
		/// <summary>
		/// A parameterless constructor is required by XmlSerializer in LoadFromXmlFile, and new
		/// templates start with no root folders.
		/// </summary>
		public PaletteTemplate()
		{
		}

        /// <summary>
        /// Builds an item named by the type's default name, taking its style from the attribute
        /// list's default for that type and name. Each call returns a new item, so items made for
        /// the same type do not share an instance.
        /// </summary>
        private static PaletteItem createItem(DataTypes.DataTypes dataType, DataTypeAttributeList dataTypeAttributeList)
        {
            string name = PickBase.TypeAsString(dataType);
            DataTypeDrawingAttributes attributes = dataTypeAttributeList.DefaultAttributes(dataType, name);

            return new PaletteItem(dataType, name, attributes);
        }

        /// <summary>
        /// Copies only the seven fill, pen and point-style fields. The target item keeps its own
        /// name, data type and parent, so a restyle never moves or renames it.
        /// </summary>
        private void copyAttributes(DataTypeDrawingAttributes oldAttributes, PaletteItemStyle newAttributes)
        {
            newAttributes.FillColor = oldAttributes.FillColor;
            newAttributes.FillTransparency = oldAttributes.FillTransparency;
            newAttributes.PenColor = oldAttributes.PenColor;
            newAttributes.PenStyle = oldAttributes.PenStyle;
            newAttributes.PenTransparency = oldAttributes.PenTransparency;
            newAttributes.PenWidth = oldAttributes.PenWidth;
            newAttributes.PointDrawingStyle = oldAttributes.PointDrawingStyle;
        }

        /// <summary>
        /// Pairs the matched palette item, which may be null, with whether the pick set's style
        /// should be applied at all. UpdateFromPickSet reads the two together to choose between
        /// restyling, adding or skipping.
        /// </summary>
        private class UpgradeItem
        {
            public PaletteItem Item { get; private set; }
            public bool Include { get; private set; }

            public UpgradeItem(PaletteItem item, bool include)
            {
                Item = item;
                Include = include;
            }
        }

        /// <summary>
        /// Matches one style from a pick set to a palette item, and relies on upgradedPaletteItems
        /// having been created by UpdateFromPickSet first. Example: the pick set has a style of
        /// type Fracture with a custom name. The exact lookup fails and the fallback finds the item
        /// that carries Fracture's default name. If that item is still unclaimed it is returned and
        /// claimed. A second custom Fracture style then finds it already claimed and gets null, so
        /// that style is added as a new item.
        /// </summary>
        private UpgradeItem find(ImagePickSet pickSet, DataTypeDrawingAttributes oldAttributes)
        {
            bool include = true;

            // First try the exact type and name pair, which succeeds for styles whose item already
            // exists under that name.
            PaletteItem result = FindItem(oldAttributes.PickBase, oldAttributes.TypeName);

            if (result == null)
            {
                // Falls back to the item named by the type's default name, so a renamed style can
                // restyle the stock item of its type.
                result = FindItem(oldAttributes.PickBase, PickBase.TypeAsString(oldAttributes.PickBase));
                
                if (result != null)
                {
                    // A fallback match is applied only when some pick in the set really uses this
                    // type and name. Otherwise Include becomes false, and the style is neither
                    // copied nor added.
                    if (!usedInPickSet(pickSet, oldAttributes))
                        include = false;

                    // Each stock item takes the styles of at most one renamed style per update.
                    // Later ones get null, and then a folder entry of their own.
                    if (upgradedPaletteItems.Contains(result))
                        result = null;
                }
            }

            // Exact matches are recorded as claimed too, so a later fallback for the same type
            // cannot overwrite a style that was just copied.
            if (result != null)
                upgradedPaletteItems.Add(result);

            return new UpgradeItem(result, include);
        }

        /// <summary>
        /// Linear scan of the pick set's data types; both the type and the name must match exactly.
        /// </summary>
        private bool usedInPickSet(ImagePickSet pickSet, DataTypeDrawingAttributes oldAttributes)
        {
            foreach (PickBase base1 in pickSet.DataTypes.Values)
            {
                if (base1.Type == oldAttributes.PickBase && base1.Name == oldAttributes.TypeName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the data type to its menu pick tool type and returns the first suitable folder
        /// found, searching root folders in order. Returns null when no root offers one.
        /// </summary>
        private PaletteFolder findSuitableFolder(DataTypeDrawingAttributes attributes)
        {
            PickToolType type = DataUtils.MenuPickType(attributes.PickBase);

            PaletteFolder result = null;

            foreach (PaletteFolder folder in _rootFolders)
            {
                result = folder.FindSuitableFolder(type);
                if (result != null)
                    return result;
            }

            return null;
        }

        /// <summary>
        /// When no suitable folder exists, the style is dropped without error. The new item is
        /// named by the style's TypeName and takes its attributes object directly.
        /// </summary>
        private void addToFolder(DataTypeDrawingAttributes attributes)
        {
            PaletteFolder folder = findSuitableFolder(attributes);

            if (folder != null)
            {
                var item = new PaletteItem(attributes.PickBase, attributes.TypeName, attributes);
                folder.AddItem(item);
            }
        }

        /// <summary>
        /// Builds the stock template with six root folders: Vector, Axis, Key Seat, Bed zone, Depth
        /// zone and Surface. Each root has its FolderType set, and its subfolders share the root's
        /// pick tool flags. If the style file is missing, the result is an empty template that is
        /// still flagged Default.
        /// </summary>
        static public PaletteTemplate GenerateDefaultTemplate(string rootPath)
        {
            var template = new PaletteTemplate();
            template.Default = true;

            // The style file is opened read-only in rootPath and decoded by
            // DataTypeAttributeList.ReadFromStream. Every item below takes its default style from
            // that list.
            var path = Path.Combine(rootPath, "Default Image Pick Styles.dat");
            if (File.Exists(path))
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var list = DataTypeAttributeList.ReadFromStream(stream);

                    // One flag mask covers area, breakout vector and hole tools, so all three pick
                    // tools can place items in the vector folders.
                    PickToolType pt = PickToolType.Area | PickToolType.BreakoutVector | PickToolType.Hole;
                    var rootFolder = new PaletteFolder("Vector Types", pt);
                    rootFolder.FolderType = FolderType.Vector;
                    template.AddItem(rootFolder, null);

                    var subFolder = new PaletteFolder("Induced Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.BreakoutVector, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Hole, list));
                    rootFolder.AddItem(subFolder);

                    subFolder = new PaletteFolder("Natural Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Vug, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Fossil, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Clast, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Crystal, list));
                    rootFolder.AddItem(subFolder);

                    subFolder = new PaletteFolder("Natural Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.UnknownFeature, list));
                    rootFolder.AddItem(subFolder);

                    pt = PickToolType.BreakoutAxis;
                    rootFolder = new PaletteFolder("Axis Types", pt);
                    rootFolder.FolderType = FolderType.Axis;
                    template.AddItem(rootFolder, null);

                    subFolder = new PaletteFolder("Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.BreakoutAxis, list));

                    // Three BreakoutAxis items share a data type and differ only by name; the
                    // later two change colours or the point style after creation. Upgrade adds the
                    // same two named items to older templates that lack them.
                    var item = createItem(DataTypes.DataTypes.BreakoutAxis, list);
                    item.Name = "Tensile Regions";
                    item.DrawingAttributes.PenColor = Color.Purple;
                    item.DrawingAttributes.FillColor = Color.Purple;
                    subFolder.AddItem(item);

                    item = createItem(DataTypes.DataTypes.BreakoutAxis, list);
                    item.Name = "Breakout Propeller";
                    item.DrawingAttributes.PointDrawingStyle = PointDrawingStyle.Bullseye;
                    subFolder.AddItem(item);
                    
                    rootFolder.AddItem(subFolder);

                    pt = PickToolType.KeySeat;
                    rootFolder = new PaletteFolder("Key Seat Types", pt);
                    rootFolder.FolderType = FolderType.KeySeat;
                    template.AddItem(rootFolder, null);

                    subFolder = new PaletteFolder("Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.KeySeat, list));
                    rootFolder.AddItem(subFolder);

                    pt = PickToolType.Zone;
                    rootFolder = new PaletteFolder("Zone Types", pt);
                    rootFolder.FolderType = FolderType.Bed;
                    template.AddItem(rootFolder, null);
                    
                    subFolder = new PaletteFolder("Sedimentary Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Bed, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.FaultDamageZone, list));
                    rootFolder.AddItem(subFolder);

                    pt = PickToolType.Zone;
                    rootFolder = new PaletteFolder("Depth Zone Types", pt);
                    rootFolder.FolderType = FolderType.Zone;
                    template.AddItem(rootFolder, null);

                    subFolder = new PaletteFolder("Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Zone, list));
                    rootFolder.AddItem(subFolder);

                    pt = PickToolType.Surface | PickToolType.Parallel;
                    rootFolder = new PaletteFolder("Planar and Fracture Types", pt);
                    rootFolder.FolderType = FolderType.Surface;
                    template.AddItem(rootFolder, null);              

                    subFolder = new PaletteFolder("Dip Types", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.AutoDip, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.ComputedDip, list));
                    rootFolder.AddItem(subFolder);
                    
                    PaletteFolder subFolder2;

                    subFolder = new PaletteFolder("Sedimentary Features", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Bedding, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.PlanarBedding, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Unclassified, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Unconformity, list));
                    
                    subFolder2 = new PaletteFolder("Bed Boundaries", pt);
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.BedBoundary, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.ErosionSurface, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.BoundingSurface, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.ScourSurface, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.LithologyBoundary, list));
                    subFolder.AddItem(subFolder2);

                    subFolder2 = new PaletteFolder("Cross Bedding", pt);
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.HighAngleCrossbed, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.LowAngleCrossbed, list));
                    subFolder.AddItem(subFolder2);

                    subFolder2 = new PaletteFolder("Deformed Bedding", pt);
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.DeformedBedding, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.SlumpedBedding, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.SlumpAxialPlane, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.DetachmentSurface, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.Injectite, list));
                    subFolder.AddItem(subFolder2);

                    rootFolder.AddItem(subFolder);
                    
                    subFolder = new PaletteFolder("Natural Fractures", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Fracture, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.ClosedFracture, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.OpenFracture, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.TensionGash, list));
                    
                    subFolder2 = new PaletteFolder("Joints", pt);
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.ContainedJoint, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.PinnateJoint, list));
                    subFolder.AddItem(subFolder2);

                    subFolder2 = new PaletteFolder("Faults", pt);
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.FaultPlane, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.NormalFault, list));
                    subFolder2.AddItem(createItem(DataTypes.DataTypes.ReverseFault, list));
                    subFolder.AddItem(subFolder2);

                    subFolder.AddItem(createItem(DataTypes.DataTypes.Stylolite, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.Slickolite, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.DeformationBand, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.MixedModeFracture, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.PolyphaseSlip, list));
                    rootFolder.AddItem(subFolder);
                    
                    subFolder = new PaletteFolder("Induced Fractures", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.DrillingEnhancedFracture, list));
                    subFolder.AddItem(createItem(DataTypes.DataTypes.PetalFracture, list));
                    rootFolder.AddItem(subFolder);
                    
                    subFolder = new PaletteFolder("Other", pt);
                    subFolder.AddItem(createItem(DataTypes.DataTypes.UnknownPlanarFeature, list));
                    rootFolder.AddItem(subFolder);                 
                }
            }
            return template;
        }
        /// <summary>
        /// Cache of the last item found by FindItem or FindOriginalItem, checked before the tree is
        /// walked. RemoveItem clears it so that a removed item is not returned.
        /// </summary>
        private PaletteItem lastItem;
        /// <summary>
        /// Items already matched during the current UpdateFromPickSet run. It is null until that
        /// method first runs and is replaced at the start of each run.
        /// </summary>
        private List<PaletteItem> upgradedPaletteItems;

        /// <summary>
        /// Nothing happens when the pick set has no attribute list. Otherwise each style is matched
        /// by find and then copied onto the item, added as a new item, or skipped.
        /// </summary>
        public void UpdateFromPickSet(ImagePickSet pickset)
        {
            DataTypeAttributeList attributeList = pickset.GetDataTypeAttributeList();
            
            if (attributeList != null)
            {
                // A new list each run means claims from an earlier pick set do not block matches
                // in this one.
                upgradedPaletteItems = new List<PaletteItem>();

                foreach (DataTypeDrawingAttributes attributes in attributeList.Attributes)
                {
                    var u = find(pickset, attributes);
                    // When Include is false the style is ignored, even if a matching item exists.
                    if (u.Include)
                    {
                        if (u.Item != null)
                        {
                            copyAttributes(attributes, u.Item.DrawingAttributes);
                        }
                        else
                        {
                            // A null Item with Include true means no usable existing item, so a
                            // new one is placed in the first folder that suits its pick tool.
                            addToFolder(attributes);
                        }
                    }
                }

                // The default data type list is filled by Init only while it is empty, so defaults
                // the user has already set survive an update.
                if (_defaultDataTypes.DefaultDataTypes.Count == 0)
                {
                    _defaultDataTypes.Init();
                }
            }
        }

        /// <summary>
        /// Requires a non-null folder. A PaletteFolder argument binds to the more specific overload
        /// below instead.
        /// </summary>
        public void AddItem(BaseItem item, PaletteFolder folder)
        {
            folder.AddItem(item);
        }

        /// <summary>
        /// A null folder makes the new folder a root. Adding to _rootFolders does not touch the
        /// folder's Parent here.
        /// </summary>
        public void AddItem(PaletteFolder item, PaletteFolder folder)
        {
            if (folder == null)
            {
                _rootFolders.Add(item);
            }
            else
                folder.AddItem(item);
        }

        /// <summary>
        /// Dropping onto a folder puts the item first in it. Dropping onto an item puts it just
        /// before that item, in the target's parent. The target's index is read after the item is
        /// taken out of its old parent. The moved item's Parent is set here, after the list insert.
        /// </summary>
        public void MoveItem(BaseItem item, BaseItem to)
        {
            PaletteFolder itemParent = item.Parent;

            if (to is PaletteFolder)
            {
                var toFolder = to as PaletteFolder;

                itemParent.RemoveItem(item);
                toFolder.Items.Insert(0, item);
                item.Parent = toFolder;
            }
            else
            {
                var toParent = to.Parent;

                itemParent.RemoveItem(item);
                // Example: the parent holds A, B, C and A is dropped onto C. Removing A leaves B,
                // C, so the index of C is 1 and A lands between them as B, A, C. If the target is
                // not in its parent's list, IndexOf gives -1 and Insert throws.
                var index = toParent.Items.IndexOf(to);
                toParent.Items.Insert(index, item);
                item.Parent = toParent;
            }
        }

        public void RemoveItem(BaseItem item)
        {
            item.Parent.RemoveItem(item);
            // The removed item may be the cached result, so the cache is cleared to keep FindItem
            // from returning an item that is no longer in the tree.
            lastItem = null;
        }

        /// <summary>
        /// Returns the first item whose name matches and whose data type matches, unless ignoreType
        /// is set, in which case only the name counts. The cache is tried first, and then root
        /// folders in order. A hit updates the cache, and null means no match.
        /// </summary>
        public PaletteItem FindItem(DataTypes.DataTypes dataType, string dataTypeName, bool ignoreType = false)
        {
            PaletteItem result = null;

            // With ignoreType the cached item matches on name alone, the same rule passed down to
            // the folder search.
            if (lastItem != null)
            {
                if (ignoreType || lastItem.DataType == dataType)
                {
                    if (lastItem.Name == dataTypeName)
                    {
                        result = lastItem;
                    }
                }
            }

            if (result == null)
            {
                // The first root that yields a match wins, so duplicate names in later roots are
                // never returned.
                foreach (PaletteFolder folder in _rootFolders)
                {
                    result = folder.FindItem(dataType, dataTypeName, ignoreType);
                    if (result != null)
                        break;
                }
            }

            if (result != null)
            {
                lastItem = result;
            }

            return result;
        }

        /// <summary>
        /// Same cache and search order as FindItem, but it compares OriginalName instead of Name
        /// and always checks the data type. It shares lastItem, so a hit here becomes the first
        /// candidate for FindItem.
        /// </summary>
        public PaletteItem FindOriginalItem(DataTypes.DataTypes dataType, string dataTypeName)
        {
            PaletteItem result = null;

            if (lastItem != null)
            {
                if (lastItem.DataType == dataType)
                {
                    if (lastItem.OriginalName == dataTypeName)
                    {
                        result = lastItem;
                    }
                }
            }

            if (result == null)
            {
                foreach (PaletteFolder folder in _rootFolders)
                {
                    result = folder.FindOriginalItem(dataType, dataTypeName);
                    if (result != null)
                        break;
                }
            }

            if (result != null)
            {
                lastItem = result;
            }

            return result;
        }

        /// <summary>
        /// Appends into the caller's list, root by root, without clearing it first.
        /// </summary>
        public void GetDataTypeNames(List<string> names)
        {
            foreach (PaletteFolder folder in _rootFolders)
            {
                folder.GetDataTypeNames(names);
            }
        }

        /// <summary>
        /// Sums the per-root counts. An empty template gives zero.
        /// </summary>
        public int UndefinedCount()
        {
            int count = 0;
            foreach (PaletteFolder folder in _rootFolders)
            {
                count += folder.UndefinedCount();
            }
            return count;
        }

        public int PickTypeCount()
        {
            int count = 0;
            foreach (PaletteFolder folder in _rootFolders)
            {
                count += folder.GetPickTypeCount();
            }
            return count;
        }

        public int PickCount()
        {
            int count = 0;
            foreach (PaletteFolder folder in _rootFolders)
            {
                count += folder.GetPickCount();
            }
            return count;
        }

        /// <summary>
        /// Public form of findSuitableFolder: it takes the tool type directly and returns the first
        /// root subtree's match, or null.
        /// </summary>
        public PaletteFolder FindSuitableFolder(PickToolType type)
        {
            PaletteFolder result = null;

            foreach (PaletteFolder folder in _rootFolders)
            {
                result = folder.FindSuitableFolder(type);
                if (result != null)
                    break;
            }

            return result;
        }

        /// <summary>
        /// The setter replaces the whole list without any Fixup, so callers should run Fixup
        /// afterwards to rebuild parent links.
        /// </summary>
        private List<PaletteFolder> _rootFolders = new List<PaletteFolder>();
        public List<PaletteFolder> RootFolders
        {
            get { return _rootFolders; }
            set { _rootFolders = value; }
        }

        private ImageResolution _resolutionGroup = ImageResolution.Undefined;
        public ImageResolution ResolutionGroup
        {
            get { return _resolutionGroup; }
            set { _resolutionGroup = value; }
        }

        private bool _isDefault = false;
        public bool Default
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        private bool _isReadOnly = false;
        public bool ReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        private int _pickingLevel = 0;
        public int PickingLevel
        {
            get { return _pickingLevel; }
            set { _pickingLevel = value; }
        }

        /// <summary>
        /// Maps a pick tool and sub-type to the default data type, or Undefined when none is set.
        /// Area picks are treated as breakout vector traces, breakout omega as Simple, and zone
        /// apparent-aperture as Simple zone. Example: Area with any sub-type looks for the
        /// BreakoutVector entry whose sub-type mask includes Trace.
        /// </summary>
        public DataTypes.DataTypes DefaultDataType(PickToolType pickType, PickToolSubType pickSubType)
        {
            DataTypes.DataTypes result = DataTypes.DataTypes.Undefined;

            PickToolType PickType = pickType;
            PickToolSubType PickSubType = pickSubType;

            if (PickType == PickToolType.Area)
            {
                PickType = PickToolType.BreakoutVector;
                PickSubType = PickToolSubType.Trace;
            } else
                if (PickType == PickToolType.BreakoutOmega)
                {
                    PickType = PickToolType.BreakoutOmega;
                    PickSubType = PickToolSubType.Simple;
                }
                else
                    if (PickType == PickToolType.Zone && PickSubType == PickToolSubType.ApparentAperture)
                        PickSubType = PickToolSubType.Simple;

            // Sub-types are bit flags, so an entry matches when it shares any bit with the
            // requested sub-type. The first such entry in list order wins.
            foreach (DefaultDataType item in _defaultDataTypes.DefaultDataTypes)
            {
                if (item.PickType == PickType && (item.PickSubType & PickSubType) > 0)
                {
                    result = item.PickBase;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Same normalization and first-match rule as DefaultDataType, but returns the entry's type
        /// name, or an empty string when none matches. Keep the two mappings in step.
        /// </summary>
        public string DefaultTypeName(PickToolType pickType, PickToolSubType pickSubType)
        {
            string result = "";

            PickToolType PickType = pickType;
            PickToolSubType PickSubType = pickSubType;

            if (PickType == PickToolType.Area)
            {
                PickType = PickToolType.BreakoutVector;
                PickSubType = PickToolSubType.Trace;
            }
            else
                if (PickType == PickToolType.BreakoutOmega)
                {
                    PickType = PickToolType.BreakoutOmega;
                    PickSubType = PickToolSubType.Simple;
                }
                else
                    if (PickType == PickToolType.Zone && PickSubType == PickToolSubType.ApparentAperture)
                        PickSubType = PickToolSubType.Simple;

            foreach (DefaultDataType item in _defaultDataTypes.DefaultDataTypes)
            {
                if (item.PickType == PickType && (item.PickSubType & PickSubType) > 0)
                {
                    result = item.TypeName;
                    break;
                }
            }

            return result;
        }
        
        /// <summary>
        /// No Area or Omega normalization is done here, so the caller passes the real tool type. If
        /// an entry for the tool, sub-type and name exists, only its data type changes. Otherwise
        /// the first entry for the tool and sub-type is replaced, keeping its sub-type mask, but
        /// only when the data type's own pick type equals pickType.
        /// </summary>
        public void SetDefaultDataType(PickToolType pickType, PickToolSubType pickSubType, DataTypes.DataTypes dataType, string typeName)
        {
            PickToolType PickType = pickType;
            PickToolSubType PickSubType = pickSubType;
            PickToolSubType originalPickSubType = pickSubType;
            PickToolType type1 = DataUtils.PickTypeFromDataType(dataType);

            bool found = false;

            // An exact hit needs the type name too, so two entries on one tool that differ by name
            // stay distinct.
            foreach (DefaultDataType item in _defaultDataTypes.DefaultDataTypes)
            {
                if (item.PickType == PickType && (item.PickSubType & PickSubType) > 0 && item.TypeName == typeName)
                {
                    found = true;
                    item.PickBase = dataType;
                    originalPickSubType = item.PickSubType;
                    break;
                }
            }

            // The first entry for the tool and sub-type is found whatever its name, and its
            // sub-type mask is reused. If there is none, the sub-type passed in is used for the
            // new entry.
            if (!found)
            {
                DefaultDataType existingEntry = null;

                foreach (DefaultDataType item in _defaultDataTypes.DefaultDataTypes)
                {
                    if (item.PickType == PickType && (item.PickSubType & PickSubType) > 0)
                    {
                        existingEntry = item;
                        originalPickSubType = item.PickSubType;

                        break;
                    }
                }

                // When the data type belongs to a different pick tool, nothing is changed and no
                // error is raised.
                if (type1 == PickType)
                {
                    if (existingEntry != null)
                    {
                        _defaultDataTypes.DefaultDataTypes.Remove(existingEntry);
                    }

                    // Replacing instead of adding keeps at most one entry per matched tool and
                    // sub-type, so DefaultDataType cannot pick a stale entry ahead of the new one.
                    DefaultDataType entry = new DefaultDataType(PickType, originalPickSubType, dataType, typeName);
                    _defaultDataTypes.DefaultDataTypes.Add(entry);
                }
            }
        }

        private double defaultQuality = 1;
        public double DefaultQuality { get { return defaultQuality; } set { defaultQuality = value; } }

        private bool displayDipUncert = false;
        public bool DisplayDipUncert { get { return displayDipUncert; } set { displayDipUncert = value; } }

        private bool useDefaultSinusoidWeights = true;
        
        public bool UseDefaultSinusoidWeights { get { return useDefaultSinusoidWeights; } set { useDefaultSinusoidWeights = value; } }
        
        private int defaultSinusoidWeight = 2;
        public int DefaultSinusoidWeight { get { return defaultSinusoidWeight; } set { defaultSinusoidWeight = value; } }

        /// <summary>
        /// Stops at the first root folder that reports the name, so the result is true if any root
        /// holds it.
        /// </summary>
        public bool IsDuplicateName(string name)
        {
            bool result = false;
            foreach (PaletteFolder folder in _rootFolders)
            {
                result = folder.IsDuplicateName(name);
                if (result)
                    break;
            }

            return result;
        }

        /// <summary>
        /// Every root appends to one shared list, passing this template and newTemplate so that
        /// folders can compare the two. An empty template returns an empty list.
        /// </summary>
        public List<PaletteConflict> FindConflicts(PaletteTemplate newTemplate, bool isEditing)
        {
            List<PaletteConflict> list = new List<PaletteConflict>();
            foreach (PaletteFolder folder in _rootFolders)
            {
                folder.FindConflicts(this, list, newTemplate, isEditing);
            }
            return list;
        }

        /// <summary>
        /// Deep copy through a binary round trip, so the copy shares no folders or items with this
        /// template.
        /// </summary>
        public PaletteTemplate Clone()
        {
            // Links are fixed before serializing so the copied graph matches a consistent tree.
            Fixup();

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // BinaryFormatter runs no field initializers on deserialize, so _fileName, which
                // is NonSerialized, comes back null in the copy.
                BinaryFormatter serializeFormatter = new BinaryFormatter();
                serializeFormatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                serializeFormatter.Serialize(memoryStream, this);

                memoryStream.Position = 0;
                var templ = serializeFormatter.Deserialize(memoryStream) as PaletteTemplate;
                // The copy gets its own Fixup so that its links point into the new graph.
                templ.Fixup();

                return templ;
            }
        }

        /// <summary>
        /// Maps a data type to the root folder kind that holds it, through its menu pick tool type.
        /// Zone tools split in two: the Zone type goes to Zone folders and every other zone type
        /// goes to Bed. Any unlisted tool value gives Undefined.
        /// </summary>
        static public FolderType GetFolderType(DataTypes.DataTypes dataType)
        {
            PickToolType pickToolType = DataUtils.MenuPickType(dataType);

            switch (pickToolType)
            {
                case PickToolType.Area:
                case PickToolType.BreakoutVector:
                case PickToolType.Hole:
                // Flag combinations are matched as exact values, so a mask with this full set of
                // bits also maps to Vector, while other mixed masks fall to default.
                case PickToolType.Area | PickToolType.BreakoutVector | PickToolType.Hole | PickToolType.BreakoutOmega:
                    return FolderType.Vector;

                case PickToolType.BreakoutAxis:
                    return FolderType.Axis;

                case PickToolType.KeySeat:
                    return FolderType.KeySeat;

                case PickToolType.Zone:
                    if (dataType == DataTypes.DataTypes.Zone)
                        return FolderType.Zone;
                    else
                        return FolderType.Bed;

                case PickToolType.Surface:
                case PickToolType.Parallel:
                case PickToolType.Surface | PickToolType.Parallel:
                    return FolderType.Surface;

                default:
                    return FolderType.Undefined;
            }
        }

        /// <summary>
        /// Returns the root folders, in root order, whose kind matches at least one pick type in
        /// the set. The inner break adds each folder at most once. A null pick set gives an empty
        /// list.
        /// </summary>
        public List<PaletteFolder> RootFoldersInPickSet(ImagePickSet pickSet)
        {
            List<PaletteFolder> folders = new List<PaletteFolder>();

            if (pickSet != null)
            {
                foreach (PaletteFolder folder in _rootFolders)
                {
                    foreach (DataTypes.PickBase pickBase in pickSet.DataTypes.Values)
                    {
                        if (folder.FolderType == GetFolderType(pickBase.Type))
                        {
                            folders.Add(folder);
                            break;
                        }
                    }
                }
            }

            return folders;
        }

        /// <summary>
        /// First root whose FolderType matches the pick's type, or null. When two roots share a
        /// kind, later ones are never returned.
        /// </summary>
        public PaletteFolder RootFolder(DataTypes.PickBase pick)
        {
            PaletteFolder folder = null;

            foreach (PaletteFolder f in _rootFolders)
            {
                if (f.FolderType == GetFolderType(pick.Type))
                {
                    folder = f;
                    break;
                }
            }

            return folder;
        }

        /// <summary>
        /// Resets the counters in every root subtree. LoadFromXmlFile calls it, so counts read from
        /// a file start fresh.
        /// </summary>
        public void ResetCount()
        {
            foreach (PaletteFolder folder in _rootFolders)
            {
                folder.ResetCount();
            }
        }

        /// <summary>
        /// The file name is kept out of both binary and XML output. Only SaveToXmlFile and
        /// LoadFromXmlFile set it.
        /// </summary>
        [NonSerialized]
        private string _fileName = "";
        [XmlIgnore]
        public string FileName
        {
            get { return _fileName; }
        }

        private string _templateName = "";
        public string TemplateName
        {
            get { return _templateName; }
            set { _templateName = value; }
        }

        /// <summary>
        /// Replaced as a whole by XML deserialization through the public setter. Fixup then passes
        /// this template to it.
        /// </summary>
        private DefaultDataTypeList _defaultDataTypes = new DefaultDataTypeList();
        public DefaultDataTypeList DefaultDataTypes
        {
            get { return _defaultDataTypes; }
            set { _defaultDataTypes = value; }
        }

        /// <summary>
        /// Must run before saving so that folder and default type links are consistent in the
        /// written file.
        /// </summary>
        public void PrepareForSerialization()
        {
            Fixup();
        }

        /// <summary>
        /// Walks each root with a null parent, so roots are treated as top level, and then fixes
        /// the default data type list against this template. It is called by Clone, by
        /// PrepareForSerialization and after loading.
        /// </summary>
        public void Fixup()
        {
            foreach (PaletteFolder folder in _rootFolders)
            {
                folder.Fixup(null);
            }

            DefaultDataTypes.Fixup(this);
        }

        /// <summary>
        /// Brings older templates up to date. Each Axis root gains the Tensile Regions and Breakout
        /// Propeller items, and each Vector root gains a Tensile Feature item, wherever these are
        /// missing. Each new item is added beside the stock item of its base type. When that base
        /// item is absent, nothing is added. Calling it again adds nothing, since the named items
        /// are then found.
        /// </summary>
        public void Upgrade()
        {
            foreach (PaletteFolder folder in _rootFolders)
            {
                if (folder.FolderType == FolderType.Axis)
                {
                    var axisItem = folder.FindItem(DataTypes.DataTypes.BreakoutAxis, "Tensile Regions");
                    if (axisItem == null)
                    {
                        var baseAxisItem = folder.FindItem(DataTypes.DataTypes.BreakoutAxis, PickBase.TypeAsString(DataTypes.DataTypes.BreakoutAxis));
                        if (baseAxisItem != null)
                        {
                            // The new item is built from the base item's attribute object and then
                            // recoloured. The settings match those in GenerateDefaultTemplate, so
                            // both paths give the same item.
                            var item = new PaletteItem(DataTypes.DataTypes.BreakoutAxis, "Tensile Regions", baseAxisItem.DrawingAttributes);
                            item.DrawingAttributes.PenColor = Color.Purple;
                            item.DrawingAttributes.FillColor = Color.Purple;

                            item.Parent = baseAxisItem.Parent;
                            var parent = baseAxisItem.Parent;
                            parent.AddItem(item);
                        }
                    }

                    axisItem = folder.FindItem(DataTypes.DataTypes.BreakoutAxis, "Breakout Propeller");
                    if (axisItem == null)
                    {
                        var baseAxisItem = folder.FindItem(DataTypes.DataTypes.BreakoutAxis, PickBase.TypeAsString(DataTypes.DataTypes.BreakoutAxis));
                        if (baseAxisItem != null)
                        {
                            var item = new PaletteItem(DataTypes.DataTypes.BreakoutAxis, "Breakout Propeller", baseAxisItem.DrawingAttributes);
                            item.DrawingAttributes.PointDrawingStyle = PointDrawingStyle.Bullseye;

                            item.Parent = baseAxisItem.Parent;
                            var parent = baseAxisItem.Parent;
                            parent.AddItem(item);
                        }
                    }
                }
                else if (folder.FolderType == FolderType.Vector)
                {
                    // The presence check uses TensileFracture and its name, while the base looked
                    // up below is the stock BreakoutVector item.
                    var axisItem = folder.FindItem(DataTypes.DataTypes.TensileFracture, "Tensile Feature");
                    if (axisItem == null)
                    {
                        var baseAxisItem = folder.FindItem(DataTypes.DataTypes.BreakoutVector, PickBase.TypeAsString(DataTypes.DataTypes.BreakoutVector));
                        if (baseAxisItem != null)
                        {
                            // Point style, fill colour and both transparency values are set after
                            // the item is built from the base vector style.
                            var item = new PaletteItem(DataTypes.DataTypes.TensileFracture, "Tensile Feature", baseAxisItem.DrawingAttributes);
                            item.DrawingAttributes.PointDrawingStyle = PointDrawingStyle.X;
                            item.DrawingAttributes.FillColor = System.Drawing.Color.Red;
                            item.DrawingAttributes.FillTransparency = 76;
                            item.DrawingAttributes.PenTransparency = 198;

                            item.Parent = baseAxisItem.Parent;
                            var parent = baseAxisItem.Parent;
                            parent.AddItem(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find named folder in the specified given parent folder.
        /// </summary>
        /// <param name="parent">If is null search only root folders. Otherwise search child folders of parent.</param>
        private PaletteFolder FindFolder(PaletteFolder parent, string name)
        {
            if (parent == null)
            {
                foreach (PaletteFolder item in _rootFolders)
                {
                    // string.Equals is an ordinal, case-sensitive match, and the first root with
                    // that name is returned.
                    if (item.Name.Equals(name))
                        return item;
                }
            }
            else
            {
                foreach (var item in parent.Items)
                {
                    if ((item is PaletteFolder) && (item.Name.Equals(name)))
                        return item as PaletteFolder;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an existing direct child, or root, with this name, or creates one with the given
        /// pick tool flags and folder kind. A child folder is appended last and gets its Parent
        /// set. A new root is added with no parent.
        /// </summary>
        private PaletteFolder FindOrCreateFolder(PaletteFolder parent, string name, PickToolType pickToolType, FolderType folderType)
        {
            var folder = FindFolder(parent, name);
            if (folder != null)
                return folder;

            folder = new PaletteFolder(name, pickToolType);
            folder.FolderType = folderType;
            if (parent == null)
            {
                _rootFolders.Add(folder);
            }
            else
            {
                parent.Items.Add(folder);
                folder.Parent = parent;
            }

            return folder;
        }

        /// <summary>
        /// Looks up the item inside parent by type and name. If none is found, adds one with fresh
        /// attributes where only the point style and pen colour are set. Returns null only when
        /// parent is null.
        /// </summary>
        private PaletteItem FindOrCreatePaletteItem(PaletteFolder parent, string name, DataTypes.DataTypes dataType, PointDrawingStyle style, Color clr)
        {
            if (parent == null)
                return null;

            var result = parent.FindItem(dataType, name);
            if (result == null)
            {
                var d = new DataTypeDrawingAttributes();
                d.PointDrawingStyle = style;
                d.PenColor = clr;

                result = new PaletteItem(dataType, name, d);
                result.Parent = parent;
                parent.AddItem(result);
            }

            return result;
        }

        /// <summary>
        /// Ensures a MeanDip item exists and returns it. It goes in a Dip Types folder under the
        /// Planar and Fracture Types root when that root exists. Otherwise it goes in a root folder
        /// named Dip Types with an Undefined kind, which GetFolderType-based lookups such as
        /// RootFolder never match.
        /// </summary>
        public PaletteItem FindOrCreateMeanDip()
        {
            var parentFolder = FindFolder(null, "Planar and Fracture Types");
            if (parentFolder != null)
            {
                var folder = FindOrCreateFolder(parentFolder, "Dip Types", PickToolType.Surface | PickToolType.Parallel, FolderType.Undefined);
                if (folder != null)
                {
                    return FindOrCreatePaletteItem(folder, PickBase.TypeAsString(DataTypes.DataTypes.MeanDip), DataTypes.DataTypes.MeanDip, PointDrawingStyle.Line, Color.Green);
                }
            }
            else
            {
                var folder = FindOrCreateFolder(null, "Dip Types", PickToolType.Surface | PickToolType.Parallel, FolderType.Undefined);
                if (folder != null)
                {
                    return FindOrCreatePaletteItem(folder, PickBase.TypeAsString(DataTypes.DataTypes.MeanDip), DataTypes.DataTypes.MeanDip, PointDrawingStyle.Line, Color.Green);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false on any exception and swallows the error. The file name is recorded before
        /// writing, so FileName changes even when the save fails.
        /// </summary>
        public bool SaveToXmlFile(string fileName)
        {
            bool result = false;

            try
            {
                _fileName = fileName;
                PrepareForSerialization();

                // FileMode.Create overwrites an existing file, so a failed write can leave it
                // truncated.
                using (FileStream f = new FileStream(fileName, FileMode.Create))
                {
                    // The concrete folder, item and default-type classes are listed for
                    // XmlSerializer so they can be written where members are typed as their base
                    // types. The loader uses the same list.
                    var knownTypes = new Type[4] { typeof(PaletteFolder), typeof(PaletteItem), typeof(DefaultDataTypeList), typeof(DefaultDataType) };
                    var serializer = new XmlSerializer(this.GetType(), knownTypes);
                    serializer.Serialize(f, this);
                }
                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Reads a template from XML, or takes TemplateManager's default when the file does not
        /// exist. Any exception is swallowed, and the method returns whatever template had been
        /// assigned by then, which is null if deserialization failed.
        /// </summary>
        static public PaletteTemplate LoadFromXmlFile(string fileName)
        {
            PaletteTemplate template = null;

            try
            {
                if (File.Exists(fileName))
                {
                    using (FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var knownTypes = new Type[4] { typeof(PaletteFolder), typeof(PaletteItem), typeof(DefaultDataTypeList), typeof(DefaultDataType) };
                        var serializer = new XmlSerializer(typeof(PaletteTemplate), knownTypes);
                        template = serializer.Deserialize(f) as PaletteTemplate;
                        // The file name is set by hand because it is excluded from XML.
                        template._fileName = fileName;
                        template.ResetCount();
                        // The template name always comes from the file name without extension,
                        // overriding any name stored in the file.
                        template.TemplateName = Path.GetFileNameWithoutExtension(fileName);
                    }
                }
                else
                {
                    template = TemplateManager.DefaultTemplate();
                }

                // Runs on both the loaded and the default template, so parent links exist before
                // use. A null template throws here, the exception is caught, and null is returned.
                template.Fixup();
            }
            catch
            {
            }

            return template;
        }
    }
}
