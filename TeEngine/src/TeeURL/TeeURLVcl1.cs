/*
 * Links charts to outside data. TCustomChartLink holds a reference to a chart and drops it when
 * that chart is destroyed; its other component and object members forward to TComponentHelper,
 * TPersistentHelper or TObjectHelper. TImportChart builds on it to load a whole chart from a file,
 * stream or URL. It fires OnLoading before and OnLoaded after, and puts back the chart's old
 * position and size. TChartWebSource adds a stored URL that Execute loads, and
 * TTeeSeriesSourceFile loads data into one series from a local file or a downloaded URL. Each
 * class has a nested factory whose shared item creates instances and, for the subclasses, points
 * to the parent class's factory.
 */
namespace TeeURL {
	[global::Borland.Delphi.TUnitNameAttribute("TeeURL")]
	public partial class TCustomChartLink: global::System.ComponentModel.Component, global::Borland.Vcl.IComponentLifecycle, global::Borland.Vcl.IPersistent {
		/// <summary>
		/// Moves the free-notification link: the old chart stops notifying this link and the new
		/// one starts, so Notification hears when the current chart is destroyed. Assigning the
		/// same chart again does nothing, which keeps a chart from being registered twice. A null
		/// value just drops the old link.
		/// </summary>
		internal void SetChart([global::System.Runtime.InteropServices.In]global::Chart.TCustomChart Value) {
			if (!global::System.Object.Equals(FChart, Value)) {
				if (FChart != null) FChart.RemoveFreeNotification(this);
				FChart = Value;
				if (FChart != null) FChart.FreeNotification(this);
			}
		}
		/// <summary>
		/// Runs the helper's standard handling first, then drops the chart reference when the
		/// component being removed is the chart held here. Clearing goes through the Chart setter,
		/// so SetChart also unregisters from the dying chart; without this the link would keep a
		/// reference to a destroyed chart.
		/// </summary>
		protected internal virtual void Notification(global::System.ComponentModel.Component AComponent, global::Borland.Vcl.TOperation Operation) {
			global::Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			if ((Operation == global::Borland.Vcl.TOperation.opRemove) && (FChart != null) && global::System.Object.Equals(AComponent, FChart)) Chart = null;
		}
		/// <summary>
		/// Explicit interface members like this one forward to the protected virtual methods, so an
		/// override in a subclass is also reached through the interface.
		/// </summary>
		void global::Borland.Vcl.IComponentLifecycle.Notification(global::System.ComponentModel.Component AComponent, global::Borland.Vcl.TOperation Operation) {
			Notification(AComponent, Operation);
		}
		[global::System.ComponentModel.Browsable(false)]
		public global::Chart.TCustomChart Chart {
			get {
				global::Chart.TCustomChart Result = FChart;
				return Result;
			}
			[param: global::System.Runtime.InteropServices.In]
			set {
				SetChart(value);
			}
		}
		[return: global::Borland.Vcl.TComponentName]
		protected internal global::System.String GetName() {
			return global::Borland.Vcl.TComponentHelper.GetName(this);
		}
		[return: global::Borland.Vcl.TComponentName]
		public global::System.String get_Name() {
			global::System.String Result = GetName();
			return Result;
		}
		protected internal virtual void SetName([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.TComponentName] global::System.String NewName) {
			global::Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		void global::Borland.Vcl.IComponentLifecycle.SetName(global::System.String NewName) {
			SetName(NewName);
		}
		public void set_Name([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.TComponentName] global::System.String NewName) {
			SetName(NewName);
		}
		public global::System.Boolean stored_Name() {
			return global::Borland.Vcl.TComponentHelper.stored_Name(this);
		}
		[return: global::Borland.Vcl.Variant]
		protected internal global::System.Object GetTag() {
			return global::Borland.Vcl.TComponentHelper.GetTag(this);
		}
		[global::System.ComponentModel.Browsable(true)]
		[global::Borland.Vcl.Variant]
		public object Tag {
			[return: global::Borland.Vcl.Variant]
			get {
				object Result = GetTag();
				return Result;
			}
			[param: global::Borland.Vcl.Variant]
			set {
				SetTag(value);
			}
		}
		protected internal void SetTag([global::Borland.Vcl.Variant] global::System.Object Value) {
			global::Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([global::System.Runtime.InteropServices.In] [global::Borland.Vcl.TComponentName] global::System.String NewName) {
			global::Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		protected internal virtual void DefineProperties(global::Borland.Vcl.TFiler Filer) {
			global::Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}
		void global::Borland.Vcl.IPersistent.DefineProperties(global::Borland.Vcl.TFiler Filer) {
			DefineProperties(Filer);
		}
		protected internal virtual void GetChildren(global::Borland.Vcl.TGetChildProc Proc, global::System.ComponentModel.Component Root) {
			global::Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		void global::Borland.Vcl.IComponentLifecycle.GetChildren(global::Borland.Vcl.TGetChildProc Proc, global::System.ComponentModel.Component Root) {
			GetChildren(Proc, Root);
		}
		protected internal virtual global::System.ComponentModel.Component GetChildOwner() {
			return global::Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}
		global::System.ComponentModel.Component global::Borland.Vcl.IComponentLifecycle.GetChildOwner() {
			return GetChildOwner();
		}
		protected internal virtual global::System.ComponentModel.Component GetChildParent() {
			return global::Borland.Vcl.TComponentHelper.GetChildParent(this);
		}
		global::System.ComponentModel.Component global::Borland.Vcl.IComponentLifecycle.GetChildParent() {
			return GetChildParent();
		}
		protected internal virtual global::System.MarshalByRefObject GetOwner() {
			return global::Borland.Vcl.TComponentHelper.GetOwner(this);
		}
		global::System.MarshalByRefObject global::Borland.Vcl.IPersistent.GetOwner() {
			return GetOwner();
		}
		protected internal global::Borland.Vcl.TComponentSite GetSiteObject() {
			return global::Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}
		protected internal void HandleDisposed(global::System.Object Sender, global::System.EventArgs Args) {
			global::Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Loaded() {
			global::Borland.Vcl.TComponentHelper.Loaded(this);
		}
		void global::Borland.Vcl.IComponentLifecycle.Loaded() {
			Loaded();
		}
		protected internal virtual void PaletteCreated() {
			global::Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		void global::Borland.Vcl.IComponentLifecycle.PaletteCreated() {
			PaletteCreated();
		}
		protected internal virtual void ReadState(global::Borland.Vcl.TReader Reader) {
			global::Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		void global::Borland.Vcl.IComponentLifecycle.ReadState(global::Borland.Vcl.TReader Reader) {
			ReadState(Reader);
		}
		protected internal void SetAncestor(global::System.Boolean Value) {
			global::Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		protected internal void SetDesigning(global::System.Boolean Value, [global::System.Runtime.InteropServices.DefaultParameterValue(true)] global::System.Boolean SetChildren) {
			global::Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(global::System.Boolean Value) {
			global::Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(global::System.Boolean Value) {
			global::Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(global::System.ComponentModel.Component Child, global::System.Int32 Order) {
			global::Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void global::Borland.Vcl.IComponentLifecycle.SetChildOrder(global::System.ComponentModel.Component Child, global::System.Int32 Order) {
			SetChildOrder(Child, Order);
		}
		protected internal virtual void Updating() {
			global::Borland.Vcl.TComponentHelper.Updating(this);
		}
		void global::Borland.Vcl.IComponentLifecycle.Updating() {
			Updating();
		}
		protected internal virtual void Updated() {
			global::Borland.Vcl.TComponentHelper.Updated(this);
		}
		void global::Borland.Vcl.IComponentLifecycle.Updated() {
			Updated();
		}
		protected internal virtual void ValidateRename(global::System.ComponentModel.Component AComponent, [global::System.Runtime.InteropServices.In] global::System.String CurName, [global::System.Runtime.InteropServices.In] global::System.String NewName) {
			global::Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void global::Borland.Vcl.IComponentLifecycle.ValidateRename(global::System.ComponentModel.Component AComponent, global::System.String CurName, global::System.String NewName) {
			ValidateRename(AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(global::System.ComponentModel.Component AComponent) {
			global::Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		void global::Borland.Vcl.IComponentLifecycle.ValidateContainer(global::System.ComponentModel.Component AComponent) {
			ValidateContainer(AComponent);
		}
		protected internal virtual void ValidateInsert(global::System.ComponentModel.Component AComponent) {
			global::Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		void global::Borland.Vcl.IComponentLifecycle.ValidateInsert(global::System.ComponentModel.Component AComponent) {
			ValidateInsert(AComponent);
		}
		protected internal virtual void WriteState(global::Borland.Vcl.TWriter Writer) {
			global::Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		void global::Borland.Vcl.IComponentLifecycle.WriteState(global::Borland.Vcl.TWriter Writer) {
			WriteState(Writer);
		}
		/// <summary>
		/// Registers this component with AOwner through the helper. The parameterless constructor
		/// below skips that call.
		/// </summary>
		public TCustomChartLink(global::System.ComponentModel.Component AOwner) {
			global::Borland.Vcl.TComponentHelper.Create(this, AOwner);
		}
		public void DestroyComponents() {
			global::Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		public void Destroying() {
			global::Borland.Vcl.TComponentHelper.Destroying(this);
		}
		public virtual global::System.Boolean ExecuteAction(global::Borland.Vcl.TBasicAction Action) {
			return global::Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}
		public global::System.ComponentModel.Component FindComponent([global::System.Runtime.InteropServices.In] global::System.String AName) {
			return global::Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}
		/// <summary>
		/// Asks the helper to notify AComponent when this link goes away; SetChart uses the chart's
		/// own FreeNotification, which works in the other direction.
		/// </summary>
		public void FreeNotification(global::System.ComponentModel.Component AComponent) {
			global::Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(global::System.ComponentModel.Component AComponent) {
			global::Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public global::Borland.Vcl.TComponentEnumerator GetEnumerator() {
			return global::Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}
		public virtual global::System.ComponentModel.Component GetParentComponent() {
			return global::Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}
		public virtual global::System.String GetNamePath() {
			return global::Borland.Vcl.TComponentHelper.GetNamePath(this);
		}
		public virtual global::System.Boolean HasParent() {
			return global::Borland.Vcl.TComponentHelper.HasParent(this);
		}
		public void InsertComponent(global::System.ComponentModel.Component AComponent) {
			global::Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(global::System.ComponentModel.Component AComponent) {
			global::Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(global::System.ComponentModel.Component Value) {
			global::Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(global::System.Boolean IsSubComponent) {
			global::Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual global::System.Boolean UpdateAction(global::Borland.Vcl.TBasicAction Action) {
			return global::Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}
		public global::System.Boolean IsImplementorOf([global::System.Runtime.InteropServices.In] [global::Borland.Delphi.IInterface] global::System.Object I) {
			return global::Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}
		public global::System.Boolean ReferenceInterface([global::System.Runtime.InteropServices.In] [global::Borland.Delphi.IInterface] global::System.Object I, global::Borland.Vcl.TOperation Operation) {
			return global::Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		public static void ChangeComponentName(global::System.ComponentModel.Component Instance, [global::System.Runtime.InteropServices.In] global::System.String NewName) {
			global::Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(global::System.ComponentModel.Component Instance, global::System.ComponentModel.Component Parent) {
			global::Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// Copying between persistent objects is left to TPersistentHelper in both directions,
		/// through AssignTo and Assign.
		/// </summary>
		protected internal virtual void AssignTo(global::System.MarshalByRefObject Dest) {
			global::Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		void global::Borland.Vcl.IPersistent.AssignTo(global::System.MarshalByRefObject Dest) {
			AssignTo(Dest);
		}
		public virtual void Assign(global::System.MarshalByRefObject Source) {
			global::Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		public virtual global::Borland.Vcl.IDesignerNotify GetRootDesigner() {
			return global::Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		public void Free() {
			global::Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
		public global::Borland.Delphi.ClassReference ClassType() {
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.String ClassName(ChartLinkFactory Self) {
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Boolean ClassNameIs(ChartLinkFactory Self, [global::System.Runtime.InteropServices.In] global::System.String Name) {
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
		public static global::Borland.Delphi.ClassReference ClassParent(ChartLinkFactory Self) {
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(ChartLinkFactory Self) {
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Boolean InheritsFrom(ChartLinkFactory Self, global::Borland.Delphi.ClassReference AClass) {
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(ChartLinkFactory Self, [global::System.Runtime.InteropServices.In] global::System.String AName) {
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.String MethodName(ChartLinkFactory Self, global::System.Reflection.MemberInfo ACode) {
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([global::System.Runtime.InteropServices.In] global::System.String AName) {
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the TeeURL unit type's static initializer to run before this class is first used.
		/// </summary>
		static TCustomChartLink() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeeURL.Units.TeeURL).TypeHandle);
		}
		/// <summary>
		/// Unlike the owner constructor, this one does not call TComponentHelper.Create; the
		/// factory's parameterless CreateInstance uses it.
		/// </summary>
		public TCustomChartLink() {
		}
	}
	public partial class TCustomChartLink {
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class ChartLinkFactory: global::Borland.Delphi.ClassReference {
			/// <summary>
			/// Records which type this factory creates. Unlike the subclass factories, it sets no
			/// FClassParent.
			/// </summary>
			public ChartLinkFactory(): base() {
				base.FInstanceTypeHandle = typeof(TCustomChartLink).TypeHandle;
			}
			/// <summary>
			/// Creates the shared item once, then makes sure TCustomChartLink's own static setup
			/// has run. ImportChartFactory reads this item as its parent, and reading the field
			/// first runs this constructor.
			/// </summary>
			static ChartLinkFactory() {
				item = new ChartLinkFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomChartLink).TypeHandle);
			}
			protected internal virtual void UpdateRegistry(global::System.Boolean Register, [global::System.Runtime.InteropServices.In] global::System.String ClassID, [global::System.Runtime.InteropServices.In] global::System.String ProgID) {
				global::Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
			/// <summary>
			/// Returns object, so callers cast to the link type they expect.
			/// </summary>
			public virtual object CreateInstance(global::System.ComponentModel.Component AOwner) {
				object Result;
				Result = new TCustomChartLink(AOwner);
				return Result;
			}
			public virtual object CreateInstance() {
				object Result;
				Result = new TCustomChartLink();
				return Result;
			}
		}
	}
	[global::Borland.Delphi.TUnitNameAttribute("TeeURL")]
	public partial class TTeeSeriesSourceFile: global::TeEngine.TTeeSeriesSource {
		/// <summary>
		/// CompareStr is case-sensitive, so a name that differs only in case counts as a change. On
		/// a change, Close runs before the new name is stored. Setting the same name leaves the
		/// source untouched.
		/// </summary>
		internal void SetFileName([global::System.Runtime.InteropServices.In] global::System.String Value) {
			if (global::Borland.Delphi.Units.System.CompareStr(FFileName, Value) != 0) {
				Close();
				FFileName = Value;
			}
		}
		/// <summary>
		/// Does nothing, with no error, when no series is attached or the name is empty. A name
		/// that TeeIsURL accepts is turned into ANSI bytes and downloaded through LoadFromURL; any
		/// other name is opened as a local file. Both routes end in LoadFromStream.
		/// </summary>
		public override void Load() {
			if ((Series != null) && (global::Borland.Delphi.Units.System.CompareStr(FileName, "") != 0)) if (global::TeeURL.Units.TeeURL.TeeIsURL(FileName)) {
				global::Borland.Delphi.AnsiString URLText = default(global::Borland.Delphi.AnsiString);
				URLText.Data = global::Borland.Delphi.Units.System.StringToAnsiBytes(FileName);
				LoadFromURL(URLText);
			} else LoadFromFile(FileName);
		}
		/// <summary>
		/// The finally block frees the stream even when LoadFromStream throws, so the file does not
		/// stay open.
		/// </summary>
		public void LoadFromFile([global::System.Runtime.InteropServices.In] global::System.String AFileName) {
			global::Borland.Vcl.TFileStream Stream = default(global::Borland.Vcl.TFileStream);
			Stream = new global::Borland.Vcl.TFileStream(AFileName, 0);
			try {
				LoadFromStream(Stream);
			}
			finally {
				Stream.Free();
			}
		}
		/// <summary>
		/// In this class it only checks that a series is attached, throwing the
		/// TeeMsg_NoSeriesSelected text otherwise; nothing is read from AStream. File and URL
		/// loading both call this virtual method, so an override that parses AStream serves both
		/// and should keep the series check.
		/// </summary>
		public virtual void LoadFromStream(global::Borland.Vcl.TStream AStream) {
			if (Series == null) throw new global::System.Exception(global::TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected);
		}
		/// <summary>
		/// Downloads the whole resource into a memory stream before any parsing, and frees that
		/// stream whether the load succeeds or throws.
		/// </summary>
		public void LoadFromURL([global::System.Runtime.InteropServices.In] global::Borland.Delphi.AnsiString AURL) {
			global::Borland.Vcl.TMemoryStream Stream = default(global::Borland.Vcl.TMemoryStream);
			global::System.Int32 Error = 0;
			Stream = new global::Borland.Vcl.TMemoryStream();
			try {
				Error = global::TeeURL.Units.TeeURL.DownloadURL(global::Borland.Delphi.Units.System.AnsiBytesToString(AURL.Data), Stream);
				// DownloadURL returning 0 means success. Any other code becomes a ChartException
				// of kind CannotLoadFromURL, with the code and then the URL plus
				// TeeURLErrorMessage's text as format arguments. For example, code 12 for URL u
				// gives the arguments {12, "u " + message}.
				if (Error == 0) LoadFromStream(Stream); else throw global::TeEngine.ChartException.CreateFmt(global::TeEngine.ChartException.ChartErrorKind.CannotLoadFromURL, global::TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL, new global::System.Object[]{Error, global::Borland.Delphi.Units.System.AnsiBytesToString(AURL.Data) + " " + global::TeeURL.Units.TeeURL.TeeURLErrorMessage(Error)});
			}
			finally {
				Stream.Free();
			}
		}
		/// <summary>
		/// Hidden from the property browser; writes go through SetFileName, so a changed name
		/// closes the source first.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public global::System.String FileName {
			get {
				global::System.String Result = FFileName;
				return Result;
			}
			[param: global::System.Runtime.InteropServices.In]
			set {
				SetFileName(value);
			}
		}
		/// <summary>
		/// Makes sure the TeeURL unit type's initializer has run before this class is used.
		/// </summary>
		static TTeeSeriesSourceFile() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeeURL.Units.TeeURL).TypeHandle);
		}
		public TTeeSeriesSourceFile(global::System.ComponentModel.Component AOwner): base(AOwner) {
		}
	}
	public partial class TTeeSeriesSourceFile {
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class SourceFileFactory: global::TeEngine.TTeeSeriesSource.SeriesSourceClass {
			/// <summary>
			/// Points FClassParent at the base series-source factory's item, so the chain of
			/// factories follows the chain of classes.
			/// </summary>
			public SourceFileFactory(): base() {
				base.FInstanceTypeHandle = typeof(TTeeSeriesSourceFile).TypeHandle;
				base.FClassParent = global::TeEngine.TTeeSeriesSource.SeriesSourceClass.item;
			}
			/// <summary>
			/// Creates the shared item, then runs TTeeSeriesSourceFile's static setup.
			/// </summary>
			static SourceFileFactory() {
				item = new SourceFileFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeSeriesSourceFile).TypeHandle);
			}
			/// <summary>
			/// Overrides the base factory so that creating through this factory yields a file
			/// source owned by AOwner.
			/// </summary>
			public override object CreateInstance(global::System.ComponentModel.Component AOwner) {
				object Result;
				Result = new TTeeSeriesSourceFile(AOwner);
				return Result;
			}
		}
	}
	[global::Borland.Delphi.TUnitNameAttribute("TeeURL")]
	public partial class TImportChart: TCustomChartLink {
		/// <summary>
		/// LoadFromStream and LoadFromURL call this before firing OnLoading, so a missing chart
		/// fails before any event runs or data is read.
		/// </summary>
		internal void CheckChart() {
			if (FChart == null) throw new global::TeEngine.ChartException("Chart not assigned. Cannot import.");
		}
		/// <summary>
		/// Rect is the chart's bounds from before the load. For example, Left 10, Top 20, Right
		/// 310, Bottom 220 restores Left 10 and Top 20 when KeepPosition is set, and Width 300 and
		/// Height 200 when KeepSize is set.
		/// </summary>
		internal void CheckPosition([global::System.Runtime.InteropServices.In] global::Borland.Vcl.TRect Rect) {
			// Alignment is turned off whenever either flag is set, so the restored bounds are not
			// overridden by the chart's alignment.
			if (KeepPosition || KeepSize) FChart.Align = global::Borland.Vcl.TAlign.alNone;
			if (KeepPosition) {
				FChart.Left = Rect.Left;
				FChart.Top = Rect.Top;
			}
			if (KeepSize) {
				FChart.Width = Rect.Right - Rect.Left;
				FChart.Height = Rect.Bottom - Rect.Top;
			}
		}
		/// <summary>
		/// Both keep flags start true here, so a loaded chart keeps its place and size unless the
		/// caller turns the flags off.
		/// </summary>
		public TImportChart(global::System.ComponentModel.Component AOwner): base(AOwner) {
			FKeepPosition = true;
			FKeepSize = true;
		}
		/// <summary>
		/// The file is opened before LoadFromStream checks for a chart, so a missing file fails
		/// first even when no chart is set. The stream is freed whatever happens.
		/// </summary>
		public void LoadFromFile([global::System.Runtime.InteropServices.In] global::System.String FileName) {
			global::Borland.Vcl.TFileStream Stream = default(global::Borland.Vcl.TFileStream);
			Stream = new global::Borland.Vcl.TFileStream(FileName, 0);
			try {
				LoadFromStream(Stream);
			}
			finally {
				Stream.Free();
			}
		}
		/// <summary>
		/// Order matters: check the chart, fire OnLoading, capture the bounds, load, then restore
		/// the bounds. OnLoaded fires only when the load returns normally.
		/// </summary>
		public void LoadFromStream([global::System.Runtime.InteropServices.In] global::Borland.Vcl.TStream Stream) {
			global::Borland.Vcl.TRect OldBounds = new global::Borland.Vcl.TRect();
			CheckChart();
			if (FOnLoading != null) FOnLoading(this);
			OldBounds = FChart.BoundsRect;
			try {
				// FChart is passed by ref, so the loader can replace the field itself and not just
				// the chart's contents.
				global::TeeStore.Units.TeeStore.LoadChartFromStream(ref FChart, Stream);
			}
			finally {
				// Runs even when loading throws, so the old position and size come back before the
				// exception leaves this method; OnLoaded is then skipped.
				CheckPosition(OldBounds);
			}
			if (FOnLoaded != null) FOnLoaded(this);
		}
		/// <summary>
		/// Follows the same steps as LoadFromStream, but the URL is turned into ANSI bytes and
		/// handed to LoadChartFromURL.
		/// </summary>
		public void LoadFromURL([global::System.Runtime.InteropServices.In] global::System.String URL) {
			global::Borland.Vcl.TRect OldBounds = new global::Borland.Vcl.TRect();
			CheckChart();
			if (FOnLoading != null) FOnLoading(this);
			OldBounds = FChart.BoundsRect;
			try {
				global::Borland.Delphi.AnsiString URLText = default(global::Borland.Delphi.AnsiString);
				URLText.Data = global::Borland.Delphi.Units.System.StringToAnsiBytes(URL);
				global::TeeURL.Units.TeeURL.LoadChartFromURL(ref FChart, URLText);
			}
			finally {
				CheckPosition(OldBounds);
			}
			if (FOnLoaded != null) FOnLoaded(this);
		}
		[global::System.ComponentModel.Browsable(true)]
		public new global::Chart.TCustomChart Chart {
			get {
				global::Chart.TCustomChart Result = base.Chart;
				return Result;
			}
			[param: global::System.Runtime.InteropServices.In]
			set {
				base.Chart = value;
			}
		}
		[global::System.ComponentModel.DefaultValue((short)(-1))]
		[global::System.ComponentModel.Browsable(true)]
		public global::System.Boolean KeepPosition {
			get {
				global::System.Boolean Result = FKeepPosition;
				return Result;
			}
			set {
				FKeepPosition = value;
			}
		}
		[global::System.ComponentModel.DefaultValue((short)(-1))]
		[global::System.ComponentModel.Browsable(true)]
		public global::System.Boolean KeepSize {
			get {
				global::System.Boolean Result = FKeepSize;
				return Result;
			}
			set {
				FKeepSize = value;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnLoaded() {
			global::Borland.Vcl.TNotifyEvent Result;
			Result = FOnLoaded;
			return Result;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnLoaded(global::Borland.Vcl.TNotifyEvent Value) {
			FOnLoaded = Value;
		}
		/// <summary>
		/// Holds only one handler: add replaces whatever was stored, and remove clears the field
		/// whatever handler is passed.
		/// </summary>
		public event global::Borland.Vcl.TNotifyEvent OnLoaded {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnLoaded(value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnLoaded(null);
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Borland.Vcl.TNotifyEvent get_OnLoading() {
			global::Borland.Vcl.TNotifyEvent Result;
			Result = FOnLoading;
			return Result;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnLoading(global::Borland.Vcl.TNotifyEvent Value) {
			FOnLoading = Value;
		}
		/// <summary>
		/// Uses the same single-handler rule as OnLoaded. It fires after the chart check and before
		/// the bounds are captured.
		/// </summary>
		public event global::Borland.Vcl.TNotifyEvent OnLoading {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				set_OnLoading(value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				set_OnLoading(null);
			}
		}
		static TImportChart() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeeURL.Units.TeeURL).TypeHandle);
		}
		/// <summary>
		/// Leaves KeepPosition and KeepSize false, unlike the owner constructor, and skips
		/// component registration.
		/// </summary>
		public TImportChart() {
		}
	}
	public partial class TImportChart {
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class ImportChartFactory: global::TeeURL.TCustomChartLink.ChartLinkFactory {
			/// <summary>
			/// Points FClassParent at ChartLinkFactory's item; reading that field first runs the
			/// parent factory's static constructor.
			/// </summary>
			public ImportChartFactory(): base() {
				base.FInstanceTypeHandle = typeof(TImportChart).TypeHandle;
				base.FClassParent = global::TeeURL.TCustomChartLink.ChartLinkFactory.item;
			}
			/// <summary>
			/// Creates the shared item for TImportChart, then runs that class's static setup.
			/// </summary>
			static ImportChartFactory() {
				item = new ImportChartFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TImportChart).TypeHandle);
			}
			/// <summary>
			/// Overrides the link factory so creating through this factory yields an import
			/// component with both keep flags set.
			/// </summary>
			public override object CreateInstance(global::System.ComponentModel.Component AOwner) {
				object Result;
				Result = new TImportChart(AOwner);
				return Result;
			}
			public virtual object CreateInstance() {
				object Result;
				Result = new TImportChart();
				return Result;
			}
		}
	}
	[global::Borland.Delphi.TUnitNameAttribute("TeeURL")]
	public partial class TChartWebSource: TImportChart {
		/// <summary>
		/// Starts with a default URL so that Execute has something to load; the parameterless
		/// constructor leaves FURL unset.
		/// </summary>
		public TChartWebSource(global::System.ComponentModel.Component AOwner): base(AOwner) {
			FURL = "http://www.chartsamples.example/demo.tee";
		}
		/// <summary>
		/// Does nothing for an empty URL. Otherwise it goes through TImportChart.LoadFromURL, so a
		/// missing chart throws and the keep-position and keep-size rules apply.
		/// </summary>
		public void Execute() {
			if (global::Borland.Delphi.Units.System.CompareStr(FURL, "") != 0) LoadFromURL(FURL);
		}
		[global::System.ComponentModel.Browsable(true)]
		public global::System.String URL {
			get {
				global::System.String Result = FURL;
				return Result;
			}
			set {
				FURL = value;
			}
		}
		static TChartWebSource() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeeURL.Units.TeeURL).TypeHandle);
		}
		public TChartWebSource() {
		}
	}
	public partial class TChartWebSource {
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public partial class ChartWebSourceFactory: global::TeeURL.TImportChart.ImportChartFactory {
			/// <summary>
			/// Points FClassParent at ImportChartFactory's item, which extends the factory chain
			/// one level further.
			/// </summary>
			public ChartWebSourceFactory(): base() {
				base.FInstanceTypeHandle = typeof(TChartWebSource).TypeHandle;
				base.FClassParent = global::TeeURL.TImportChart.ImportChartFactory.item;
			}
			static ChartWebSourceFactory() {
				item = new ChartWebSourceFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartWebSource).TypeHandle);
			}
			/// <summary>
			/// Creates a web source owned by AOwner, which brings with it the default URL and both
			/// keep flags set.
			/// </summary>
			public override object CreateInstance(global::System.ComponentModel.Component AOwner) {
				object Result;
				Result = new TChartWebSource(AOwner);
				return Result;
			}
			public virtual object CreateInstance() {
				object Result;
				Result = new TChartWebSource();
				return Result;
			}
		}
	}
}
namespace DBChart {
	/// <summary>
	/// Has no fields; its static constructor only makes sure the DBChart unit's initializer has run
	/// before the struct is first used.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
	internal struct TDBChartSeries
	{
		static TDBChartSeries()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DBChart.Units.DBChart).TypeHandle);
		}
	}
}
