/*
 * Keeps one cached SelectDataTypeMenu per ImagePickSet inside a single shared instance, and resets
 * a pick set's cached menu when the event aggregator publishes a pick-set, pick-item or
 * drawing-attributes event for that pick set. Menus are created only when a static entry point
 * asks for one; event handlers never create them. Accept walks the menu with a visitor, Reset
 * resets it, and GetMenuID hashes the menu's tree of item IDs. The constructor subscribes to the
 * events and the finalizer unsubscribes from them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using FENVITEC.IP.API.Services;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    public class DataTypeHelper
    {
        /// <summary>
        /// Entries are added only by menu() and nothing in this class removes them, so events can
        /// reset only pick sets that a static call has already requested.
        /// </summary>
        private Dictionary<ImagePickSet, SelectDataTypeMenu> menus = new Dictionary<ImagePickSet, SelectDataTypeMenu>();

        private void reset(ImagePickSet pickSet)
        {
            if (menus.ContainsKey(pickSet))
            {
                SelectDataTypeMenu menu = menus[pickSet];
                menu.Reset(pickSet);
            }
        }

        /// <summary>
        /// A null pick set returns null before the dictionary is touched, because Dictionary
        /// lookups throw on a null key. Otherwise the first call for a pick set builds and caches
        /// its menu, and later calls return that same instance.
        /// </summary>
        private SelectDataTypeMenu menu(ImagePickSet pickSet)
        {
            if (pickSet != null)
            {
                if (menus.ContainsKey(pickSet))
                {
                    return menus[pickSet];
                }
                else
                {
                    SelectDataTypeMenu menu = new SelectDataTypeMenu(pickSet);
                    menus.Add(pickSet, menu);
                    return menu;
                }
            }
            return null;
        }

        private void resetDataMenu(PickSetEventArgs args)
        {
            reset(args.PickSet);
        }

        /// <summary>
        /// Every filter lets an event through only when its pick set already has a cached menu, and
        /// the paired handler then resets that menu.
        /// </summary>
        private Boolean resetDataMenuFilter(PickSetEventArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private void picksChanged(PickSetEventArgs args)
        {
            reset(args.PickSet);
        }

        private Boolean picksChangedFilter(PickSetEventArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private void pickModified(PickSetItemArgs args)
        {
            reset(args.PickSet);
        }

        private Boolean pickModifiedFilter(PickSetItemArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private void pickAdded(PickSetItemArgs args)
        {
            reset(args.PickSet);
        }

        private Boolean pickAddedFilter(PickSetItemArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private void pickDeleted(PickSetItemArgs args)
        {
            reset(args.PickSet);
        }

        private Boolean pickDeletedFilter(PickSetItemArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private void pickSetRemoved(PickSetEventArgs args)
        {
            reset(args.PickSet);
        }

        private Boolean pickSetRemovedFilter(PickSetEventArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private void paletteChanged(DrawingAttributesChangedArgs args)
        {
            reset(args.PickSet);
        }


        private Boolean paletteChangedFilter(DrawingAttributesChangedArgs args)
        {
            return menus.ContainsKey(args.PickSet);
        }

        private DataTypeHelper()
        {
            hookGlobalEvents();
        }

        ~DataTypeHelper()
        {
            unhookGlobalEvents();
        }

        private void hookGlobalEvents()
        {
            IEventAggregator events = ServiceContainer.Instance.GetService<IEventAggregator>();
            events.GetEvent<PickSetResetMenusEvent>().Subscribe(resetDataMenu, resetDataMenuFilter);
            events.GetEvent<PickSetChangedEvent>().Subscribe(picksChanged, picksChangedFilter);
            events.GetEvent<PickSetItemUpdatedEvent>().Subscribe(pickModified, pickModifiedFilter);
            events.GetEvent<PickSetItemAddedEvent>().Subscribe(pickAdded, pickAddedFilter);
            events.GetEvent<PickSetItemDeletedEvent>().Subscribe(pickDeleted, pickDeletedFilter);
            events.GetEvent<PickSetRemovedEvent>().Subscribe(pickSetRemoved, pickSetRemovedFilter);
            events.GetEvent<DrawingAttributesChangedEvent>().Subscribe(paletteChanged, paletteChangedFilter);
        }

        internal void unhookGlobalEvents()
        {
            IEventAggregator events = ServiceContainer.Instance.GetService<IEventAggregator>();
            events.GetEvent<PickSetResetMenusEvent>().Unsubscribe(resetDataMenu);
            events.GetEvent<PickSetChangedEvent>().Unsubscribe(picksChanged);
            events.GetEvent<PickSetItemUpdatedEvent>().Unsubscribe(pickModified);
            events.GetEvent<PickSetItemAddedEvent>().Unsubscribe(pickAdded);
            events.GetEvent<PickSetItemDeletedEvent>().Unsubscribe(pickDeleted);
            events.GetEvent<PickSetRemovedEvent>().Unsubscribe(pickSetRemoved);
            events.GetEvent<DrawingAttributesChangedEvent>().Unsubscribe(paletteChanged);
        }

        /// <summary>
        /// This is created when the class is first used, which runs the constructor's
        /// subscriptions, so an IEventAggregator must already be registered in ServiceContainer by
        /// then.
        /// </summary>
        private static DataTypeHelper instance = new DataTypeHelper();

        public static void Accept(ImagePickSet pickSet, ObjectVisitor visitor)
        {
            SelectDataTypeMenu menu = instance.menu(pickSet);
            if (menu != null)
            {
                menu.Accept(visitor);
            }
        }

        public static void Reset(ImagePickSet pickSet)
        {
            SelectDataTypeMenu menu = instance.menu(pickSet);
            if (menu != null)
            {
                menu.Reset(pickSet);
            }
        }

        /// <summary>
        /// Returns an empty string for a null pick set. Otherwise the pre-order ID string is hashed
        /// with MD5, and its 16 bytes always Base64-encode to 24 characters. Each PickTypeItem gets
        /// a new Guid when it is constructed, so the ID changes whenever any item in the tree is
        /// replaced by a new instance, even if the replacement looks the same.
        /// </summary>
        public static String GetMenuID(ImagePickSet pickSet)
        {
            SelectDataTypeMenu menu = instance.menu(pickSet);
            if (menu != null)
            {
                String menuID = BuildMenuID(menu);
                byte[] hash = new MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(menuID));
                return Convert.ToBase64String(hash);
            }
            return "";
        }

        /// <summary>
        /// Recursive pre-order join: the item's Guid, then "|" and the string for each child in
        /// turn. For example, a root with children A (which has child A1) and B gives
        /// "root|A|A1|B".
        /// </summary>
        private static String BuildMenuID(Utils.PickTypeItem menu)
        {
            String rv = menu.ID.ToString();
            foreach (PickTypeItem child in menu.SubItems)
            {
                rv = rv + "|" + BuildMenuID(child);
            }
            return rv;
        }
    }
}
