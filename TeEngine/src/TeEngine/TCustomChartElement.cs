/*
 * Defines a chart element component that owns a pen and a brush, tracks an active flag and a
 * parent chart panel, and asks that panel to redraw when a drawing setting changes. The pen and
 * brush are built with CanvasChanged as their change callback, so edits to them go through Repaint
 * to the parent's Invalidate. The typed Set*Property helpers do the same for plain fields, but
 * only when the new value differs from the stored one. Assign copies active state, pen, brush and
 * tag between elements and hands any other source to TPersistentHelper. Most other members pass
 * component lifecycle, naming, streaming and class-reference queries to TComponentHelper,
 * TPersistentHelper or TObjectHelper. The nested ElementFactory is the class reference that
 * creates instances and supplies the editor class name.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using TeeProcs;
using TeCanvas;
using TeePenDlg;
using TeeBrushDlg;
namespace TeEngine
{
	[TUnitName("TeEngine")]
	[System.ComponentModel.ToolboxItem(false)]
	public partial class TCustomChartElement : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IComponentLifecycle, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Change callback shared by the pen and the brush. Sender is ignored, so a change from
		/// either one triggers the same parent repaint.
		/// </summary>
		protected internal virtual void CanvasChanged(System.Object Sender)
		{
			this.Repaint();
		}
		/// <summary>
		/// The pen's notification is bound to CanvasChanged, so any change the pen reports ends in
		/// Repaint.
		/// </summary>
		protected internal TChartPen CreateChartPen()
		{
			TChartPen Result = new TChartPen(new TNotifyEvent(this.CanvasChanged));
			return Result;
		}
		/// <summary>
		/// TComponentHelper.Create runs first so the owner relationship exists before any field is
		/// set. The element then defaults to active and shown in the editor. FParent is still null
		/// at this point, so any change notification fired while the pen and brush are built
		/// reaches Repaint and does nothing.
		/// </summary>
		public TCustomChartElement(Component AOwner) : base()
		{
			TComponentHelper.Create(this, AOwner);
			this.FActive = true;
			this.FBrush = new TChartBrush(new TNotifyEvent(this.CanvasChanged));
			this.FPen = this.CreateChartPen();
			this.FShowInEditor = true;
		}
		/// <summary>
		/// The Disposed_ check turns a second call into a no-op. The pen and brush are freed before
		/// the parent reference is cleared.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				((TGraphicsObject)this.FPen).Free();
				((TGraphicsObject)this.FBrush).Free();
				// This goes through the virtual SetParentChart, so a subclass override also runs
				// during disposal.
				this.ParentChart = null;
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		/// <summary>
		/// Brush and Pen are copied through their setters, which call Assign on this element's own
		/// objects. The element therefore keeps its own pen and brush instead of sharing the
		/// source's. FActive is copied directly, bypassing SetActive, so a change in the active
		/// state causes no repaint here. The parent chart, ShowInEditor and Name are not copied.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if ((System.Object) Source is TCustomChartElement)
			{
				TCustomChartElement VSource = (System.Object) Source as TCustomChartElement;
				this.FActive = VSource.FActive;
				this.Brush = VSource.FBrush;
				this.Pen = VSource.FPen;
				this.Tag = VSource.Tag;
			}
			else
			{
				// A source that is not a chart element, including null, goes to the generic
				// persistent assignment.
				TPersistentHelper.Assign(this, Source);
			}
		}
		/// <summary>
		/// Class-level method that takes the factory as Self. It calls the virtual GetEditorClass,
		/// so a derived factory can return its own editor name. The base factory returns an empty
		/// string.
		/// </summary>
		[TMethod(4u)]
		public static System.String EditorClass(TCustomChartElement.ElementFactory
				 Self)
		{
			System.String Result = Self.GetEditorClass();
			return Result;
		}
		/// <summary>
		/// Virtual, and the only route by which the Active and Visible setters change FActive.
		/// </summary>
		protected internal virtual void SetActive(bool Value)
		{
			this.SetBooleanProperty(ref this.FActive, Value);
		}
		/// <summary>
		/// The Set*Property helpers share one pattern: they write through ref to the caller's
		/// backing field and repaint only on a real change. For example, setting true over true
		/// leaves the field alone and does not invalidate the parent.
		/// </summary>
		protected internal void SetBooleanProperty(ref bool Variable, bool Value)
		{
			if (Variable != Value)
			{
				Variable = Value;
				this.Repaint();
			}
		}
		protected internal void SetBrush([In] TChartBrush Value)
		{
			this.FBrush.Assign(Value);
		}
		/// <summary>
		/// Colors are compared by value, so assigning the same color again does not repaint.
		/// </summary>
		protected internal void SetColorProperty(ref Borland.Vcl.TColor Variable, 
			 Borland.Vcl.TColor Value)
		{
			if (Variable != Value)
			{
				Variable = Value;
				this.Repaint();
			}
		}
		/// <summary>
		/// This uses plain != on doubles. NaN != NaN is true, so writing NaN over NaN stores the
		/// value and repaints every time.
		/// </summary>
		protected internal void SetDoubleProperty(ref double Variable, [In] double Value)
		{
			if (Variable != Value)
			{
				Variable = Value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Same change-then-repaint rule for int fields.
		/// </summary>
		protected internal void SetIntegerProperty(ref int Variable, int Value)
		{
			if (Variable != Value)
			{
				Variable = Value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Only stores the reference. Nothing is repainted and no notification is registered with
		/// the new panel.
		/// </summary>
		protected internal virtual void SetParentChart([In] TCustomAxisPanel Value)
		{
			this.FParent = Value;
		}
		/// <summary>
		/// Settings are copied into the existing pen object rather than replacing it, so the pen
		/// created in the constructor stays the one this element uses.
		/// </summary>
		protected internal virtual void SetPen([In] TChartPen Value)
		{
			this.FPen.Assign(Value);
		}
		/// <summary>
		/// Ordinal comparison makes a change in case count as a change. CompareOrdinal orders null
		/// before any string, so going from null to an empty string also repaints.
		/// </summary>
		protected internal void SetStringProperty(ref string Variable, [In] string Value)
		{
			if (System.String.CompareOrdinal(Variable, Value) != 0)
			{
				Variable = Value;
				this.Repaint();
			}
		}
		/// <summary>
		/// Returns whatever ParentChart holds, which is null until a parent is set.
		/// </summary>
		public virtual Component GetParentComponent()
		{
			Component Result = this.FParent;
			return Result;
		}
		/// <summary>
		/// Returns true whatever the parent state is.
		/// </summary>
		public virtual bool HasParent()
		{
			bool Result = true;
			return Result;
		}
		/// <summary>
		/// Any parent that is not a TCustomAxisPanel, including null, is ignored and the current
		/// parent is kept.
		/// </summary>
		public virtual void SetParentComponent(Component AParent)
		{
			if ((System.Object) AParent is TCustomAxisPanel)
			{
				this.ParentChart = (System.Object) AParent as TCustomAxisPanel;
			}
		}
		/// <summary>
		/// Invalidate only marks the panel for redrawing. Without a parent chart the call does
		/// nothing.
		/// </summary>
		public void Repaint()
		{
			if (this.FParent != null)
			{
				this.FParent.Invalidate();
			}
		}
		/// <summary>
		/// Reads the same field as Visible. Writes go through SetActive, which repaints only on a
		/// change.
		/// </summary>
		[Browsable(false)]
		public bool Active
		{
			get
			{
				bool Result = this.FActive;
				return Result;
			}
			set
			{
				this.SetActive(value);
			}
		}
		/// <summary>
		/// Assigning copies settings into the owned brush rather than swapping in the given object.
		/// </summary>
		[Browsable(false)]
		public TChartBrush Brush
		{
			get
			{
				TChartBrush Result = this.FBrush;
				return Result;
			}
			[param: In]
			set
			{
				this.SetBrush(value);
			}
		}
		/// <summary>
		/// The setter goes through the virtual SetParentChart. The getter returns the stored panel.
		/// </summary>
		public TCustomAxisPanel ParentChart
		{
			get
			{
				TCustomAxisPanel Result = this.FParent;
				return Result;
			}
			[param: In]
			set
			{
				this.SetParentChart(value);
			}
		}
		/// <summary>
		/// Returns false whatever the parent is.
		/// </summary>
		public bool stored_ParentChart()
		{
			bool Result = false;
			return Result;
		}
		/// <summary>
		/// Assigning copies settings into the owned pen through the virtual SetPen.
		/// </summary>
		[Browsable(false)]
		public TChartPen Pen
		{
			get
			{
				TChartPen Result = this.FPen;
				return Result;
			}
			[param: In]
			set
			{
				this.SetPen(value);
			}
		}
		/// <summary>
		/// Another name for Active: it uses the same field and the same setter.
		/// </summary>
		[Browsable(false)]
		public bool Visible
		{
			get
			{
				bool Result = this.FActive;
				return Result;
			}
			set
			{
				this.SetActive(value);
			}
		}
		/// <summary>
		/// Unlike the other properties, the setter stores the value without calling Repaint.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ShowInEditor
		{
			get
			{
				bool Result = this.FShowInEditor;
				return Result;
			}
			set
			{
				this.FShowInEditor = value;
			}
		}
		/// <summary>
		/// Naming is handled entirely by TComponentHelper.
		/// </summary>
		[return: TComponentName]
		protected internal System.String GetName()
		{
			System.String Result = TComponentHelper.GetName(this);
			return Result;
		}
		public System.String Name
		{
			[return: TComponentName]
			get
			{
				System.String Result = this.GetName();
				return Result;
			}
			[param: In]
			[param: TComponentName]
			set
			{
				this.SetName(value);
			}
		}
		protected internal virtual void SetName([In] [TComponentName] System.String NewName
			)
		{
			TComponentHelper.SetName(this, NewName);
		}
		/// <summary>
		/// The explicit interface member calls the virtual SetName, so subclass overrides also
		/// apply to calls made through the interface.
		/// </summary>
		void Borland.Vcl.IComponentLifecycle.SetName(string NewName) { this.SetName(NewName); }
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		[return: Variant]
		protected internal System.Object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		[Browsable(true)]
		[Variant]
		public System.Object Tag
		{
			[return: Variant]
			get
			{
				System.Object Result = this.GetTag();
				return Result;
			}
			[param: Variant]
			set
			{
				this.SetTag(value);
			}
		}
		protected internal void SetTag([Variant] System.Object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([In] [TComponentName] System.String NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		/// <summary>
		/// From here on, the lifecycle, streaming and validation members each forward unchanged to
		/// TComponentHelper, passing this element as the target.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		/// <summary>
		/// Routes the interface call to the virtual DefineProperties so overrides take effect.
		/// </summary>
		void Borland.Vcl.IPersistent.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root
			)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.IComponentLifecycle.GetChildren(TGetChildProc Proc, Component Root) { this.GetChildren(Proc, Root); }
		protected internal virtual Component GetChildOwner()
		{
			Component Result = TComponentHelper.GetChildOwner(this);
			return Result;
		}
		Component Borland.Vcl.IComponentLifecycle.GetChildOwner() { return this.GetChildOwner(); }
		protected internal virtual Component GetChildParent()
		{
			Component Result = TComponentHelper.GetChildParent(this);
			return Result;
		}
		Component Borland.Vcl.IComponentLifecycle.GetChildParent() { return this.GetChildParent(); }
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject Result = TComponentHelper.GetOwner(this);
			return Result;
		}
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() { return this.GetOwner(); }
		protected internal TComponentSite GetSiteObject()
		{
			TComponentSite Result = TComponentHelper.GetSiteObject(this);
			return Result;
		}
		protected internal void HandleDisposed(System.Object Sender, System.EventArgs 
			Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		void Borland.Vcl.IComponentLifecycle.Loaded() { this.Loaded(); }
		protected internal virtual void Notification(Component AComponent, TOperation
			 Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		void Borland.Vcl.IComponentLifecycle.Notification(Component AComponent, TOperation Operation) { this.Notification(AComponent, Operation); }
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.IComponentLifecycle.PaletteCreated() { this.PaletteCreated(); }
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.IComponentLifecycle.ReadState(TReader Reader) { this.ReadState(Reader); }
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		/// <summary>
		/// SetChildren defaults to true for callers that leave it out.
		/// </summary>
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool
			 SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.IComponentLifecycle.SetChildOrder(Component Child, int Order) { this.SetChildOrder(Child, Order); }
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		void Borland.Vcl.IComponentLifecycle.Updating() { this.Updating(); }
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		void Borland.Vcl.IComponentLifecycle.Updated() { this.Updated(); }
		protected internal virtual void ValidateRename(Component AComponent, [In] System.String
			 CurName, [In] System.String NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void Borland.Vcl.IComponentLifecycle.ValidateRename(Component AComponent, System.String CurName, System.String NewName) { this.ValidateRename(AComponent, CurName, NewName); }
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.IComponentLifecycle.ValidateContainer(Component AComponent) { this.ValidateContainer(AComponent); }
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.IComponentLifecycle.ValidateInsert(Component AComponent) { this.ValidateInsert(AComponent); }
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.IComponentLifecycle.WriteState(TWriter Writer) { this.WriteState(Writer); }
		/// <summary>
		/// The public component-management members below also forward directly to TComponentHelper.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			bool Result = TComponentHelper.ExecuteAction(this, Action);
			return Result;
		}
		public Component FindComponent([In] System.String AName)
		{
			Component Result = TComponentHelper.FindComponent(this, AName);
			return Result;
		}
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public TComponentEnumerator GetEnumerator()
		{
			TComponentEnumerator Result = TComponentHelper.GetEnumerator(this);
			return Result;
		}
		public virtual System.String GetNamePath()
		{
			System.String Result = TComponentHelper.GetNamePath(this);
			return Result;
		}
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(TBasicAction Action)
		{
			bool Result = TComponentHelper.UpdateAction(this, Action);
			return Result;
		}
		public bool IsImplementorOf([In] [IInterface] System.Object I)
		{
			bool Result = TComponentHelper.IsImplementorOf(this, I);
			return Result;
		}
		public bool ReferenceInterface([In] [IInterface] System.Object I, TOperation Operation)
		{
			bool Result = TComponentHelper.ReferenceInterface(this, I, Operation);
			return Result;
		}
		/// <summary>
		/// These static helpers act on any Component instance, not just on this element.
		/// </summary>
		public static void ChangeComponentName(Component Instance, [In] System.String
			 NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// Routes assignment to a destination through TPersistentHelper. The interface member below
		/// calls this virtual method.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) { this.AssignTo(Dest); }
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		/// <summary>
		/// Free and the class-information members pass through TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			ClassReference Result = TObjectHelper.ClassType(this);
			return Result;
		}
		/// <summary>
		/// The class-level members take the factory as Self, which lets them answer for the class
		/// without needing an instance.
		/// </summary>
		[TMethod(4u)]
		public static System.String ClassName(TCustomChartElement.ElementFactory
				 Self)
		{
			System.String Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(TCustomChartElement.ElementFactory
				 Self, [In] System.String Name)
		{
			bool Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TCustomChartElement.ElementFactory
				 Self)
		{
			ClassReference Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(TCustomChartElement.ElementFactory
				 Self)
		{
			System.Type Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(TCustomChartElement.ElementFactory
				 Self, 
			 ClassReference AClass)
		{
			bool Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TCustomChartElement.ElementFactory
				 Self, [In] System.String AName)
		{
			MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		[TMethod(4u)]
		public static System.String MethodName(TCustomChartElement.ElementFactory
				 Self, System.Reflection.MemberInfo ACode)
		{
			System.String Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		/// <summary>
		/// FieldAddress and Dispatch act on this instance and forward to TObjectHelper.
		/// </summary>
		public System.Object FieldAddress([In] System.String AName)
		{
			System.Object Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ElementFactory : ClassReference
		{
			/// <summary>
			/// Creates the shared Instance and then forces TCustomChartElement's static constructor
			/// to run.
			/// </summary>
			static ElementFactory()
			{
				TCustomChartElement.ElementFactory.Instance = new TCustomChartElement.ElementFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomChartElement).TypeHandle);
			}

			/// <summary>
			/// Records TCustomChartElement's type handle as the type this class reference stands
			/// for.
			/// </summary>
			public ElementFactory() 
			{
				this.FInstanceTypeHandle = typeof(TCustomChartElement).TypeHandle;
			}

			/// <summary>
			/// Virtual hook read by EditorClass. This base version returns an empty string.
			/// </summary>
			protected internal virtual System.String GetEditorClass()
			{
				System.String Result = "";
				return Result;
			}
			/// <summary>
			/// Builds a new element owned by AOwner through the constructor above, so it starts
			/// active with its own pen and brush.
			/// </summary>
			public virtual System.Object CreateInstance(Component AOwner)
			{
				System.Object Result = new TCustomChartElement(AOwner);
				return Result;
			}

			/// <summary>
			/// Registry updates for the class reference are passed to TComponentHelper with the
			/// given class and program identifiers.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [In] System.String 
				ClassID, [In] System.String ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
