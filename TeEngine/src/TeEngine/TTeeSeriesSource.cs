/*
 * Binds a chart series to a data source component and controls when that source fills the series.
 * Assigning Series closes the source, moves free-notification registration from the old series to
 * the new one, and points the series' DataSource back here. Activation calls the virtual Load
 * hook, and deactivation may clear the series. While the component is streaming in, Load is
 * deferred until Loaded calls Refresh. Most other members forward the component and persistence
 * lifecycle to TComponentHelper, TPersistentHelper or TObjectHelper, and the nested class
 * describes this source type and creates instances of it.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TeEngine {
  [Borland.Delphi.TUnitName("TeEngine")]
  public partial class TTeeSeriesSource : System.ComponentModel.Component, IDisposable, Borland.Vcl.IComponentLifecycle, Borland.Vcl.IPersistent {

    /// <summary>
    /// Assigning the series already held does nothing, not even Close. Close runs first so an
    /// active source deactivates against the old series; in mlSingle mode that clears the old
    /// series' points unless this source is loading or destroying. Removing the old free
    /// notification stops the old series' destruction from reaching Notification here. When the new
    /// value is null, the old series' DataSource is reset to null so it does not keep pointing at
    /// this source.
    /// </summary>
    internal void SetSeries([In] TChartSeries Value) {
      if (!object.Equals(FSeries, Value)) {
        Close();

        if (FSeries != null) FSeries.RemoveFreeNotification(this);

        TChartSeries Old = FSeries;
        FSeries = Value;

        if (FSeries != null) {
          FSeries.FreeNotification(this);
          FSeries.DataSource = this;
        }
        else if (Old != null) Old.DataSource = null;
      }
    }

    /// <summary>
    /// Active can be streamed in as true while csLoading is set; SetActive then only records the
    /// flag and skips Load. Refresh here runs that deferred Load once streaming is finished.
    /// </summary>
    protected internal virtual void Loaded()  {
      TComponentHelper.Loaded(this);
      Refresh();
    }

    void Borland.Vcl.IComponentLifecycle.Loaded() {
      this.Loaded();
    }

    /// <summary>
    /// When the attached series is being freed, assigning null goes through SetSeries, which closes
    /// the source and clears the series' DataSource. No Clear happens on the dying series because
    /// SetActive checks for csDestroying on the series.
    /// </summary>
    protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)  {
      TComponentHelper.Notification(this, AComponent, Operation);
      if (Operation == Borland.Vcl.TOperation.opRemove) if ((FSeries != null) && object.Equals(AComponent, FSeries)) this.Series = null;
    }

    void Borland.Vcl.IComponentLifecycle.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
      this.Notification(AComponent, Operation);
    }

    /// <summary>
    /// If the value is unchanged, nothing happens. With no series attached, only the flag changes.
    /// FActive is written after Load returns, so code running inside Load still reads Active as
    /// false. Deactivation clears the series only in mlSingle mode, and only if neither this
    /// component nor the series is being destroyed.
    /// </summary>
    protected internal virtual void SetActive([In] bool Value)  {
      if (FActive != Value) {
        if (FSeries != null) {
          if (Value) {
            if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Units.Controls.csLoading) == 0) Load();
          }
          else 
            if (((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Units.Controls.csDestroying) == 0) && ((TComponentHelper.get_ComponentState(FSeries) & Borland.Vcl.Units.Controls.csDestroying) == 0))
            if (LoadMode == TSourceLoadMode.mlSingle) FSeries.Clear();
        }

        FActive = Value;
      }
    }

    /// <summary>
    /// The helper registers the component with AOwner. The source starts inactive, so no Load runs
    /// until Active is set.
    /// </summary>
    public TTeeSeriesSource(System.ComponentModel.Component AOwner) {
      TComponentHelper.Create(this, AOwner);
      FActive = false;
    }

    /// <summary>
    /// Disposed_ makes a second call a no-op. Close runs before the base dispose so an active
    /// source is deactivated while its series is still attached.
    /// </summary>
    public virtual new void  Dispose() {
      if (!Disposed_) {
        Close();
        base.Dispose();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Close has no effect while the component is loading or being destroyed; in those states
    /// Active keeps its value.
    /// </summary>
    public virtual void  Close()  {
      if (((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Units.Controls.csLoading) == 0) && ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Units.Controls.csDestroying) == 0)) Active = false;
    }

    /// <summary>
    /// This is the empty virtual hook that SetActive and Refresh call to fill the series; here it
    /// loads nothing.
    /// </summary>
    public virtual void  Load()  {
    }

    /// <summary>
    /// Open is the same as setting Active to true, so Load runs only if a series is attached and
    /// the component is not loading.
    /// </summary>
    public virtual void  Open()  {
      Active = true;
    }

    /// <summary>
    /// Refresh reloads data only while active, and it is skipped during streaming because Loaded
    /// calls it once loading has finished.
    /// </summary>
    public void  Refresh()  {
      if (Active && ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.Units.Controls.csLoading) == 0)) Load();
    }

    [System.ComponentModel.Browsable(false)]
    public   bool Active {
      get  {
        bool Result = FActive;
        return Result;
      }
      [param: In]
      set  {
        SetActive(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public   TSourceLoadMode LoadMode {
      get  {
        TSourceLoadMode Result = FLoadMode;
        return Result;
      }
      set  {
        FLoadMode = value;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public   TChartSeries Series {
      get  {
        TChartSeries Result = FSeries;
        return Result;
      }
      [param: In]
      set  {
        SetSeries(value);
      }
    }

    [return: Borland.Vcl.TComponentName]
    protected internal string GetName() {
      return TComponentHelper.GetName(this);
    }

    /// <summary>
    /// get_Name and set_Name use new to replace the base accessor pair, so names are read and
    /// written through the helper and checked by its rules.
    /// </summary>
    [return: Borland.Vcl.TComponentName]
    public new string get_Name() {
      string Result = GetName();
      return Result;
    }

    protected internal virtual void SetName([In] [Borland.Vcl.TComponentName] string NewName) {
      TComponentHelper.SetName(this, NewName);
    }

    /// <summary>
    /// Explicit interface members like this one forward to the protected virtual method, so an
    /// override in a derived class is also reached through the interface.
    /// </summary>
    void Borland.Vcl.IComponentLifecycle.SetName(string NewName) {
      this.SetName(NewName);
    }

    public new void  set_Name([In] [Borland.Vcl.TComponentName] string NewName) {
      SetName(NewName);
    }

    /// <summary>
    /// The helper decides whether Name is written out when the component is streamed.
    /// </summary>
    public new bool stored_Name() {
      return TComponentHelper.stored_Name(this);
    }

    [return: Borland.Vcl.Variant]
    protected internal object GetTag() {
      return TComponentHelper.GetTag(this);
    }

    /// <summary>
    /// Tag is stored by the helper rather than in a field of this class.
    /// </summary>
    [Browsable(true)]
    [Borland.Vcl.Variant]
    public  object Tag {
      [return: Borland.Vcl.Variant]
      get  {
        object Result = GetTag();
        return Result;
      }
      [param: Borland.Vcl.Variant]
      set  {
        SetTag(value);
      }
    }

    /// <summary>
    /// SetTag hands the value to the helper, which stores it; the Tag getter reads it back through
    /// GetTag.
    /// </summary>
    protected internal void SetTag([Borland.Vcl.Variant] object Value) {
      TComponentHelper.SetTag(this, Value);
    }

    protected internal void ChangeName([In] [Borland.Vcl.TComponentName] string NewName) {
      TComponentHelper.ChangeName(this, NewName);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
      TComponentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) {
      this.DefineProperties(Filer);
    }

    protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
      TComponentHelper.GetChildren(this, Proc, Root);
    }

    void Borland.Vcl.IComponentLifecycle.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
      this.GetChildren(Proc, Root);
    }

    protected internal virtual System.ComponentModel.Component GetChildOwner() {
      return TComponentHelper.GetChildOwner(this);
    }

    System.ComponentModel.Component Borland.Vcl.IComponentLifecycle.GetChildOwner() {
      return this.GetChildOwner();
    }

    protected internal virtual System.ComponentModel.Component GetChildParent() {
      return TComponentHelper.GetChildParent(this);
    }

    System.ComponentModel.Component Borland.Vcl.IComponentLifecycle.GetChildParent() {
      return this.GetChildParent();
    }

    protected internal virtual System.MarshalByRefObject GetOwner() {
      return TComponentHelper.GetOwner(this);
    }

    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
      return this.GetOwner();
    }

    protected internal TComponentSite GetSiteObject() {
      return TComponentHelper.GetSiteObject(this);
    }

    protected internal void HandleDisposed(Object Sender, System.EventArgs Args) {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }


    protected internal virtual void PaletteCreated()  {
      TComponentHelper.PaletteCreated(this);
    }

    void Borland.Vcl.IComponentLifecycle.PaletteCreated() {
      this.PaletteCreated();
    }

    /// <summary>
    /// ReadState and WriteState carry out the streaming that sets and clears csLoading, which
    /// SetActive, Close and Refresh test.
    /// </summary>
    protected internal virtual void ReadState(Borland.Vcl.TReader Reader)  {
      TComponentHelper.ReadState(this, Reader);
    }

    void Borland.Vcl.IComponentLifecycle.ReadState(Borland.Vcl.TReader Reader) {
      this.ReadState(Reader);
    }

    protected internal void SetAncestor(bool Value) {
      TComponentHelper.SetAncestor(this, Value);
    }

    protected internal void SetDesigning(bool Value, [Optional] [DefaultParameterValue(true)] bool SetChildren) {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }

    protected internal void SetInline(bool Value) {
      TComponentHelper.SetInline(this, Value);
    }

    protected internal void SetDesignInstance(bool Value) {
      TComponentHelper.SetDesignInstance(this, Value);
    }

    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)  {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }

    void Borland.Vcl.IComponentLifecycle.SetChildOrder(System.ComponentModel.Component Child, int Order) {
      this.SetChildOrder(Child, Order);
    }

    protected internal virtual void Updating()  {
      TComponentHelper.Updating(this);
    }

    void Borland.Vcl.IComponentLifecycle.Updating() {
      this.Updating();
    }

    protected internal virtual void Updated()  {
      TComponentHelper.Updated(this);
    }

    void Borland.Vcl.IComponentLifecycle.Updated() {
      this.Updated();
    }

    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)  {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }

    void Borland.Vcl.IComponentLifecycle.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
      this.ValidateRename(AComponent, CurName, NewName);
    }

    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)  {
      TComponentHelper.ValidateContainer(this, AComponent);
    }

    void Borland.Vcl.IComponentLifecycle.ValidateContainer(System.ComponentModel.Component AComponent) {
      this.ValidateContainer(AComponent);
    }

    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)  {
      TComponentHelper.ValidateInsert(this, AComponent);
    }

    void Borland.Vcl.IComponentLifecycle.ValidateInsert(System.ComponentModel.Component AComponent) {
      this.ValidateInsert(AComponent);
    }

    protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)  {
      TComponentHelper.WriteState(this, Writer);
    }

    void Borland.Vcl.IComponentLifecycle.WriteState(Borland.Vcl.TWriter Writer) {
      this.WriteState(Writer);
    }

    /// <summary>
    /// DestroyComponents, Destroying and the other public component members below pass straight
    /// through to the helper with this instance as the target.
    /// </summary>
    public void  DestroyComponents() {
      TComponentHelper.DestroyComponents(this);
    }

    public void  Destroying()  {
      TComponentHelper.Destroying(this);
    }

    public virtual  bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
      return TComponentHelper.ExecuteAction(this, Action);
    }

    public System.ComponentModel.Component FindComponent([In] string AName) {
      return TComponentHelper.FindComponent(this, AName);
    }

    /// <summary>
    /// FreeNotification asks the helper to notify AComponent when this source is freed. SetSeries
    /// makes the matching call on the series so that Notification here learns when the series goes
    /// away.
    /// </summary>
    public void  FreeNotification(System.ComponentModel.Component AComponent) {
      TComponentHelper.FreeNotification(this, AComponent);
    }

    public void  RemoveFreeNotification(System.ComponentModel.Component AComponent) {
      TComponentHelper.RemoveFreeNotification(this, AComponent);
    }

    public Borland.Vcl.TComponentEnumerator GetEnumerator() {
      return TComponentHelper.GetEnumerator(this);
    }

    public virtual  System.ComponentModel.Component GetParentComponent() {
      return TComponentHelper.GetParentComponent(this);
    }

    public virtual  string GetNamePath() {
      return TComponentHelper.GetNamePath(this);
    }

    public virtual  bool HasParent() {
      return TComponentHelper.HasParent(this);
    }

    public void  InsertComponent(System.ComponentModel.Component AComponent) {
      TComponentHelper.InsertComponent(this, AComponent);
    }

    public void  RemoveComponent(System.ComponentModel.Component AComponent) {
      TComponentHelper.RemoveComponent(this, AComponent);
    }

    public virtual  void SetParentComponent(System.ComponentModel.Component Value) {
      TComponentHelper.SetParentComponent(this, Value);
    }

    public void  SetSubComponent(bool IsSubComponent) {
      TComponentHelper.SetSubComponent(this, IsSubComponent);
    }

    public virtual  bool UpdateAction(Borland.Vcl.TBasicAction Action) {
      return TComponentHelper.UpdateAction(this, Action);
    }

    public bool IsImplementorOf([In] [Borland.Delphi.IInterface] Object I) {
      return TComponentHelper.IsImplementorOf(this, I);
    }

    public bool ReferenceInterface([In] [Borland.Delphi.IInterface] Object I, Borland.Vcl.TOperation Operation) {
      return TComponentHelper.ReferenceInterface(this, I, Operation);
    }

    public static void  ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName) {
      TComponentHelper.ChangeComponentName(Instance, NewName);
    }

    public static void  SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
      TComponentHelper.SetComponentParent(Instance, Parent);
    }

    /// <summary>
    /// Assign and AssignTo go through the persistence helper, which decides which side performs the
    /// copy.
    /// </summary>
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)  {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) {
      this.AssignTo(Dest);
    }

    public virtual  void Assign(System.MarshalByRefObject Source) {
      TPersistentHelper.Assign(this, Source);
    }

    public virtual  Borland.Vcl.IDesignerNotify GetRootDesigner() {
      return TPersistentHelper.GetRootDesigner(this);
    }

    /// <summary>
    /// Free is routed through the object helper instead of calling Dispose directly.
    /// </summary>
    public void  Free() {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ClassReference))]
    public ClassReference ClassType() {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These class-level queries take a SeriesSourceClass as Self, so each answer concerns the
    /// class that Self refers to, not an instance.
    /// </summary>
    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    public static string ClassName(SeriesSourceClass Self) {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    public static bool ClassNameIs(SeriesSourceClass Self, [In] string Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    [return: TAliasType(typeof(ClassReference))]
    public static ClassReference ClassParent(SeriesSourceClass Self) {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    public static System.Type ClassInfo(SeriesSourceClass Self) {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    public static bool InheritsFrom(SeriesSourceClass Self, ClassReference AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    public static System.Reflection.MemberInfo MethodAddress(SeriesSourceClass Self, [In] string AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
    public static string MethodName(SeriesSourceClass Self, System.Reflection.MemberInfo ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([In] string AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }


    public void  Dispatch(ref System.Object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// This class reference describes the source type: it creates instances and answers chart and
    /// series queries with defaults that derived references can override.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class SeriesSourceClass : ClassReference {
      /// <summary>
      /// The type handle tells the base class reference which concrete type this reference stands
      /// for.
      /// </summary>
      public SeriesSourceClass() : base() {
            FInstanceTypeHandle = typeof(TTeeSeriesSource).TypeHandle;
      }

      /// <summary>
      /// The static constructor stores one shared instance in ccx when the class is first used.
      /// </summary>
      static SeriesSourceClass(){ 
        ccx = new SeriesSourceClass();
      }

      /// <summary>
      /// CreateInstance returns the new source typed as object, so a caller must cast it.
      /// </summary>
      public virtual  object CreateInstance(System.ComponentModel.Component AOwner) {
        object Result = new TTeeSeriesSource(AOwner);
        return Result;
      }

      /// <summary>
      /// By default the source is available for any chart and has an empty description, no editor
      /// class and no HasNew support.
      /// </summary>
      public virtual  bool Available(TCustomAxisPanel AChart) {
        bool Result = true;
        return Result;
      }

      public virtual  string Description() {
        string Result = "";
        return Result;
      }

      [return: TAliasType(typeof(ClassReference))]
      public virtual  ClassReference Editor() {
        ClassReference Result = null;
        return Result;
      }

      public virtual  bool HasNew() {
        bool Result = false;
        return Result;
      }

      /// <summary>
      /// HasSeries compares the class name of the series' DataSource with the name for this
      /// reference, so it matches on name and not on inheritance. For example, a series fed by a
      /// TTeeSeriesSource matches this reference, while a source of a derived class with a
      /// different name does not. A null ASeries throws when DataSource is read.
      /// </summary>
      public virtual  bool HasSeries(TChartSeries ASeries) {
        bool Result = TObjectHelper.ClassNameIs(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(ASeries.DataSource), TTeeSeriesSource.ClassName(this));
        return Result;
      }

      /// <summary>
      /// UpdateRegistry passes the register flag and the class and program identifiers unchanged to
      /// the helper.
      /// </summary>
      protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
      }
    }
  }
}
