/*
 * Holds two parts of an inspector grid. TInspectorHeader keeps the header font and visibility and
 * pushes changes to its Inspector, while TInspectorItems is the owned collection of rows. A font
 * change fires CanvasChanged, which repaints the inspector, and toggling visibility calls
 * InternalSetHeader and then Rebuild. Every Add overload ends in the five-argument Add, which
 * creates the item, fills its fields and writes its caption and object into the first column of
 * the inspector's last row. Each class has a nested factory that creates instances, and the
 * persistence and class-query members only forward to the Borland helper classes.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeInspector
{
	[Borland.Delphi.TUnitName("TeeInspector")]
	public partial class TInspectorHeader : System.MarshalByRefObject, IDisposable, Borland.Vcl.IPersistent
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TInspectorHeaderFactory : Borland.Delphi.ClassReference
		{
			public TInspectorHeaderFactory()
			{
				FInstanceTypeHandle = typeof(TInspectorHeader).TypeHandle;
			}	// of constructor
			
			static TInspectorHeaderFactory()
			{
				// Creates the shared factory instance and then forces TInspectorHeader's static
				// constructor, which initializes the TeeInspector unit.
				cvy = new TInspectorHeader.TInspectorHeaderFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TInspectorHeader).TypeHandle);
			}	// of static constructor
			
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TInspectorHeader();
				return Result;
			}	// of function CreateInstance
		}	// of class TInspectorHeaderFactory
		
		internal void CanvasChanged(object Sender)
		{
			// The constructor passes this method to the font as its change handler, so any edit to
			// Font repaints the inspector. Sender is ignored, which lets Update call it with null.
			Inspector.Invalidate();
		}
		
		internal void SetFont([In] Borland.Vcl.TFont Value)
		{
			// The settings are copied into the font this header owns rather than keeping the
			// caller's object. The change handler stays attached, and Dispose frees only the
			// header's own font.
			FFont.Assign(Value);
		}
		
		internal void SetVisible([In] bool Value)
		{
			// Nothing happens when the value is unchanged. Otherwise InternalSetHeader runs before
			// Rebuild, in that order.
			if (FVisible != Value)
			{
				FVisible = Value;
				Inspector.InternalSetHeader();
				Inspector.Rebuild();
			}
		}
		
		public TInspectorHeader()
		{
			// Runs the persistent-object setup before the font is created. The font is built with
			// CanvasChanged as its change notification.
			Borland.Vcl.TPersistentHelper.Create(this);
			FFont = new TeCanvas.TTeeFont(
				new Borland.Vcl.TNotifyEvent(CanvasChanged));
			FVisible = true;
		}	// of constructor
		
		public virtual void Dispose()
		{
			// Disposed_ stops the font from being freed twice when Dispose is called more than
			// once.
			if (! Disposed_)
			{
				FFont.Free();
				Disposed_ = true;
			}
		}	// of function Destroy
		
		public void Update()
		{
			// Reapplies the header to the inspector and then repaints it. Unlike SetVisible, it
			// does not call Rebuild.
			Inspector.InternalSetHeader();
			CanvasChanged(null);
		}	// of function Update
		
		[Browsable(true)]
		public Borland.Vcl.TFont Font
		{
			get
			{
				Borland.Vcl.TFont Result = FFont;
				return Result;
			}
			
			[param: In]
			set
			{
				SetFont(value);
			}
		}	// of property Font
		
		[Browsable(true)]
		[DefaultValue((short) -1)]
		public bool Visible
		{
			get
			{
				bool Result = FVisible;
				return Result;
			}
			
			[param: In]
			set
			{
				SetVisible(value);
			}
		}	// of property Visible
		
		/// <summary>
		/// The persistence members from here through GetRootDesigner forward to TPersistentHelper.
		/// The explicit IPersistent implementations route to the virtual versions, so a subclass
		/// override is also reached through the interface.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}	// of function AssignTo
		
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}	// of function 'Borland.Vcl.IPersistent.AssignTo'
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		}	// of function DefineProperties
		
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}	// of function 'Borland.Vcl.IPersistent.DefineProperties'
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
		}	// of function GetOwner
		
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}	// of function 'Borland.Vcl.IPersistent.GetOwner'
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}	// of function Assign
		
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
		}	// of function GetNamePath
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}	// of function GetRootDesigner
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}	// of function Free
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}	// of function ClassType
		
		/// <summary>
		/// These static class-level queries take the factory as Self and forward to TObjectHelper.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(TInspectorHeader.TInspectorHeaderFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}	// of function ClassName
		
		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TInspectorHeader.TInspectorHeaderFactory Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}	// of function ClassNameIs
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TInspectorHeader.TInspectorHeaderFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}	// of function ClassParent
		
		[Borland.Delphi.TMethod(4u)]
		public static Type ClassInfo(TInspectorHeader.TInspectorHeaderFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}	// of function ClassInfo
		
		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(TInspectorHeader.TInspectorHeaderFactory Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}	// of function InheritsFrom
		
		[Borland.Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress(TInspectorHeader.TInspectorHeaderFactory Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}	// of function MethodAddress
		
		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(TInspectorHeader.TInspectorHeaderFactory Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}	// of function MethodName
		
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}	// of function FieldAddress
		
		public void Dispatch([In, Out] ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}	// of function Dispatch
		
		static TInspectorHeader()
		{
			// Forces the TeeInspector unit's static initialization the first time the header class
			// is used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeInspector.Units.TeeInspector).TypeHandle);
		}	// of static constructor
	}	// of class TInspectorHeader
}	// of namespace TeeInspector

namespace TeeInspector
{
	[Borland.Delphi.TUnitName("TeeInspector")]
	public partial class TInspectorItems : Borland.Vcl.TOwnedCollection
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TInspectorItemsFactory : Borland.Vcl.TOwnedCollection.OwnedCollectionFactory
		{
			public TInspectorItemsFactory()
			{
				FInstanceTypeHandle = typeof(TInspectorItems).TypeHandle;
				FClassParent = Borland.Vcl.TOwnedCollection.OwnedCollectionFactory.__nb235c1e93c71e7796b98d39c;
			}	// of constructor
			
			static TInspectorItemsFactory()
			{
				// Creates the shared collection factory and then forces TInspectorItems' static
				// constructor.
				cvz = new TInspectorItems.TInspectorItemsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TInspectorItems).TypeHandle);
			}	// of static constructor
			
			public virtual object CreateInstance(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass)
			{
				object Result;
				Result = new TInspectorItems(AOwner, ItemClass);
				return Result;
			}	// of function CreateInstance
		}	// of class TInspectorItemsFactory
		
		internal TInspectorItem Get(int Index)
		{
			// The as-cast returns null when the stored item is not a TInspectorItem.
			TInspectorItem Result = base[Index] as TInspectorItem;
			return Result;
		}
		
		internal void Put(int Index, [In] TInspectorItem Value)
		{
			// The item is handed to the base collection indexer as given, replacing the stored
			// reference.
			base[Index] = Value;
		}
		
		protected internal override void Update(Borland.Vcl.TCollectionItem Item)
		{
			// Item changes rebuild the inspector only when it is not loading, so streaming in many
			// items does not rebuild once per item.
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(Inspector) & Borland.Vcl.TComponentState.csLoading) == 0)
			{
				Inspector.Rebuild();
			}
		}	// of function Update
		
		public TInspectorItem Add(TInspectorItemStyle AStyle, [In] string ACaption, object AData)
		{
			// Overloads without an initial value pass a variant made from the sbyte 1. Those
			// without data pass null, and those without a handler pass a null AOnChange.
			Borland.Vcl.TNotifyEvent AOnChange = null;
			TInspectorItem Result = Add(AStyle, ACaption, 
				Borland.Vcl.VariantHelper.op_Implicit((sbyte) 1), 
				AData, AOnChange);
			return Result;
		}	// of function Add
		
		public TInspectorItem Add(TInspectorItemStyle AStyle, [In] string ACaption, object AData, Borland.Vcl.TNotifyEvent AOnChange)
		{
			TInspectorItem Result = Add(AStyle, ACaption, 
				Borland.Vcl.VariantHelper.op_Implicit((sbyte) 1), AData, AOnChange);
			return Result;
		}	// of function Add
		
		public TInspectorItem Add(TInspectorItemStyle AStyle, [In] string ACaption, Borland.Vcl.TNotifyEvent AOnChange)
		{
			TInspectorItem Result = Add(AStyle, ACaption, 
				Borland.Vcl.VariantHelper.op_Implicit((sbyte) 1), null, AOnChange);
			return Result;
		}	// of function Add
		
		public TInspectorItem AddWithValueNotify(TInspectorItemStyle AStyle, [In] string ACaption, [Borland.Vcl.Variant] object InitialValue, Borland.Vcl.TNotifyEvent AOnChange)
		{
			// Data is always null on this path; only the initial value and the change handler come
			// from the caller.
			TInspectorItem Result = Add(AStyle, ACaption, InitialValue, null, AOnChange);
			return Result;
		}	// of function AddWithValueNotify
		
		public TInspectorItem AddWithValue(TInspectorItemStyle AStyle, [In] string ACaption, [Borland.Vcl.Variant] object InitialValue)
		{
			Borland.Vcl.TNotifyEvent AOnChange = null;
			TInspectorItem Result = Add(AStyle, ACaption, InitialValue, null, AOnChange);
			return Result;
		}	// of function AddWithValue
		
		public TInspectorItem Add(TInspectorItemStyle AStyle, [In] string ACaption, [Borland.Vcl.Variant] object InitialValue, object AData, Borland.Vcl.TNotifyEvent AOnChange)
		{
			// The base Add creates the item, and its fields are then set directly. After
			// RecalcRowCount the new item is taken to be the last grid row; for example, with
			// three rows, the caption and the item go to column 0 of row 2.
			TInspectorItem Result = Add() as TInspectorItem;
			Result.FStyle = AStyle;
			Result.FCaption = ACaption;
			Result.FValue = InitialValue;
			Result.FData = AData;
			Result.FOnChange = AOnChange;
			TTeeInspector theInspector = Inspector;
			theInspector.RecalcRowCount();
			theInspector.set_Cells(0, theInspector.RowCount - 1, ACaption);
			// The Objects slot of the same cell holds the item itself, so the grid row can be
			// mapped back to its TInspectorItem.
			theInspector.set_Objects(0, theInspector.RowCount - 1, Result);
			return Result;
		}	// of function Add
		
		public TInspectorItem Add(TInspectorItemStyle AStyle, [In] string ACaption, [Borland.Vcl.Variant] object InitialValue, object AData)
		{
			Borland.Vcl.TNotifyEvent AOnChange = null;
			TInspectorItem Result = Add(AStyle, ACaption, InitialValue, AData, AOnChange);
			return Result;
		}	// of function Add
		
		[Browsable(false)]
		public TInspectorItem this[int Index]
		{
			get
			{
				TInspectorItem Result = Get(Index);
				return Result;
			}
			
			[param: In]
			set
			{
				Put(Index, value);
			}
		}	// of property Items
		
		static TInspectorItems()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeInspector.Units.TeeInspector).TypeHandle);
		}	// of static constructor
		
		/// <summary>
		/// Only forwards to TOwnedCollection: AOwner becomes the collection's owner and ItemClass
		/// the type that Add creates.
		/// </summary>
		public TInspectorItems(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass) : base(AOwner, ItemClass)
		{
		}	// of constructor
	}	// of class TInspectorItems
}	// of namespace TeeInspector
