/*
 * Holds two settings for a pie series' marks: a vertical-centering flag and a leg size. Each
 * setter stores a new value only when it differs from the current one, and then asks IParent to
 * repaint. Assign copies both fields from another instance of this class and passes every other
 * source to the persistence helper. The remaining members forward object and persistence calls to
 * the Borland helper classes. A nested metadata class serves as the class reference and creates
 * parameterless instances.
 */
using System;
using System.ComponentModel;
namespace Series {
// PieMarks
[Borland.Delphi.TUnitNameAttribute("Series")]
public partial class TPieMarks : System.MarshalByRefObject, Borland.Vcl.IPersistent {
    /// <summary>
    /// The value is written and IParent repaints only on a real change, so setting LegSize to 5
    /// when it already holds 5 does nothing.
    /// </summary>
    internal void SetLegSize(int Value) {
        if (FLegSize != Value) {
            FLegSize = Value;
            IParent.Repaint();
        };
    }
    /// <summary>
    /// Follows the same change check as SetLegSize, so an unchanged flag causes no repaint.
    /// </summary>
    internal void SetVertCenter(bool Value) {
        if (FVertCenter != Value) {
            FVertCenter = Value;
            IParent.Repaint();
        };
    }
    /// <summary>
    /// Copies both fields straight into the backing fields and skips the setters, so the target
    /// does not repaint. A source of any other type goes to TPersistentHelper.Assign.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source) {
        if (Source is TPieMarks) {
            TPieMarks PieMarks = Source as TPieMarks;
            FVertCenter = PieMarks.FVertCenter;
            FLegSize = PieMarks.FLegSize;
        }         else {
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
        };
    }
#region Borland
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public bool VertCenter {
        get {
            bool Result = FVertCenter;
            return Result;
        }
        set {
            SetVertCenter(value);
        }
    }
    [Browsable(true)]
    [DefaultValue(0)]
    public int LegSize {
        get {
            int Result = FLegSize;
            return Result;
        }
        set {
            SetLegSize(value);
        }
    }
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
        Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }
    /// <summary>
    /// The explicit interface members call the virtual methods, so an override in a subclass also
    /// serves callers that hold an IPersistent reference.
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
        return Borland.Vcl.TPersistentHelper.GetOwner(this);
    }
    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
        return this.GetOwner();
    }
    /// <summary>
    /// Helper initialization runs before the instance is used.
    /// </summary>
    public TPieMarks() {
        Borland.Vcl.TPersistentHelper.Create(this);
    }
#endregion
#region Borland : TObject
    public virtual string GetNamePath(){
        return Borland.Vcl.TPersistentHelper.GetNamePath(this);
    }
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner(){
        return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
    }
    public void Free(){
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
    public Borland.Delphi.ClassReference ClassType(){
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(TPieMarks.PieMarksMetadata Self) {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(TPieMarks.PieMarksMetadata Self, string Name) {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
    public static Borland.Delphi.ClassReference ClassParent(TPieMarks.PieMarksMetadata Self) {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(TPieMarks.PieMarksMetadata Self) {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(TPieMarks.PieMarksMetadata Self, Borland.Delphi.ClassReference AClass) {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TPieMarks.PieMarksMetadata Self, string AName) {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(TPieMarks.PieMarksMetadata Self, System.Reflection.MemberInfo ACode) {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
#region implemented
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public partial class PieMarksMetadata : Borland.Delphi.ClassReference {
        public PieMarksMetadata() {
            FInstanceTypeHandle = typeof(TPieMarks).TypeHandle;
        }
        static PieMarksMetadata() {
            // Stores a fresh metadata instance in cfj, then forces the TPieMarks type initializer
            // to run.
            cfj = new TPieMarks.PieMarksMetadata();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPieMarks).TypeHandle);
        }
        public virtual object CreateInstance() {
            object Result = new TPieMarks();
            return Result;
        }
    }
#endregion
#endregion
#region Borland.Delphi

    public object FieldAddress(string AName) {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message){
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    static TPieMarks() {
        // Forces the Series.Units.Series type initializer to run before TPieMarks is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
    }
#endregion
}}
