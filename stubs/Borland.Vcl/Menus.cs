// Stand-in for the VCL.NET runtime (unit Menus): a form's main menu over a WinForms MenuStrip.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TMenuItem : Component
    {
        private readonly ToolStripItemCollection children;
        private readonly ToolStripMenuItem item;

        /// <summary>
        /// AOwner is ignored here; in VCL the owner frees the item when it is itself freed.
        /// </summary>
        public TMenuItem(Component AOwner)
        {
            item = new ToolStripMenuItem();
            item.Click += (sender, e) => Click();
            children = item.DropDownItems;
        }

        /// <summary>The root item of a main menu: its children are the menu bar's items.</summary>
        internal TMenuItem(ToolStripItemCollection menuBarItems)
        {
            children = menuBarItems;
        }

        public string Caption
        {
            get { return item.Text; }
            set { item.Text = value; }
        }

        public bool Enabled
        {
            get { return item.Enabled; }
            set { item.Enabled = value; }
        }

        public TNotifyEvent OnClick { get; set; }

        public int Tag { get; set; }

        public void Add(TMenuItem Item)
        {
            children.Add(Item.item);
        }

        /// <summary>
        /// Only removes the items from the menu; VCL's Clear also frees them.
        /// </summary>
        public void Clear()
        {
            children.Clear();
        }

        public void Click()
        {
            OnClick?.Invoke(this);
        }
    }

    public class TMainMenu : Component
    {
        public TMainMenu(Component AOwner)
        {
            Strip = new MenuStrip();
            Items = new TMenuItem(Strip.Items);
        }

        internal MenuStrip Strip { get; private set; }

        public TMenuItem Items { get; private set; }
    }
}
