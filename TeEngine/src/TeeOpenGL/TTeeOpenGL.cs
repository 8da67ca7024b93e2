/*
 * Connects a chart panel to an OpenGL canvas and keeps that canvas's lighting, shading, font and
 * draw settings in step with this component's properties. Setting TeePanel registers this
 * component with the panel and asks for free notification. Setting Active then swaps the panel's
 * canvas for a new TGLCanvas, or back to a plain TTeeCanvas3D. Whenever the GL canvas raises its
 * init event, OnCanvasInit pushes ambient light, the three light sources, shininess and
 * antialiasing into it, then raises OnInit. Property setters store their field and repaint the
 * panel when the value changes or the canvas is live.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeGLCanvas;
using TeeProcs;

namespace TeeOpenGL
{
[TUnitName("TeeOpenGL")]
public partial class TTeeOpenGL : Component, IDisposable, IComponentLifecycle, IPersistent
{
/// <summary>
/// Replaces the panel's canvas according to FActive, and does nothing without a panel. The active
/// path builds a fresh TGLCanvas from the stored settings and hooks OnCanvasInit, so lights are
/// applied whenever that canvas initialises rather than here. The inactive path installs a new
/// TTeeCanvas3D even if the panel already had a plain canvas.
/// </summary>
internal void Activate()
{
if (FTeePanel != null)
{
if (FActive)
{
TGLCanvas tmpCanvas = new TGLCanvas();
if (FFontOutlines)
tmpCanvas.FontStyle = TGLFontStyle.fsOutline;
else
tmpCanvas.FontStyle = TGLFontStyle.fsNormal;
tmpCanvas.DrawStyle = DrawStyle;
tmpCanvas.ShadeQuality = FShadeQuality;
tmpCanvas.set_OnInit(new TNotifyEvent(OnCanvasInit));
// UseBuffer is read from the panel's current canvas before that canvas is replaced, so the
// buffering choice carries over to the new one.
tmpCanvas.UseBuffer = FTeePanel.Canvas.UseBuffer;
FTeePanel.Canvas = tmpCanvas;
}
else
FTeePanel.Canvas = new TTeeCanvas3D();
}
}

internal void Changed(object Sender)
{
Repaint();
}

/// <summary>
/// Returns the panel's canvas only when it is a TGLCanvas. With no panel, or while the panel holds
/// a plain 3D canvas, the result is null, so callers of Canvas cannot assume a value.
/// </summary>
internal TGLCanvas GetCanvas()
{
TGLCanvas result;
if (FTeePanel != null && FTeePanel.Canvas is TGLCanvas)
result = FTeePanel.Canvas as TGLCanvas;
else
result = null;
return result;
}

/// <summary>
/// Runs as the GL canvas's init handler, so Canvas resolves to the canvas that raised it. Ambient
/// light goes first, then the three lights, then shininess and antialiasing. The user's OnInit is
/// raised last, so it can override any of these settings.
/// </summary>
internal void OnCanvasInit(object Sender)
{
Canvas.InitAmbientLight(FAmbientLight);
// Each light gets its own number, one above the previous. InitLightSource passes that number to
// InitLight for a visible light, or to glDisable for a hidden one.
InitLightSource(this, FLight0, 0x4000);
InitLightSource(this, FLight1, 0x4001);
InitLightSource(this, FLight2, 0x4002);
Canvas.SetShininess(FShininess);
Canvas.SetAntiAlias(FAntialias);
if (FOnInit != null)
FOnInit(this);
}

/// <summary>
/// Only a real change triggers Activate, so setting Active to its current value does not rebuild
/// the canvas.
/// </summary>
internal void SetActive(bool Value)
{
if (FActive != Value)
{
FActive = Value;
Activate();
}
}

internal void SetAmbientLight(int Value)
{
if (FAmbientLight != Value)
{
FAmbientLight = Value;
Repaint();
}
}

internal void SetAntialias(bool Value)
{
if (FAntialias != Value)
{
FAntialias = Value;
Repaint();
}
}

/// <summary>
/// Shared by double-valued setters: writes through the ref only on a change, then repaints. With
/// Variable 0.5 and Value 0.5 nothing happens; with Value 0.8 the field becomes 0.8 and Repaint
/// runs.
/// </summary>
internal void SetDoubleProperty(ref double Variable, [In] double Value)
{
if (Variable != Value)
{
Variable = Value;
Repaint();
}
}

/// <summary>
/// Stores the style unconditionally. It reaches the live canvas only when active with a panel;
/// otherwise Activate applies it to the next GL canvas it builds.
/// </summary>
internal void SetDrawStyle([In] TTeeCanvasSurfaceStyle Value)
{
FDrawStyle = Value;
if (FActive && FTeePanel != null)
{
Canvas.DrawStyle = FDrawStyle;
Repaint();
}
}

/// <summary>
/// There is no equality check: every call stores the value. When the GL canvas is live, the call
/// also drops the canvas's font so text is rebuilt with the new extrusion. The canvas repaints
/// itself rather than through Repaint, so OnRepaint is not raised.
/// </summary>
internal void SetFontExtrusion(int Value)
{
FFontExtrusion = Value;
if (FActive && FTeePanel != null)
{
TGLCanvas tmpCanvas = Canvas;
tmpCanvas.DeleteFont();
tmpCanvas.FontExtrusion = Value;
tmpCanvas.Repaint();
}
}

/// <summary>
/// Like SetFontExtrusion, deletes the canvas font before switching between outline and normal
/// styles, so the change shows on the next draw.
/// </summary>
internal void SetFontOutlines(bool Value)
{
FFontOutlines = Value;
if (FActive && FTeePanel != null)
{
TGLCanvas tmpCanvas = Canvas;
tmpCanvas.DeleteFont();
if (FFontOutlines)
tmpCanvas.FontStyle = TGLFontStyle.fsOutline;
else
tmpCanvas.FontStyle = TGLFontStyle.fsNormal;
tmpCanvas.Repaint();
}
}

/// <summary>
/// Hands Value to Assign on the owned light source; the field itself is never replaced. FLight0
/// therefore remains the object created in the constructor and freed in Dispose. The same holds for
/// the two setters below.
/// </summary>
internal void SetLightSource0(TGLLightSource Value)
{
FLight0.Assign(Value);
}

internal void SetLightSource1(TGLLightSource Value)
{
FLight1.Assign(Value);
}

internal void SetLightSource2(TGLLightSource Value)
{
FLight2.Assign(Value);
}

/// <summary>
/// Repaints only when active with a panel. A change made while inactive is kept and applied when
/// Activate creates the next canvas.
/// </summary>
internal void SetShadeQuality(bool Value)
{
if (FShadeQuality != Value)
{
FShadeQuality = Value;
if (FActive && FTeePanel != null)
{
TGLCanvas tmpCanvas = Canvas;
tmpCanvas.ShadeQuality = Value;
tmpCanvas.Repaint();
}
}
}

/// <summary>
/// SetDoubleProperty already repaints on a change; the panel is then repainted again on every call,
/// even when the value is unchanged.
/// </summary>
internal void SetShininess([In] double Value)
{
SetDoubleProperty(ref FShininess, Value);
if (FTeePanel != null)
FTeePanel.Repaint();
}

/// <summary>
/// The panel records this component in GLComponent, and FreeNotification makes the panel call
/// Notification when it is removed. Activate then installs the canvas matching the current Active
/// value. Clearing the panel only resets FActive and leaves the old panel's canvas as it was.
/// </summary>
internal void SetTeePanel(TCustomTeePanel Value)
{
FTeePanel = Value;
if (FTeePanel != null)
{
FTeePanel.GLComponent = this;
FTeePanel.FreeNotification(this);
Activate();
}
else
FActive = false;
}

/// <summary>
/// Runs the standard component handling first, then drops the reference when the linked panel is
/// removed. Going through TeePanel sets FActive to false, so a panel assigned later starts
/// inactive.
/// </summary>
protected internal virtual void Notification(Component AComponent, TOperation Operation)
{
TComponentHelper.Notification(this, AComponent, Operation);
if (Operation == TOperation.opRemove && FTeePanel != null && object.Equals((object)AComponent, (object)FTeePanel))
TeePanel = null;
}

/// <summary>
/// Explicit interface members forward to the protected virtual methods, so subclass overrides are
/// reached through the interface too.
/// </summary>
void IComponentLifecycle.Notification(Component AComponent, TOperation Operation)
{
Notification(AComponent, Operation);
}

/// <summary>
/// Central repaint path for the setters: repaints the panel when there is one, and raises OnRepaint
/// even when there is none.
/// </summary>
protected internal void Repaint()
{
if (FTeePanel != null)
FTeePanel.Repaint();
if (FOnRepaint != null)
FOnRepaint(this);
}

/// <summary>
/// Defaults: only Light0 is visible, ambient light is 8, shininess is 0.5 and shade quality is on.
/// Active stays false, so no canvas is touched until a panel is set and Active is turned on.
/// </summary>
public TTeeOpenGL(Component AOwner)
{
TComponentHelper.Create(this, AOwner);
FLight0 = new TGLLightSource(this);
FLight0.Visible = true;
FLight1 = new TGLLightSource(this);
FLight2 = new TGLLightSource(this);
FAmbientLight = 8;
FShininess = 0.5;
FShadeQuality = true;
}

/// <summary>
/// Guarded by Disposed_, so a second call does nothing. If the GL canvas was active, the panel gets
/// a plain TTeeCanvas3D back and no longer draws through a canvas whose init handler points at this
/// component. GLComponent is cleared either way.
/// </summary>
public virtual void Dispose()
{
if (!Disposed_)
{
FLight2.Free();
FLight1.Free();
FLight0.Free();
if (FTeePanel != null)
{
FTeePanel.GLComponent = null;
if (FActive)
FTeePanel.Canvas = new TTeeCanvas3D();
}
base.Dispose();
Disposed_ = true;
}
}

[Browsable(false)]
public TGLCanvas Canvas
{
get
{
TGLCanvas result = GetCanvas();
return result;
}
}

[Browsable(false)]
public TGLLightSource Light0
{
get
{
TGLLightSource result = FLight0;
return result;
}
}

[DefaultValue(
(short)0)]
[Browsable(
true)]
public bool Active
{
get
{
bool result = FActive;
return result;
}
set
{
SetActive(value);
}
}

[Browsable(
true)]
public int AmbientLight
{
get
{
int result = FAmbientLight;
return result;
}
set
{
SetAmbientLight(value);
}
}

[DefaultValue(
(short)0)]
[Browsable(
true)]
public bool Antialias
{
get
{
bool result = FAntialias;
return result;
}
set
{
SetAntialias(value);
}
}

[Browsable(
true)]
[DefaultValue(
(short)0)]
public TTeeCanvasSurfaceStyle DrawStyle
{
get
{
TTeeCanvasSurfaceStyle result = FDrawStyle;
return result;
}
[param: In]
set
{
SetDrawStyle(value);
}
}

[Browsable(
true)]
[DefaultValue(
0)]
public int FontExtrusion
{
get
{
int result = FFontExtrusion;
return result;
}
set
{
SetFontExtrusion(value);
}
}

[Browsable(
true)]
[DefaultValue(
(short)0)]
public bool FontOutlines
{
get
{
bool result = FFontOutlines;
return result;
}
set
{
SetFontOutlines(value);
}
}

/// <summary>
/// Returns the same object as Light0, which has no setter; assigning here goes through
/// SetLightSource0.
/// </summary>
[Browsable(
true)]
public TGLLightSource Light
{
get
{
TGLLightSource result = FLight0;
return result;
}
set
{
SetLightSource0(value);
}
}

[Browsable(
true)]
public TGLLightSource Light1
{
get
{
TGLLightSource result = FLight1;
return result;
}
set
{
SetLightSource1(value);
}
}

[Browsable(
true)]
public TGLLightSource Light2
{
get
{
TGLLightSource result = FLight2;
return result;
}
set
{
SetLightSource2(value);
}
}

[DefaultValue(
(short)(-1))]
[Browsable(
true)]
public bool ShadeQuality
{
get
{
bool result = FShadeQuality;
return result;
}
set
{
SetShadeQuality(value);
}
}

[Browsable(
true)]
public double Shininess
{
get
{
double result = FShininess;
return result;
}
[param: In]
set
{
SetShininess(value);
}
}

[Browsable(
true)]
public TCustomTeePanel TeePanel
{
get
{
TCustomTeePanel result = FTeePanel;
return result;
}
set
{
SetTeePanel(value);
}
}

/// <summary>
/// Synchronized locks on this instance, so reads and writes of the handler field from different
/// threads do not interleave.
/// </summary>
[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnInit()
{
TNotifyEvent result = FOnInit;
return result;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnInit(TNotifyEvent Value)
{
FOnInit = Value;
}

/// <summary>
/// The event holds a single handler. Add replaces any previous handler, and remove clears it only
/// when given that same delegate.
/// </summary>
public event TNotifyEvent OnInit
{
[MethodImpl(MethodImplOptions.Synchronized)]
add
{
set_OnInit(value);
}
remove
{
if (get_OnInit() == value)
set_OnInit(null);
}
}

[MethodImpl(MethodImplOptions.Synchronized)]
public TNotifyEvent get_OnRepaint()
{
TNotifyEvent result = FOnRepaint;
return result;
}

[MethodImpl(MethodImplOptions.Synchronized)]
public void set_OnRepaint(TNotifyEvent Value)
{
FOnRepaint = Value;
}

/// <summary>
/// Same single-handler rule as OnInit: add replaces, and remove clears only a matching delegate.
/// </summary>
public event TNotifyEvent OnRepaint
{
[MethodImpl(MethodImplOptions.Synchronized)]
add
{
set_OnRepaint(value);
}
remove
{
if (get_OnRepaint() == value)
set_OnRepaint(null);
}
}

/// <summary>
/// Name, Tag, streaming, child and ownership members from here on hand the work to
/// TComponentHelper, passing this instance first.
/// </summary>
[return: TComponentName]
protected internal string GetName()
{
return TComponentHelper.GetName(this);
}

[return: TComponentName]
[SpecialName]
public string get_Name()
{
string result = GetName();
return result;
}

protected internal virtual void SetName([In] [TComponentName] string NewName)
{
TComponentHelper.SetName(this, NewName);
}

void IComponentLifecycle.SetName(string NewName)
{
SetName(NewName);
}

[SpecialName]
public void set_Name([In] [TComponentName] string NewName)
{
SetName(NewName);
}

public bool stored_Name()
{
return TComponentHelper.stored_Name(this);
}

[return: Variant]
protected internal object GetTag()
{
return TComponentHelper.GetTag(this);
}

[Browsable(true)]
[Variant]
public object Tag
{
[return: Variant]
get
{
object result = GetTag();
return result;
}
[param: Variant]
set
{
SetTag(value);
}
}

protected internal void SetTag([Variant] object Value)
{
TComponentHelper.SetTag(this, Value);
}

protected internal void ChangeName([In] [TComponentName] string NewName)
{
TComponentHelper.ChangeName(this, NewName);
}

protected internal virtual void DefineProperties(TFiler Filer)
{
TComponentHelper.DefineProperties(this, Filer);
}

void IPersistent.DefineProperties(TFiler Filer)
{
DefineProperties(Filer);
}

protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
{
TComponentHelper.GetChildren(this, Proc, Root);
}

void IComponentLifecycle.GetChildren(TGetChildProc Proc, Component Root)
{
GetChildren(Proc, Root);
}

protected internal virtual Component GetChildOwner()
{
return TComponentHelper.GetChildOwner(this);
}

Component IComponentLifecycle.GetChildOwner()
{
return GetChildOwner();
}

protected internal virtual Component GetChildParent()
{
return TComponentHelper.GetChildParent(this);
}

Component IComponentLifecycle.GetChildParent()
{
return GetChildParent();
}

protected internal virtual MarshalByRefObject GetOwner()
{
return TComponentHelper.GetOwner(this);
}

MarshalByRefObject IPersistent.GetOwner()
{
return GetOwner();
}

protected internal TComponentSite GetSiteObject()
{
return TComponentHelper.GetSiteObject(this);
}

protected internal void HandleDisposed(object Sender, EventArgs Args)
{
TComponentHelper.HandleDisposed(this, Sender, Args);
}

protected internal virtual void Loaded()
{
TComponentHelper.Loaded(this);
}

void IComponentLifecycle.Loaded()
{
Loaded();
}

protected internal virtual void PaletteCreated()
{
TComponentHelper.PaletteCreated(this);
}

void IComponentLifecycle.PaletteCreated()
{
PaletteCreated();
}

protected internal virtual void ReadState(TReader Reader)
{
TComponentHelper.ReadState(this, Reader);
}

void IComponentLifecycle.ReadState(TReader Reader)
{
ReadState(Reader);
}

protected internal void SetAncestor(bool Value)
{
TComponentHelper.SetAncestor(this, Value);
}

protected internal void SetDesigning(bool Value,
[DefaultParameterValue(true)]
bool SetChildren)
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

void IComponentLifecycle.SetChildOrder(Component Child, int Order)
{
SetChildOrder(Child, Order);
}

protected internal virtual void Updating()
{
TComponentHelper.Updating(this);
}

void IComponentLifecycle.Updating()
{
Updating();
}

protected internal virtual void Updated()
{
TComponentHelper.Updated(this);
}

void IComponentLifecycle.Updated()
{
Updated();
}

protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
{
TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
}

void IComponentLifecycle.ValidateRename(Component AComponent, string CurName, string NewName)
{
ValidateRename(AComponent, CurName, NewName);
}

protected internal virtual void ValidateContainer(Component AComponent)
{
TComponentHelper.ValidateContainer(this, AComponent);
}

void IComponentLifecycle.ValidateContainer(Component AComponent)
{
ValidateContainer(AComponent);
}

protected internal virtual void ValidateInsert(Component AComponent)
{
TComponentHelper.ValidateInsert(this, AComponent);
}

void IComponentLifecycle.ValidateInsert(Component AComponent)
{
ValidateInsert(AComponent);
}

protected internal virtual void WriteState(TWriter Writer)
{
TComponentHelper.WriteState(this, Writer);
}

void IComponentLifecycle.WriteState(TWriter Writer)
{
WriteState(Writer);
}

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
return TComponentHelper.ExecuteAction(this, Action);
}

public Component FindComponent([In] string AName)
{
return TComponentHelper.FindComponent(this, AName);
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
return TComponentHelper.GetEnumerator(this);
}

public virtual Component GetParentComponent()
{
return TComponentHelper.GetParentComponent(this);
}

public virtual string GetNamePath()
{
return TComponentHelper.GetNamePath(this);
}

public virtual bool HasParent()
{
return TComponentHelper.HasParent(this);
}

public void InsertComponent(Component AComponent)
{
TComponentHelper.InsertComponent(this, AComponent);
}

public void RemoveComponent(Component AComponent)
{
TComponentHelper.RemoveComponent(this, AComponent);
}

public virtual void SetParentComponent(Component Value)
{
TComponentHelper.SetParentComponent(this, Value);
}

public void SetSubComponent(bool IsSubComponent)
{
TComponentHelper.SetSubComponent(this, IsSubComponent);
}

public virtual bool UpdateAction(TBasicAction Action)
{
return TComponentHelper.UpdateAction(this, Action);
}

public bool IsImplementorOf([In] [IInterface] object I)
{
return TComponentHelper.IsImplementorOf(this, I);
}

public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
{
return TComponentHelper.ReferenceInterface(this, I, Operation);
}

public static void ChangeComponentName(Component Instance, [In] string NewName)
{
TComponentHelper.ChangeComponentName(Instance, NewName);
}

public static void SetComponentParent(Component Instance, Component Parent)
{
TComponentHelper.SetComponentParent(Instance, Parent);
}

/// <summary>
/// Persistence members forward to TPersistentHelper, and object-level members below forward to
/// TObjectHelper.
/// </summary>
protected internal virtual void AssignTo(MarshalByRefObject Dest)
{
TPersistentHelper.AssignTo(this, Dest);
}

void IPersistent.AssignTo(MarshalByRefObject Dest)
{
AssignTo(Dest);
}

public virtual void Assign(MarshalByRefObject Source)
{
TPersistentHelper.Assign(this, Source);
}

public virtual IDesignerNotify GetRootDesigner()
{
return TPersistentHelper.GetRootDesigner(this);
}

public void Free()
{
TObjectHelper.Free(this);
}

[return: 
TAliasType(
typeof(ClassReference))]
public ClassReference ClassType()
{
return TObjectHelper.ClassType(this);
}

/// <summary>
/// Class-level methods take the metaclass as Self in place of an instance.
/// </summary>
[TMethod(TMethodKind.StaticClass)]
public static string ClassName(TeeOpenGLMetaclass Self)
{
return TObjectHelper.ClassName(Self);
}

[TMethod(TMethodKind.StaticClass)]
public static bool ClassNameIs(TeeOpenGLMetaclass Self, [In] string Name)
{
return TObjectHelper.ClassNameIs(Self, Name);
}

[TMethod(TMethodKind.StaticClass)]
[return: 
TAliasType(
typeof(ClassReference))]
public static ClassReference ClassParent(TeeOpenGLMetaclass Self)
{
return TObjectHelper.ClassParent(Self);
}

[TMethod(TMethodKind.StaticClass)]
public static Type ClassInfo(TeeOpenGLMetaclass Self)
{
return TObjectHelper.ClassInfo(Self);
}

[TMethod(TMethodKind.StaticClass)]
public static bool InheritsFrom(TeeOpenGLMetaclass Self, ClassReference AClass)
{
return TObjectHelper.InheritsFrom(Self, AClass);
}

[TMethod(TMethodKind.StaticClass)]
public static MemberInfo MethodAddress(TeeOpenGLMetaclass Self, [In] string AName)
{
return TObjectHelper.MethodAddress(Self, AName);
}

[TMethod(TMethodKind.StaticClass)]
public static string MethodName(TeeOpenGLMetaclass Self, MemberInfo ACode)
{
return TObjectHelper.MethodName(Self, ACode);
}

public object FieldAddress([In] string AName)
{
return TObjectHelper.FieldAddress(this, AName);
}

public void Dispatch(ref object Message)
{
TObjectHelper.Dispatch(this, ref Message);
}

/// <summary>
/// Runs the class constructor of the TeeOpenGL unit type before this class is used, so that unit's
/// static setup has already happened.
/// </summary>
static TTeeOpenGL()
{
RuntimeHelpers.RunClassConstructor(typeof(TeeOpenGL.Units.TeeOpenGL).TypeHandle);
}

/// <summary>
/// Fills a four-element float array from the light's colour, then hands colour, position,
/// direction, the direction flag and spot angle to the canvas. For a fixed-position light, the
/// InitLight call sits between DisableRotation and EnableRotation. A hidden light is switched off
/// through glDisable with the same number.
/// </summary>
private static void InitLightSource([In] TTeeOpenGL Self, TGLLightSource ALight, int Num)
{
float[] tmpColor = new float[4];
if (ALight.Visible)
{
if (ALight.FixedPosition)
Self.Canvas.DisableRotation();
ALight.GLColor(ref tmpColor);
Self.Canvas.InitLight(Num, tmpColor, ALight.Position.Point(), ALight.Direction.Point(), ALight.UseDirection, ALight.SpotDegrees);
if (ALight.FixedPosition)
Self.Canvas.EnableRotation();
}
else
OpenGL2.Units.OpenGL2.glDisable((uint)Num);
}

[CLSCompliant(
false)]
[ComVisible(
false)]
public partial class TeeOpenGLMetaclass : ClassReference
{
/// <summary>
/// Records the TTeeOpenGL type handle, so this class reference stands for that component type.
/// </summary>
public TeeOpenGLMetaclass()
{
FInstanceTypeHandle = typeof(TTeeOpenGL).TypeHandle;
}

/// <summary>
/// Creates the shared Instance2, then forces TTeeOpenGL's static constructor, which in turn runs
/// the unit's.
/// </summary>
static TeeOpenGLMetaclass()
{
Instance2 = new TeeOpenGLMetaclass();
RuntimeHelpers.RunClassConstructor(typeof(TTeeOpenGL).TypeHandle);
}

/// <summary>
/// Builds the component through its owner constructor and returns it typed as object.
/// </summary>
public virtual object CreateInstance(Component AOwner)
{
object result = new TTeeOpenGL(AOwner);
return result;
}

/// <summary>
/// Forwards registration, with the class and program identifiers, to TComponentHelper.
/// </summary>
protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
{
TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
}
}
}
}
