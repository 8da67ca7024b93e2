/*
 * Represents one row of an inspector grid, holding its caption, style, value and an optional data
 * object, and reaching the owning inspector through its collection. Changes that alter the row
 * list, such as caption or visibility, rebuild the inspector unless it is loading; value and style
 * changes only repaint it. Selection-style rows get their choices from the OnGetItems handler and
 * find the chosen entry through OnGetItemIndex, the Data object or the text of the value. Each
 * event holds a single handler.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Chart;
using Editors;
using TeCanvas;
using TeeGTools.Units;
using TeEngine;
using TeePenDlg.Units;
using TeeProCo.Units;
#pragma warning disable 109

namespace TeeInspector
{
	[Borland.Delphi.TUnitName("TeeInspector")]
	public class TInspectorItem : TCollectionItem
	{
		/// <summary>
		/// Finds the inspector through the owning collection; this only works when that collection
		/// is a TInspectorItems, because the as-cast yields null for any other collection.
		/// </summary>
		public TTeeInspector Inspector()
		{
			TTeeInspector result = default(TTeeInspector);
			result = (this.Collection as TInspectorItems).Inspector;
			return result;
		}
		internal string FCaption = null;
		internal object FData = null;
		[Browsable(false)]
		public Object Data
		{
			get
			{
				Object result = default(Object);
				result = this.FData;
				return result;
			}
			[param: In]
			set
			{
				this.SetData(value);
			}
		}
		internal bool FEnabled = false;
		internal bool FExpanded = false;
		internal object FOwner = null;
		[Browsable(false)]
		public Object Owner
		{
			get
			{
				Object result = default(Object);
				result = this.FOwner;
				return result;
			}
			set
			{
				this.FOwner = value;
			}
		}
		internal TInspectorItemStyle FStyle = TInspectorItemStyle.iiButton;
		/// <summary>
		/// Variant-style value; GetSelectedIndex treats an empty variant as "no value".
		/// </summary>
		internal object FValue;
		internal bool FVisible = false;
		internal object IData = null;
		internal TInspectorItem IParent = null;
		[Browsable(false)]
		public TInspectorItem Parent
		{
			get
			{
				TInspectorItem result = default(TInspectorItem);
				result = this.IParent;
				return result;
			}
			set
			{
				this.IParent = value;
			}
		}
		[Browsable(true)]
		public string Caption
		{
			get
			{
				string result = default(string);
				result = this.FCaption;
				return result;
			}
			[param: In]
			set
			{
				this.SetCaption(value);
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(-1)))]
		public bool Enabled
		{
			get
			{
				bool result = false;
				result = this.FEnabled;
				return result;
			}
			set
			{
				this.FEnabled = value;
			}
		}
		[Browsable(true)]
		public bool Expanded
		{
			get
			{
				bool result = false;
				result = this.FExpanded;
				return result;
			}
			set
			{
				this.FExpanded = value;
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(0)))]
		public TInspectorItemStyle Style
		{
			get
			{
				TInspectorItemStyle result = default(TInspectorItemStyle);
				result = this.FStyle;
				return result;
			}
			[param: In]
			set
			{
				this.SetStyle(value);
			}
		}
		[Browsable(true), Borland.Vcl.Variant]
		public Object Value
		{
			[return: Borland.Vcl.Variant]
			get
			{
				object result = default(object);
				result = this.FValue;
				return result;
			}
			[param: In]
			[param: Borland.Vcl.Variant]
			set
			{
				this.SetValue(value);
			}
		}
		[Browsable(true), DefaultValue(unchecked((short)(-1)))]
		public bool Visible
		{
			get
			{
				bool result = false;
				result = this.FVisible;
				return result;
			}
			[param: In]
			set
			{
				this.SetVisible(value);
			}
		}
		internal TNotifyEvent FOnChange = null;
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent result = default(TNotifyEvent);
			result = this.FOnChange;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			this.FOnChange = Value;
		}
		/// <summary>
		/// Only one handler is kept: add overwrites any earlier handler and remove clears it
		/// whatever delegate is passed. The other events below follow the same rule.
		/// </summary>
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnChange(null);
			}
		}
		internal TGetItemIndex FOnGetItemIndex = null;
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetItemIndex get_OnGetItemIndex()
		{
			TGetItemIndex result = default(TGetItemIndex);
			result = this.FOnGetItemIndex;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetItemIndex(TGetItemIndex Value)
		{
			this.FOnGetItemIndex = Value;
		}
		public event TGetItemIndex OnGetItemIndex
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnGetItemIndex(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnGetItemIndex(null);
			}
		}
		internal TGetInspectorItems FOnGetItems = null;
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetInspectorItems get_OnGetItems()
		{
			TGetInspectorItems result = default(TGetInspectorItems);
			result = this.FOnGetItems;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetItems(TGetInspectorItems Value)
		{
			this.FOnGetItems = Value;
		}
		public event TGetInspectorItems OnGetItems
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnGetItems(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnGetItems(null);
			}
		}
		internal TSetItemIndex FOnSetItemIndex = null;
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSetItemIndex get_OnSetItemIndex()
		{
			TSetItemIndex result = default(TSetItemIndex);
			result = this.FOnSetItemIndex;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSetItemIndex(TSetItemIndex Value)
		{
			this.FOnSetItemIndex = Value;
		}
		public event TSetItemIndex OnSetItemIndex
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnSetItemIndex(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnSetItemIndex(null);
			}
		}
		/// <summary>
		/// Raises OnChange with this item as sender, only when a handler is set.
		/// </summary>
		internal void Changed()
		{
			if (this.FOnChange != null)
			{
				this.FOnChange(this);
			}
		}
		/// <summary>
		/// Skips the rebuild while the inspector is still loading, so items created during
		/// streaming do not each trigger one.
		/// </summary>
		internal void RebuildInspector()
		{
			if ((TComponentHelper.get_ComponentState(this.Inspector()) & TComponentState.csLoading) == 0)
			{
				this.Inspector().Rebuild();
			}
		}
		/// <summary>
		/// Rebuilds only when the caption text really changes, compared with WStrCmp.
		/// </summary>
		internal void SetCaption([In] string Value)
		{
			if (Borland.Delphi.Units.System.WStrCmp(this.FCaption, Value) != 0)
			{
				this.FCaption = Value;
				this.RebuildInspector();
			}
		}
		internal void SetVisible([In] bool Value)
		{
			if (this.FVisible != Value)
			{
				this.FVisible = Value;
				this.RebuildInspector();
			}
		}
		/// <summary>
		/// Always stores the value and repaints the inspector without a rebuild, since the set of
		/// rows stays the same.
		/// </summary>
		internal void SetValue([In][Borland.Vcl.Variant] object Value)
		{
			this.FValue = Value;
			((TWinControl) this.Inspector()).Invalidate();
		}
		/// <summary>
		/// For a selection row that is the grid's current row, new data also moves the combo to the
		/// matching entry and copies that entry into Value, so the shown text follows the data.
		/// Equal data returns early and changes nothing.
		/// </summary>
		internal void SetData([In] object Value)
		{
			if ((!object.Equals(this.FData, Value)))
			{
				this.FData = Value;
				if (this.Style == TInspectorItemStyle.iiSelection)
				{
					TTeeInspector tmpIns = this.Inspector();
					if (object.Equals(tmpIns.Item((int) ((TCustomDrawGrid) tmpIns).Row), this))
					{
						tmpIns.SetComboIndex();
						this.Value = tmpIns.IComboGrid.CurrentItem();
					}
				}
			}
		}
		/// <summary>
		/// A style change repaints the inspector but does not rebuild the row list.
		/// </summary>
		internal void SetStyle([In] TInspectorItemStyle Value)
		{
			if (this.FStyle != Value)
			{
				this.FStyle = Value;
				((TWinControl) this.Inspector()).Invalidate();
			}
		}
		/// <summary>
		/// Fills the combo list only when it is empty and OnGetItems is set, handing the handler
		/// the inspector's AddComboItem so that each choice it reports is appended. A list that
		/// already has entries is left as it is.
		/// </summary>
		protected internal void FillItems(TStrings Items)
		{
			if (Items.Count == 0 && this.FOnGetItems != null)
			{
				this.FOnGetItems(this, this.Inspector().AddComboItem);
			}
		}
		/// <summary>
		/// Returns the index of the current choice, or -1 when none matches. When OnGetItemIndex is
		/// set, it alone decides. Otherwise Data is looked up by object, and failing that a
		/// non-empty Value is looked up by its string text; for example, a Value of 3 is searched
		/// for as "3".
		/// </summary>
		protected internal virtual int GetSelectedIndex(TStrings Items)
		{
			int result = 0;
			result = -1;
			if (this.FOnGetItemIndex != null)
			{
				this.FOnGetItemIndex(this, ref result);
			}
			else if (this.Data != null)
			{
				result = Items.IndexOfObject(this.Data);
			}
			else if (!Variants.VarIsEmpty(this.Value))
			{
				result = Items.IndexOf(Convert.ToString(this.Value));
			}
			return result;
		}
		/// <summary>
		/// Maps the style to an integer code, and several styles share one. For example, iiString,
		/// iiInteger and iiDouble all give 10, iiSelection gives 0 like iiButton, and any style not
		/// listed gives -1.
		/// </summary>
		protected internal int StyleToInt()
		{
			int result = 0;
			switch (this.FStyle)
			{
				case TInspectorItemStyle.iiButton :
					result = 0;
					break;
				case TInspectorItemStyle.iiBoolean:
					result = 1;
					break;
				case TInspectorItemStyle.iiPen:
					result = 3;
					break;
				case TInspectorItemStyle.iiGradient:
					result = 4;
					break;
				case TInspectorItemStyle.iiColor:
					result = 2;
					break;
				case TInspectorItemStyle.iiString:
				case TInspectorItemStyle.iiInteger:
				case TInspectorItemStyle.iiDouble:
					result = 10;
					break;
				case TInspectorItemStyle.iiSelection:
					result = 0;
					break;
				case TInspectorItemStyle.iiFont:
					result = 7;
					break;
				case TInspectorItemStyle.iiImage:
					result = 8;
					break;
				case TInspectorItemStyle.iiBrush:
					result = 9;
					break;
				default:
					result = -1;
					break;
			}
			return result;
		}
		/// <summary>
		/// New items start visible and enabled. At design time the inspector is rebuilt at once so
		/// the new row appears, still subject to the loading check in RebuildInspector. The
		/// collection must already belong to an inspector, because Inspector() is called here.
		/// </summary>
		public TInspectorItem(TCollection Collection) : base(Collection)
		{
			this.FVisible = true;
			this.FEnabled = true;
			if ((TComponentHelper.get_ComponentState(this.Inspector()) & TComponentState.csDesigning) != 0)
			{
				this.RebuildInspector();
			}
		}
		/// <summary>
		/// Forces the class constructor of the TeeInspector unit type to run before this type is
		/// used.
		/// </summary>
		static TInspectorItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeInspector.Units.TeeInspector).TypeHandle);
		}
	}
}
