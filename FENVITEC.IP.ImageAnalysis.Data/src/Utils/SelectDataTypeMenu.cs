/*
 * Builds a menu tree of pick types from a pick set's palette template. Reset empties the menu,
 * then, for each of five tool types, finds the root palette folders of the matching folder type
 * and walks them recursively. Nested folders become group entries, and palette items become
 * selectable entries. Root folders get no entry of their own, so their contents appear at the
 * menu's top level. Reset must be called again for the menu to reflect later template changes.
 */
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using System.Xml.Serialization;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.Utils;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    /// <summary>
    /// Handles providing info on the types of things that the user wants to draw on the core photo
    /// </summary>
    public class SelectDataTypeMenu : PickTypeItem
    {
        public SelectDataTypeMenu(ImagePickSet pickSet)
        {
            Reset(pickSet);
        }

        public void Reset(ImagePickSet pickSet)
        {
            // Clearing first lets Reset rebuild without duplicating entries. The order of the
            // calls below is the order of the sections in the menu.
            Clear();

            AddMenuForFolder(pickSet, PickToolType.BreakoutVector);
            AddMenuForFolder(pickSet, PickToolType.BreakoutAxis);
            AddMenuForFolder(pickSet, PickToolType.KeySeat);
            AddMenuForFolder(pickSet, PickToolType.Zone);
            AddMenuForFolder(pickSet, PickToolType.Surface);
        }

        private void AddMenuForFolder(ImagePickSet pickSet, PickToolType pickToolType)
        {
            FolderType folderType = GetFolderType(pickToolType);

            // Every root folder of the mapped type is added, so several matching folders all land
            // in the same top-level list. Level −1 marks a root folder, which gets no group entry.
            foreach (PaletteFolder pf in pickSet.PaletteTemplate.RootFolders)
            {
                if (pf.FolderType == folderType)
                    AddPickFolder(null, pf, -1);
            }
        }

        private void AddPickFolder(PickTypeItem rootItem, PaletteFolder folder, int level)
        {
            PickTypeItem pti = null;

            // Folders at level 0 and deeper become group entries carrying the folder's tool type
            // and data types. Items go under pti, or straight onto this menu when pti is null at
            // the root.
            if (level >= 0)
            {
                pti = new PickTypeItem(folder.Name, folder.Name, folder.GetPickToolType(), 
                            PickToolSubType.Undefined, folder.GetDataTypes(), level,
                            (MenuInfo.Visible | MenuInfo.Enabled | MenuInfo.Group));
            }

            foreach (Palette.BaseItem bi in folder.Items)
            {
                PaletteFolder pf1 = bi as PaletteFolder;
                
                if (pf1 != null)
                    AddPickFolder(pti, pf1, level + 1);
                else
                {
                    PaletteItem bitem = bi as PaletteItem;
                    if (bitem != null)
                    {
                        PickTypeItem pti2 = new PickTypeItem(bitem.Name, bitem.Name,
                            DataUtils.MenuPickType(bitem.DataType),
                            DataUtils.MenuPickSubType(bitem.DataType), bitem.DataType, level + 1,
                            MenuInfo.Visible | MenuInfo.Enabled);
                        if (pti != null)
                        {
                            pti.SubItems.Add(pti2);
                        }
                        else
                            SubItems.Add(pti2);
                    }
                }
            }

            // pti is attached only after its children are filled. Siblings still keep their order
            // because each recursive call returns before the next item is read, and level-0 groups
            // have a null rootItem, so they go to the top. Example: a root holding item A and
            // subfolder S, where S holds B, yields A and S at the top and B under S.
            if (pti != null)
            {
                if ((rootItem != null) && (level > 0))
                    rootItem.SubItems.Add(pti);
                else
                    SubItems.Add(pti);
            }
        }

        private FolderType GetFolderType(PickToolType PickToolType)
        {
            // BreakoutOmega shares the Vector folders. Unlisted types map to Undefined, which then
            // matches any root folder whose type is Undefined.
            switch (PickToolType)
            {
                case PickToolType.BreakoutVector:
                case PickToolType.BreakoutOmega: return FolderType.Vector;
                case PickToolType.BreakoutAxis: return FolderType.Axis;
                case PickToolType.KeySeat: return FolderType.KeySeat;
                case PickToolType.Surface: return FolderType.Surface;
                case PickToolType.Zone: return FolderType.Zone;
                default: return FolderType.Undefined;
            }
        }
    }
}
