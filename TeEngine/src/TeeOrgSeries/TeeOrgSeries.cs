/*
 * Defines three persistable types: a text shape that re-exposes position and alignment properties,
 * a collection typed to return TOrgItem, and a holder for horizontal and vertical spacing. Each
 * type has a nested factory whose static constructor stores one shared factory instance, and whose
 * constructor records the type it builds. CreateInstance on a factory constructs a new instance of
 * that type. TSpacing implements IPersistent by forwarding each member to TPersistentHelper or
 * TObjectHelper. Changing a spacing value calls Repaint on ISeries, and assigning an unchanged
 * value does nothing.
 */
using System;

namespace TeeOrgSeries {
    [Borland.Delphi.TUnitNameAttribute("TeeOrgSeries")]
    public partial class TOrgShape : TeeTools.TTextShape {

        /// <summary>
        /// Passes straight through to the inherited CustomPosition with no extra logic.
        /// </summary>
        public bool CustomPosition {
            get { return base.CustomPosition; }
            set { base.CustomPosition = value; }
        }

        /// <summary>
        /// Delegates to the base check, so whether CustomPosition is streamed is unchanged from
        /// TTextShape.
        /// </summary>
        public bool stored_CustomPosition() {
            return base.stored_CustomPosition();
        }

        /// <summary>
        /// Left and Top keep the base storage but are re-declared so their stored_ checks can be
        /// replaced.
        /// </summary>
        public int Left {
            get { return base.Left; }
            set { base.Left = value; }
        }

        /// <summary>
        /// Returning false means Left is never written when the shape is streamed.
        /// </summary>
        public bool stored_Left() {
            return false;
        }

        public int Top {
            get { return base.Top; }
            set { base.Top = value; }
        }

        /// <summary>
        /// Like stored_Left, this keeps Top out of streamed output.
        /// </summary>
        public bool stored_Top() {
            return false;
        }

        /// <summary>
        /// The new modifier hides the base property so these attributes apply. DefaultValue only
        /// tells designers and serializers that taCenter counts as the default; it does not set the
        /// value.
        /// </summary>
        [System.ComponentModel.DefaultValue(Borland.Vcl.TAlignment.taCenter)]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TAlignment TextAlignment {
            get { return base.TextAlignment; }
            set { base.TextAlignment = value; }
        }

        static TOrgShape() {
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class OrgShapeFactory : TeeTools.TTextShape.TextShapeFactory {
            /// <summary>
            /// Runs once, when the factory class is first used, and keeps a shared factory instance
            /// in ctu.
            /// </summary>
            static OrgShapeFactory() {
                ctu = new TOrgShape.OrgShapeFactory();
            }

            public OrgShapeFactory() {
                FInstanceTypeHandle = typeof(TOrgShape).TypeHandle;
                // Links this factory to the TTextShape factory so class-parent queries reach the
                // base shape type.
                FClassParent = TeeTools.TTextShape.TextShapeFactory.cnt;
            }

            /// <summary>
            /// Used when an owning panel is supplied; the new shape is created with that owner.
            /// </summary>
            public override object CreateInstance(TeeProcs.TCustomTeePanel AOwner) {
                object Result = new TOrgShape(AOwner) as object;
                return Result;
            }

            /// <summary>
            /// Builds a shape through the parameterless constructor, with no owner.
            /// </summary>
            public virtual object CreateInstance() {
                object Result = new TOrgShape() as object;

                return Result;
            }
        }

        public TOrgShape(TeeProcs.TCustomTeePanel AOwner)
            : base(AOwner) {
        }

        public TOrgShape()
            : base() {
        }

    }

    [Borland.Delphi.TUnitNameAttribute("TeeOrgSeries")]
    public partial class TOrgItemCollection : Borland.Vcl.TOwnedCollection {
        static TOrgItemCollection() {
        }

        /// <summary>
        /// The as cast yields null instead of throwing when the stored item is not a TOrgItem.
        /// </summary>
        internal TOrgItem Get(int Index) {
            TOrgItem Result = (base[Index]) as TOrgItem;
            return Result;
        }

        internal void Put(int Index, TOrgItem Value) {
            base[Index] = Value;
        }

        /// <summary>
        /// IndexerName exposes the indexer as Items to other .NET languages; new hides the base
        /// indexer so callers get TOrgItem directly.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public new TOrgItem this[int Index] {
            get { return Get(Index); }
            set { Put(Index, value); }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class OrgItemCollectionFactory : Borland.Vcl.TOwnedCollection.OwnedCollectionFactory {
            static OrgItemCollectionFactory() {
                // Keeps a shared factory instance in ctv when the factory class is first used.
                ctv = new TOrgItemCollection.OrgItemCollectionFactory();
            }

            public OrgItemCollectionFactory() {
                FInstanceTypeHandle = typeof(TOrgItemCollection).TypeHandle;
                FClassParent = Borland.Vcl.TOwnedCollection.OwnedCollectionFactory.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Passes the owner and item class straight to the collection constructor, which
            /// decides the type of items that Add creates.
            /// </summary>
            public virtual object CreateInstance(MarshalByRefObject AOwner, [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass) {
                var Result = new TOrgItemCollection(AOwner, ItemClass) as object;
                return Result;
            }
        }

        public TOrgItemCollection(MarshalByRefObject AOwner, [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass)
            : base(AOwner, ItemClass) {
        }
    }

    [Borland.Delphi.TUnitNameAttribute("TeeOrgSeries")]
    public partial class TSpacing : MarshalByRefObject, Borland.Vcl.IPersistent {
        /// <summary>
        /// The comparison skips the repaint when the value is unchanged. For example, with FHoriz
        /// at 8, setting 8 does nothing; setting 12 stores 12 and then repaints.
        /// </summary>
        internal void SetHoriz(int Value) {
            if (FHoriz != Value) {
                FHoriz = Value;
                ISeries.Repaint();
            }
        }

        /// <summary>
        /// Same rule as SetHoriz: only a real change to FVert triggers a repaint.
        /// </summary>
        internal void SetVert(int Value) {
            if (FVert != Value) {
                FVert = Value;
                ISeries.Repaint();
            }
        }

        public TSpacing()
            : base() {
            // The helper runs its persistent setup for this instance before the fields receive
            // their defaults.
            Borland.Vcl.TPersistentHelper.Create(this);
            // These starting values, 8 and 16, match the DefaultValue attributes on Horizontal and
            // Vertical, so an untouched instance is treated as holding defaults.
            this.FHoriz = 8;
            this.FVert = 16;
        }

        /// <summary>
        /// Copying the fields directly bypasses the setters, so assigning from another TSpacing
        /// never calls Repaint. Sources of any other type are handed to the helper.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source) {
            if (Source is TSpacing) {
                TSpacing _srcobj = Source as TSpacing;
                this.FHoriz = _srcobj.FHoriz;
                this.FVert = _srcobj.FVert;
            } else {
                Borland.Vcl.TPersistentHelper.Assign(this, Source);
            }
        }

        [System.ComponentModel.DefaultValue(8)]
        [System.ComponentModel.Browsable(true)]
        public int Horizontal {
            get { return FHoriz; }
            set { SetHoriz(value); }
        }

        [System.ComponentModel.DefaultValue(16)]
        [System.ComponentModel.Browsable(true)]
        public int Vertical {
            get { return FVert; }
            set { SetVert(value); }
        }

        protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>
        /// The explicit interface members forward to the protected virtual methods, so a subclass
        /// override is also used through IPersistent.
        /// </summary>
        void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) {
            this.DefineProperties(Filer);
        }

        protected internal virtual System.MarshalByRefObject GetOwner() {
            System.MarshalByRefObject Result = Borland.Vcl.TPersistentHelper.GetOwner(this);
            return Result;
        }

        System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
            System.MarshalByRefObject Result = this.GetOwner();
            return Result;
        }

        public virtual string GetNamePath() {
            string Result = Borland.Vcl.TPersistentHelper.GetNamePath(this);
            return Result;
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
            Borland.Vcl.IDesignerNotify Result = Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
            return Result;
        }

        /// <summary>
        /// Free forwards to TObjectHelper rather than releasing anything itself.
        /// </summary>
        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public Borland.Delphi.ClassReference ClassType() {
            Borland.Delphi.ClassReference Result = Borland.Delphi.TObjectHelper.ClassType(this);
            return Result;
        }

        /// <summary>
        /// These static methods take a SpacingFactory as Self, the class reference, and forward it
        /// to TObjectHelper to answer class-level queries.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TSpacing.SpacingFactory Self) {
            string Result = Borland.Delphi.TObjectHelper.ClassName(Self);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TSpacing.SpacingFactory Self, string Name) {
            bool Result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(TSpacing.SpacingFactory Self) {
            Borland.Delphi.ClassReference Result = Borland.Delphi.TObjectHelper.ClassParent(Self);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TSpacing.SpacingFactory Self) {
            System.Type Result = Borland.Delphi.TObjectHelper.ClassInfo(Self);
            return Result;
        }

        /// <summary>
        /// The answer comes from TObjectHelper, based on the factory passed as Self and the class
        /// reference given.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TSpacing.SpacingFactory Self, Borland.Delphi.ClassReference AClass) {
            bool Result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TSpacing.SpacingFactory Self, string AName) {
            System.Reflection.MemberInfo Result = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TSpacing.SpacingFactory Self, System.Reflection.MemberInfo ACode) {
            string Result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
            return Result;
        }

        /// <summary>
        /// Unlike the static queries above, this and Dispatch act on the instance itself and still
        /// forward to TObjectHelper.
        /// </summary>
        public System.Object FieldAddress(string AName) {
            System.Object Result = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
            return Result;
        }

        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TSpacing() {
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class SpacingFactory : Borland.Delphi.ClassReference {
            static SpacingFactory() {
                // Keeps a shared factory instance in ctx when the factory class is first used.
                ctx = new TSpacing.SpacingFactory();
            }

            public SpacingFactory() {
                // Unlike the other two factories, this one sets only the instance type and assigns
                // no FClassParent.
                FInstanceTypeHandle = typeof(TSpacing).TypeHandle;
            }

            /// <summary>
            /// Each call returns a new TSpacing with spacing values 8 and 16.
            /// </summary>
            public virtual object CreateInstance() {
                object Result = new TSpacing() as object;

                return Result;
            }
        }
    }
}
