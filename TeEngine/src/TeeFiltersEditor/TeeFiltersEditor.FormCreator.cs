/*
 * Builds a property-editing panel at run time. Each Add method creates a VCL control on the owner
 * window at the running vertical offset IPosY, fills it from the current value of a named property
 * of Instance, and records a TFormItem in Items. The control's Tag points at that item. When the
 * user changes a control, its handler passes the control's value to ChangeProp. ChangeProp writes
 * the value back to Instance by property name, runs the item's own callback, then raises OnChange
 * with Instance. Instance has to be assigned before any Add call, because each one reads the
 * property's current value. The remaining members forward the Delphi component, persistent and
 * object protocol to the Borland helper classes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeFiltersEditor
{
	[Borland.Delphi.TUnitName("TeeFiltersEditor")]
	public partial class TFormCreator : Component, TeCanvas.IFormCreator, IDisposable, Borland.Vcl.IComponentLifecycle, Borland.Vcl.IPersistent
	{
        /// <summary>
        /// Creates the bookkeeping record that links one control to one property of Instance and
        /// appends it to Items, which owns it until Dispose. Each Add method stores the returned
        /// item in its control's Tag so the change handlers can recover the property name later.
        /// </summary>
        internal TeeFiltersEditor.TFormItem AddItem([In] System.String PropName, [DefaultParameterValue(null)] Borland.Vcl.TNotifyEvent AOnChange)
        {
            TeeFiltersEditor.TFormItem result = default(TeeFiltersEditor.TFormItem);
            result = new TeeFiltersEditor.TFormItem();
            result.PropName = PropName;
            result.OnChange = AOnChange;
            Items.Add(result);
            return result;
        }

        /// <summary>
        /// Shared write-back path for the checkbox, combo, edit and scroll bar handlers. Sender
        /// must be a control whose Tag holds a TFormItem made by AddItem. While IChanging is true
        /// the call does nothing, so the control keeps its value but Instance is neither written
        /// nor notified. Otherwise the order is: set the property, then run the per-item callback,
        /// then raise the global OnChange. Both listeners therefore see the new value already
        /// stored on Instance.
        /// </summary>
        internal void ChangeProp(System.Object Sender, [In] [Borland.Vcl.Variant] System.Object Value)
        {
            TeeFiltersEditor.TFormItem item = default(TeeFiltersEditor.TFormItem);
            if (!IChanging) {
                // The Tag set by the Add method carries the TFormItem. A control without one gives
                // null here.
                item = Borland.Vcl.TComponentHelper.GetTag((System.ComponentModel.Component)Sender) as TeeFiltersEditor.TFormItem;
                Borland.Vcl.Units.TypInfo.SetPropValue(Instance, item.PropName, Value);
                // Only AddCheckBox passes a per-item callback. Every other Add method registers a
                // null one, so this check skips them.
                if (item.OnChange != default(Borland.Vcl.TNotifyEvent)) {
                    item.OnChange(Sender);
                }
                FOnChange(Instance);
            }
        }

        internal void CheckBoxChanged(System.Object Sender)
        {
            // The boolean Checked state is boxed and written directly as the property value.
            ChangeProp(Sender, (System.Object)(((Borland.Vcl.TCheckBox)Sender).Checked));
        }

        /// <summary>
        /// A color button does not go through ChangeProp. It is not subject to IChanging and writes
        /// no property here. It only raises OnChange with Instance, with the property tied to the
        /// button by LinkProperty in AddColor.
        /// </summary>
        internal void ColorChanged(System.Object Sender)
        {
            FOnChange(Instance);
        }

        internal void ComboChanged(System.Object Sender)
        {
            // ItemIndex is written as the property value. AddCombo fills the list in ordinal order
            // starting at the type's MinValue, so position i holds ordinal MinValue + i.
            ChangeProp(Sender, (System.Object)(((Borland.Vcl.TComboBox)Sender).ItemIndex));
        }

        internal void EditChanged(System.Object Sender)
        {
            // The raw edit text is passed through, so any conversion to the property's integer
            // type happens inside SetPropValue. Text typed by the user or set by the up-down both
            // arrive here.
            ChangeProp(Sender, (System.Object)(((Borland.Vcl.TEdit)Sender).Text));
        }

        internal void ScrollChanged(System.Object Sender)
        {
            // The scroll position is written as an integer, bounded by the Min and Max given to
            // AddScroll.
            ChangeProp(Sender, (System.Object)(((Borland.Vcl.TScrollBar)Sender).Position));
        }

        /// <summary>
        /// AOwner has to be a windowed control. It becomes FParent, the owner and visual parent of
        /// every control the Add methods create.
        /// </summary>
        public TFormCreator(System.ComponentModel.Component AOwner)
		{
			Borland.Vcl.TComponentHelper.Create((System.ComponentModel.Component)this, AOwner);
			FParent = (TWinControl)(System.ComponentModel.IComponent)AOwner;
			// Items starts empty and is filled only by AddItem.
			Items = new TeeFiltersEditor.TFormItems();
		}

		/// <summary>
		/// Frees every TFormItem, then the list itself, then disposes the component. Disposed_
		/// makes a second call do nothing. Items is emptied by repeatedly freeing and deleting
		/// entry 0 until Count reaches 0. The controls themselves are not freed here; they belong
		/// to FParent.
		/// </summary>
		public virtual new void Dispose()
		{
            if (!Disposed_) {
                while (Items.Count > 0) {
                    Borland.Delphi.TObjectHelper.Free(Items[0]);
                    Items.Delete(0);
                }
                Items.Free();
                base.Dispose();
                Disposed_ = true;
            }
		}

        public Borland.Vcl.TCheckBox AddCheckBox([In] System.String PropName, [In] System.String ACaption, [DefaultParameterValue(null)] Borland.Vcl.TNotifyEvent OnChange)
        {
            Borland.Vcl.TCheckBox result = default(Borland.Vcl.TCheckBox);
            result = new Borland.Vcl.TCheckBox(FParent);
            result.Parent = FParent;
            // Checkboxes are fixed at 75 by 16 pixels at the left margin of 4 and use a tighter
            // 2-pixel gap than the other controls.
            result.SetBounds(4, IPosY, 75, 16);
            result.Caption = ACaption;
            // Checked is seeded before OnClick is assigned, so the initial value cannot run
            // CheckBoxChanged and write straight back to Instance.
            result.Checked = System.Convert.ToBoolean(Borland.Vcl.Units.TypInfo.GetPropValue(Instance, PropName));
            result.OnClick = CheckBoxChanged;
            // Advances the layout cursor for the next control. If Height stays at 16, IPosY grows
            // by 18, for example from 4 to 22.
            IPosY = IPosY + ((int)(result.Height + 2));
            result.Tag = (System.Object)AddItem(PropName, OnChange);
            return result;
        }

        public Borland.Vcl.TButton AddColor([In] System.String PropName, [In] System.String ACaption)
        {
            Borland.Vcl.TButton result = default(Borland.Vcl.TButton);
            TeCanvas.TButtonColor but = default(TeCanvas.TButtonColor);
            // The control is created as a TButtonColor but returned as a plain TButton. The local
            // but keeps the typed reference needed for LinkProperty.
            result = new TeCanvas.TButtonColor(FParent);
            but = (TeCanvas.TButtonColor)result;
            but.Parent = FParent;
            but.Caption = ACaption;
            // LinkProperty binds the button to the named property of Instance. This is why
            // ColorChanged only has to raise OnChange.
            but.LinkProperty(Instance, PropName);
            but.Left = 4;
            but.Top = IPosY;
            but.OnClick = ColorChanged;
            // A 6-pixel gap follows the button, the same spacing AddCombo, AddInteger and
            // AddScroll use.
            IPosY = IPosY + (but.Height + 6);
            but.Tag = (System.Object)AddItem(PropName, default(Borland.Vcl.TNotifyEvent));
            return result;
        }
		
        /// <summary>
        /// Fills a drop-down list with the names of an enumerated property's values and selects the
        /// current one. No caption or label is created. If the property cannot be found, the combo
        /// stays empty but is still registered for change handling.
        /// </summary>
        public Borland.Vcl.TComboBox AddCombo([In] System.String PropName)
        {
            Borland.Vcl.TComboBox result = default(Borland.Vcl.TComboBox);
            System.Int32 t = 0;
            System.Int32 tmp = 0;
            System.Type pInfo = default(System.Type);
            result = new TeCanvas.TComboFlat(FParent);
            result.Parent = FParent;
            // Spans the parent's width minus a 4-pixel margin on each side. For example, a parent
            // 200 wide gives a combo 192 wide.
            result.SetBounds(4, IPosY, ((Borland.Vcl.TControl)(result.Parent)).Width - 8, 16);
            // The drop-down-list style keeps free text out, so ComboChanged always sees an
            // ItemIndex from the list.
            result.Style = Borland.Vcl.TComboBoxStyle.csDropDownList;
            IPosY = IPosY + (result.Height + 6);
            result.OnChange = ComboChanged;

            System.Reflection.MemberInfo propInfo = Borland.Vcl.Units.TypInfo.GetPropInfo(Instance, PropName);
            if (propInfo != null)
            {
                pInfo = Borland.Vcl.TPropInfoHelper.TypeInfo(propInfo);

                Borland.Vcl.TTypeData td = Borland.Vcl.Units.TypInfo.GetTypeData(pInfo);
                {
                    // MinValue and MaxValue bound the type's ordinals. Every value from one to the
                    // other inclusive gets one list entry, in ascending order.
                    tmp = (int)td.MinValue();
                    t = (int)td.MaxValue();
                    for (int v = tmp; v <= t; v++) {
                        // Each enum name is shown in spaced form by CamelCaps. For example,
                        // ciBackColor is listed as Back Color.
                        result.Items.Add(CamelCaps(Borland.Vcl.Units.TypInfo.GetEnumName(pInfo, v)));
                    }
                    // The current property value is read as its enum name and turned back into an
                    // ordinal, which is used directly as ItemIndex.
                    result.ItemIndex = Borland.Vcl.Units.TypInfo.GetEnumValue(pInfo, System.Convert.ToString(Borland.Vcl.Units.TypInfo.GetPropValue(Instance, PropName)));
                }
            }
            result.Tag = (System.Object)AddItem(PropName, default(Borland.Vcl.TNotifyEvent));
            return result;
        }
		
        /// <summary>
        /// Builds a caption label, an edit box and an up-down spinner for an integer property. Only
        /// the edit box is returned and tracked in Items; the label and up-down exist only as
        /// children of FParent.
        /// </summary>
        public Borland.Vcl.TEdit AddInteger([In] System.String PropName, [In] System.String ACaption, System.Int32 AMin, System.Int32 AMax)
        {
            Borland.Vcl.TEdit result = default(Borland.Vcl.TEdit);
            Borland.Vcl.TLabel l = default(Borland.Vcl.TLabel);
            Borland.Vcl.TUpDown ud = default(Borland.Vcl.TUpDown);
            result = new Borland.Vcl.TEdit(FParent);
            l = new Borland.Vcl.TLabel(FParent);
            l.Parent = FParent;
            l.Left = 4;
            // The label sits 4 pixels lower than the edit box so its text lines up with the edit's
            // text.
            l.Top = IPosY + 4;
            // An empty or null caption falls back to the property name itself.
            if (System.String.IsNullOrEmpty(ACaption)) {
                l.Caption = PropName;
            }
            else {
                l.Caption = ACaption;
            }
            // FocusControl lets the label's accelerator key move focus to the edit box.
            l.FocusControl = (TWinControl)result;
            // Adds an accelerator prefix when the caption has none. For example, Size becomes
            // &Size, and Alt+S then focuses the edit box.
            if ((l.Caption ?? "").IndexOf('&') < 0) {
                l.Caption = "&" + l.Caption;
            }
            result.Parent = FParent;
            // The edit starts at 44 to leave room for the label. Its width is the parent width
            // minus 68. For example, a parent 200 wide gives an edit 132 wide, ending 24 pixels
            // short of the right edge.
            result.SetBounds(44, IPosY, ((Borland.Vcl.TControl)(result.Parent)).Width - 52 - 16, 16);
            IPosY = IPosY + (result.Height + 6);
            result.OnChange = EditChanged;
            // The Tag is assigned before the up-down is associated and positioned, so any OnChange
            // the edit raises from this point can find its TFormItem.
            result.Tag = (System.Object)AddItem(PropName, default(Borland.Vcl.TNotifyEvent));
            ud = new Borland.Vcl.TUpDown(FParent);
            ud.Parent = FParent;
            // Reading Handle makes the up-down create its window before it is associated with the
            // edit.
            _ = ud.Handle;
            ud.Associate = (TWinControl)result;
            // Max and Min are stored as 16-bit values, so AMin and AMax must lie within the short
            // range. Outside it they wrap; for example, 40000 becomes -25536.
            ud.Max = (short)AMax;
            ud.Min = (short)AMin;
            // The property's current value is set through the up-down, which also updates the
            // associated edit's text.
            ud.Position = System.Convert.ToInt32(Borland.Vcl.Units.TypInfo.GetPropValue(Instance, PropName));
            return result;
        }
		
        /// <summary>
        /// Builds a full-width horizontal scroll bar for an integer property, with no label. AMin
        /// and AMax bound its Position.
        /// </summary>
        public Borland.Vcl.TScrollBar AddScroll([In] System.String PropName, System.Int32 AMin, System.Int32 AMax)
        {
            Borland.Vcl.TScrollBar result = default(Borland.Vcl.TScrollBar);
            result = new Borland.Vcl.TScrollBar(FParent);
            result.Parent = FParent;
            result.SetBounds(4, IPosY, ((Borland.Vcl.TControl)FParent).Width - 8, 16);
            // Min and Max are set before Position, so the property value is clamped to the final
            // range rather than to the default one.
            result.Min = AMin;
            result.Max = AMax;
            // Position is seeded before OnChange is assigned, so the initial value does not run
            // ScrollChanged.
            result.Position = System.Convert.ToInt32(Borland.Vcl.Units.TypInfo.GetPropValue(Instance, PropName));
            result.OnChange = ScrollChanged;
            IPosY = IPosY + (result.Height + 6);
            result.Tag = (System.Object)AddItem(PropName, default(Borland.Vcl.TNotifyEvent));
            return result;
        }

        /// <summary>
        /// Synchronized locks on this instance, so reads and writes of FOnChange through these
        /// accessors do not interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            Borland.Vcl.TNotifyEvent result = FOnChange;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// The event holds a single handler in FOnChange. Subscribing stores the new handler in
        /// place of any earlier one. ChangeProp and ColorChanged invoke it with Instance as the
        /// sender.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Goes through set_OnChange rather than writing FOnChange directly, so the add
                // runs under the same instance lock.
                set_OnChange(value);
            }
            remove
            {
            }
        }

        /// <summary>
        /// Component name, read and written through TComponentHelper rather than a field of this
        /// class.
        /// </summary>
        [return: Borland.Vcl.TComponentName]
        protected internal System.String GetName()
        {
            return Borland.Vcl.TComponentHelper.GetName((System.ComponentModel.Component)this);
        }

        [return: Borland.Vcl.TComponentName]
        public System.String get_Name()
        {
            System.String result = GetName();
            return result;
        }

		protected internal virtual void SetName([In] [Borland.Vcl.TComponentName] System.String NewName)
		{
			Borland.Vcl.TComponentHelper.SetName((System.ComponentModel.Component)this, NewName);
		}

		/// <summary>
		/// The explicit interface members forward to the protected virtual methods, so a subclass
		/// override is also reached when the runtime calls through IComponentLifecycle or
		/// IPersistent.
		/// </summary>
		void Borland.Vcl.IComponentLifecycle.SetName(string NewName)
		{
			this.SetName(NewName);
		}

        /// <summary>
        /// set_Name routes through the virtual SetName, so an override also affects the public
        /// setter.
        /// </summary>
        public void set_Name([In] [Borland.Vcl.TComponentName] System.String NewName)
        {
            SetName(NewName);
        }

		public bool stored_Name()
		{
			return Borland.Vcl.TComponentHelper.stored_Name((System.ComponentModel.Component)this);
		}

        /// <summary>
        /// The component's own Tag is kept by TComponentHelper. It is separate from the Tags of the
        /// created controls, which hold TFormItems.
        /// </summary>
        [return: Borland.Vcl.Variant]
        protected internal System.Object GetTag()
        {
            return Borland.Vcl.TComponentHelper.GetTag((System.ComponentModel.Component)this);
        }

        /// <summary>
        /// Browsable, so the Tag appears in designer property lists. Reads and writes go through
        /// GetTag and SetTag.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [Borland.Vcl.Variant]
        public System.Object Tag
        {
            [return: Borland.Vcl.Variant]
            get
            {
                System.Object result = GetTag();
                return result;
            }
            [param: Borland.Vcl.Variant]
            set
            {
                SetTag(value);
            }
        }

        protected internal void SetTag([Borland.Vcl.Variant] System.Object Value)
        {
            Borland.Vcl.TComponentHelper.SetTag((System.ComponentModel.Component)this, Value);
        }

        protected internal void ChangeName([In] [Borland.Vcl.TComponentName] System.String NewName)
        {
            Borland.Vcl.TComponentHelper.ChangeName((System.ComponentModel.Component)this, NewName);
        }

        /// <summary>
        /// Streaming hook. Unless a subclass overrides it, it defines the same extra stored
        /// properties as any helper-managed component.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TComponentHelper.DefineProperties((System.ComponentModel.Component)this, Filer);
        }

		void
		Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

        /// <summary>
        /// Enumerates streamed children through the helper. The controls built by the Add methods
        /// belong to FParent, not to this component.
        /// </summary>
        protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            Borland.Vcl.TComponentHelper.GetChildren((System.ComponentModel.Component)this, Proc, Root);
        }

		void
		Borland.Vcl.IComponentLifecycle.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}

        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return Borland.Vcl.TComponentHelper.GetChildOwner((System.ComponentModel.Component)this);
        }

		System.ComponentModel.Component
		Borland.Vcl.IComponentLifecycle.GetChildOwner()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = this.GetChildOwner();
			return Result;
		}

        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return Borland.Vcl.TComponentHelper.GetChildParent((System.ComponentModel.Component)this);
        }

		System.ComponentModel.Component
		Borland.Vcl.IComponentLifecycle.GetChildParent()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = this.GetChildParent();
			return Result;
		}

        /// <summary>
        /// Returns the owner as seen by the persistence layer, which the helper works out from this
        /// component.
        /// </summary>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TComponentHelper.GetOwner((System.ComponentModel.Component)this);
        }

		System.MarshalByRefObject
		Borland.Vcl.IPersistent.GetOwner()
		{
			System.MarshalByRefObject Result = default(System.MarshalByRefObject);
			Result = this.GetOwner();
			return Result;
		}

        protected internal Borland.Vcl.TComponentSite GetSiteObject()
        {
            return Borland.Vcl.TComponentHelper.GetSiteObject((System.ComponentModel.Component)this);
        }

        /// <summary>
        /// Event-shaped callback that hands a disposal notice from another object to the helper for
        /// this component.
        /// </summary>
        protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
        {
            Borland.Vcl.TComponentHelper.HandleDisposed((System.ComponentModel.Component)this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            Borland.Vcl.TComponentHelper.Loaded((System.ComponentModel.Component)this);
        }

		void
		Borland.Vcl.IComponentLifecycle.Loaded()
		{
			this.Loaded();
		}

        protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            Borland.Vcl.TComponentHelper.Notification((System.ComponentModel.Component)this, AComponent, Operation);
        }

		void
		Borland.Vcl.IComponentLifecycle.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

        protected internal virtual void PaletteCreated()
        {
            Borland.Vcl.TComponentHelper.PaletteCreated((System.ComponentModel.Component)this);
        }

		void
		Borland.Vcl.IComponentLifecycle.PaletteCreated()
		{
			this.PaletteCreated();
		}

        protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
        {
            Borland.Vcl.TComponentHelper.ReadState((System.ComponentModel.Component)this, Reader);
        }

		void
		Borland.Vcl.IComponentLifecycle.ReadState(Borland.Vcl.TReader Reader)
		{
			this.ReadState(Reader);
		}

        /// <summary>
        /// The design-state setters below only flip component flags kept by the helper; none of
        /// them touches Items or the created controls.
        /// </summary>
        protected internal void SetAncestor(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetAncestor((System.ComponentModel.Component)this, Value);
        }

        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            Borland.Vcl.TComponentHelper.SetDesigning((System.ComponentModel.Component)this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetInline((System.ComponentModel.Component)this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetDesignInstance((System.ComponentModel.Component)this, Value);
        }

        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
        {
            Borland.Vcl.TComponentHelper.SetChildOrder((System.ComponentModel.Component)this, Child, Order);
        }

		void
		Borland.Vcl.IComponentLifecycle.SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
		{
			this.SetChildOrder(Child, Order);
		}

        protected internal virtual void Updating()
        {
            Borland.Vcl.TComponentHelper.Updating((System.ComponentModel.Component)this);
        }

		void
		Borland.Vcl.IComponentLifecycle.Updating()
		{
			this.Updating();
		}

        protected internal virtual void Updated()
        {
            Borland.Vcl.TComponentHelper.Updated((System.ComponentModel.Component)this);
        }

		void
		Borland.Vcl.IComponentLifecycle.Updated()
		{
			this.Updated();
		}

        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            Borland.Vcl.TComponentHelper.ValidateRename((System.ComponentModel.Component)this, AComponent, CurName, NewName);
        }

		void
		Borland.Vcl.IComponentLifecycle.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.ValidateContainer((System.ComponentModel.Component)this, AComponent);
        }

		void
		Borland.Vcl.IComponentLifecycle.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.ValidateInsert((System.ComponentModel.Component)this, AComponent);
        }

		void
		Borland.Vcl.IComponentLifecycle.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

        protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
        {
            Borland.Vcl.TComponentHelper.WriteState((System.ComponentModel.Component)this, Writer);
        }

		void
		Borland.Vcl.IComponentLifecycle.WriteState(Borland.Vcl.TWriter Writer)
		{
			this.WriteState(Writer);
		}

        /// <summary>
        /// Frees the components owned by this one through the helper. The TFormItems in Items are
        /// not components and are released only by Dispose.
        /// </summary>
        public void DestroyComponents()
        {
            Borland.Vcl.TComponentHelper.DestroyComponents((System.ComponentModel.Component)this);
        }

        public void Destroying()
        {
            Borland.Vcl.TComponentHelper.Destroying((System.ComponentModel.Component)this);
        }

        public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
        {
            return Borland.Vcl.TComponentHelper.ExecuteAction((System.ComponentModel.Component)this, Action);
        }

        /// <summary>
        /// Looks a name up among the components owned by this one, not among the controls placed on
        /// FParent.
        /// </summary>
        public System.ComponentModel.Component FindComponent([In] System.String AName)
        {
            return Borland.Vcl.TComponentHelper.FindComponent((System.ComponentModel.Component)this, AName);
        }

        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.FreeNotification((System.ComponentModel.Component)this, AComponent);
        }

        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.RemoveFreeNotification((System.ComponentModel.Component)this, AComponent);
        }

        public Borland.Vcl.TComponentEnumerator GetEnumerator()
        {
            return Borland.Vcl.TComponentHelper.GetEnumerator((System.ComponentModel.Component)this);
        }

        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return Borland.Vcl.TComponentHelper.GetParentComponent((System.ComponentModel.Component)this);
        }

        public virtual System.String GetNamePath()
        {
            return Borland.Vcl.TComponentHelper.GetNamePath((System.ComponentModel.Component)this);
        }

        public virtual bool HasParent()
        {
            return Borland.Vcl.TComponentHelper.HasParent((System.ComponentModel.Component)this);
        }

        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.InsertComponent((System.ComponentModel.Component)this, AComponent);
        }

        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.RemoveComponent((System.ComponentModel.Component)this, AComponent);
        }

        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            Borland.Vcl.TComponentHelper.SetParentComponent((System.ComponentModel.Component)this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            Borland.Vcl.TComponentHelper.SetSubComponent((System.ComponentModel.Component)this, IsSubComponent);
        }

        public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
        {
            return Borland.Vcl.TComponentHelper.UpdateAction((System.ComponentModel.Component)this, Action);
        }

        public bool IsImplementorOf([In] [Borland.Delphi.IInterface] System.Object I)
        {
            return Borland.Vcl.TComponentHelper.IsImplementorOf((System.ComponentModel.Component)this, I);
        }

        public bool ReferenceInterface([In] [Borland.Delphi.IInterface] System.Object I, Borland.Vcl.TOperation Operation)
        {
            return Borland.Vcl.TComponentHelper.ReferenceInterface((System.ComponentModel.Component)this, I, Operation);
        }

        /// <summary>
        /// Static, so it renames any component passed in, not this instance.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] System.String NewName)
        {
            Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
        }

        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo((System.MarshalByRefObject)this, Dest);
        }

		void
		Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

        /// <summary>
        /// Copies state from Source through the persistent helper. The Items list and layout offset
        /// are fields the helper is not given.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            Borland.Vcl.TPersistentHelper.Assign((System.MarshalByRefObject)this, Source);
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner((System.MarshalByRefObject)this);
        }

        /// <summary>
        /// Releases this object through TObjectHelper.Free rather than by calling Dispose directly.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free((System.Object)this);
        }

		public Borland.Delphi.ClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType((System.Object)this);
		}

        /// <summary>
        /// The class-method helpers take the metaclass as an explicit Self parameter and forward it
        /// as a class reference to TObjectHelper.
        /// </summary>
        public static System.String ClassName(TFormCreatorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
        }

        public static bool ClassNameIs(TFormCreatorClass Self, [In] System.String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
        }

        public static Borland.Delphi.ClassReference ClassParent(TFormCreatorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
        }

        public static System.Type ClassInfo(TFormCreatorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
        }

        public static bool InheritsFrom(TFormCreatorClass Self, Borland.Delphi.ClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(TFormCreatorClass Self, [In] System.String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
        }

        public static System.String MethodName(TFormCreatorClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
        }

        /// <summary>
        /// Looks up a field by name on this instance through the helper and returns it as an
        /// object.
        /// </summary>
        public System.Object FieldAddress([In] System.String AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress((System.Object)this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch((System.Object)this, ref Message);
        }

		/// <summary>
		/// Running the unit type's class constructor performs the unit's initialization before
		/// TFormCreator is first used.
		/// </summary>
		static TFormCreator()
		{
			System.Type unitType = typeof(TeeFiltersEditor.Units.TeeFiltersEditor);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(unitType.TypeHandle);
		}

		/// <summary>
		/// Turns an enum identifier into a spaced caption. Leading characters are dropped until the
		/// first one that equals its upper-case form; characters without case, such as digits,
		/// count as upper-case. A space is then inserted before each later such character. For
		/// example, ciBackColor loses ci to give BackColor, then gains a space before the C to give
		/// Back Color. The check at t-1 starts at index 1 and stops before the last index, so the
		/// first and final characters never receive a space. If stripping leaves nothing, the input
		/// is returned unchanged, and null returns null.
		/// </summary>
		static string CamelCaps([In] System.String S)
        {
            System.String result = S;
            System.Int32 t = 0;
			while ((result?.Length ?? 0) > 0)
			{
				if (result[0] == char.ToUpper(result[0])) {
					break;
				}
				result = result.Remove(0, 1);
			}
			t = 2;
			while (t < (result?.Length ?? 0))
			{
				if (result[t - 1] == char.ToUpper(result[t - 1])) {
					result = result.Insert(t - 1, " ");
					// Skipping by 2 steps past the inserted space and the capital that moved to
					// index t, so the same capital is not split twice.
					t = t + 2;
				}
				else {
					t = t + 1;
				}
			}
            if (System.String.IsNullOrEmpty(result)) {
                result = S;
            }
            return result;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class TFormCreatorClass : Borland.Delphi.ClassReference
		{
            public TFormCreatorClass()
            {
                // Marks TFormCreator as the type this class reference stands for.
                FInstanceTypeHandle = typeof(TFormCreator).TypeHandle;
            }

			static TFormCreatorClass()
			{
				// Creates the shared class-reference object cgo, then forces TFormCreator's class
				// constructor so the unit is initialized before the metaclass is used.
				cgo = new TFormCreatorClass();
				System.Type selfType = typeof(TFormCreator);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(selfType.TypeHandle);
			}

            /// <summary>
            /// Virtual constructor entry point: builds a TFormCreator owned by AOwner, with the
            /// same windowed-owner requirement as the constructor. It returns the instance as a
            /// plain object.
            /// </summary>
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                System.Object Result = default(System.Object);
                Result = new TeeFiltersEditor.TFormCreator(AOwner);
                return Result;
            }

            /// <summary>
            /// Forwards a registration update for this class reference to the component helper,
            /// passing ClassID and ProgID unchanged.
            /// </summary>
            protected internal virtual void UpdateRegistry(System.Boolean Register, [In] System.String ClassID, [In] System.String ProgID)
            {
                Borland.Vcl.TComponentHelper.UpdateRegistry((Borland.Delphi.ClassReference)this, Register, ClassID, ProgID);
            }
		}
	}
}
