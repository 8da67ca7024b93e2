/*
 * Republishes the members of TCustomDBChart on TDBChart without changing how they behave. Every
 * instance member is declared with new and forwards straight to the matching base member, so
 * values and handlers live wherever the base keeps them. What the type adds is metadata:
 * Browsable(true) and DefaultValue attributes that designers and property grids read, plus
 * Synchronized markers that make the event-related accessor methods take the monitor on the chart
 * instance. Because the members hide the base members rather than override them, calls made
 * through a TCustomDBChart-typed reference skip these wrappers and reach the base directly. The
 * static constructor forces the DBChart.Units.DBChart type initializer to run before this class is
 * first used.
 */
using System.Runtime;

namespace DBChart
{
    using Borland.Delphi;
    using Borland.Vcl;
    
    /// <summary>
    /// Declares no fields at all, so every value read or written through this class is held by
    /// TCustomDBChart or further up its hierarchy. Replacing a TDBChart with a TCustomDBChart
    /// therefore changes only the reflected metadata, the synchronization on event accessors, and
    /// which members are visible to callers.
    /// </summary>
    [TUnitNameAttribute("DBChart")]
    public class TDBChart : TCustomDBChart
    {
        /// <summary>
        /// Only passes the owner on to the base. Every initial property value, including any that
        /// happen to equal the DefaultValue attributes below, comes from the base constructor
        /// chain, because DefaultValueAttribute never assigns anything to a member.
        /// </summary>
        public TDBChart(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        /// <summary>
        /// The attribute records the boxed short -1 as this property's default. It is pure metadata
        /// for designer and serialization tooling. Changing it neither alters what a new chart
        /// starts with nor what the getter returns.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool AutoRefresh
        {
            // Reads are not Synchronized, unlike the event accessors further down, so two threads
            // can read or write AutoRefresh at the same moment without this class serializing
            // them.
            get
            {
                // Storing into a local named Result before returning adds no behavior; the result
                // is exactly what the base getter produces. The same shape repeats in every getter
                // below.
                bool Result = base.AutoRefresh;
                return Result;
            }
            set
            {
                // Any validation or side effect of turning the refresh on or off lives in the base
                // setter. This wrapper adds none and passes the value through untouched.
                base.AutoRefresh = value;
            }
        }
        
        /// <summary>
        /// The default is recorded as the Int32 0. A tool that compares the current value with it
        /// sees 0 as the default, while 30 or -5 counts as explicitly set.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Browsable(true)]
        public new int RefreshInterval
        {
            get
            {
                int Result = base.RefreshInterval;
                return Result;
            }
            set
            {
                // There is no range check here. Negative or very large intervals reach the base
                // setter exactly as given, so any clamping has to happen there.
                base.RefreshInterval = value;
            }
        }
        
        /// <summary>
        /// Public and Browsable(true), so the property shows in a property grid under this type
        /// even though storage and any cursor handling are in the base. The default is the short
        /// -1, the same as AutoRefresh.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool ShowGlassCursor
        {
            get
            {
                bool Result = base.ShowGlassCursor;
                return Result;
            }
            set
            {
                // Plain forward with no lock; the Synchronized marker in this class appears only
                // on the event-related accessor methods and on stored_OnClick.
                base.ShowGlassCursor = value;
            }
        }
        
        /// <summary>
        /// Synchronized makes this instance method lock on the chart object itself for the whole
        /// call. It therefore runs one at a time with every other Synchronized accessor on the same
        /// chart and with any code that does lock on that chart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TProcessRecordEvent get_OnProcessRecord()
        {
            // Returns the delegate the base currently reports for OnProcessRecord, or null if the
            // base reports none. No copy or wrapping happens here.
            TProcessRecordEvent Result = base.get_OnProcessRecord();
            return Result;
        }
        
        /// <summary>
        /// Passes Value to the base setter unchanged, null included, while holding the same
        /// per-instance lock as the getter above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnProcessRecord(TProcessRecordEvent Value)
        {
            base.set_OnProcessRecord(Value);
        }
        
        /// <summary>
        /// The custom add and remove accessors keep no delegate list in this class. Subscribing
        /// here runs the base event's add accessor, the same one a TCustomDBChart-typed reference
        /// would run, so handlers end up in one shared place whichever reference was used.
        /// </summary>
        public new event TProcessRecordEvent OnProcessRecord
        {
            // Each subscription takes the chart's monitor before delegating to the base add
            // accessor, so two threads subscribing at once are serialized here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnProcessRecord += value;
            }
            // Removal runs under the same instance lock, so it cannot interleave with a concurrent
            // add made through these accessors on the same chart.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnProcessRecord -= value;
            }
        }
        
        /// <summary>
        /// Runs once per application domain, before the first TDBChart is created or a static
        /// member is used. RunClassConstructor then ensures that the DBChart.Units.DBChart type
        /// initializer has executed, and does nothing if it has already run.
        /// </summary>
        static TDBChart()
        {
            // Without this call, the work done by that type's initializer would wait until
            // something else first touched DBChart.Units.DBChart, and could come after code here
            // already depends on it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
        }

        /// <summary>
        /// An enum-typed property whose default is recorded as the short 3. The attribute carries
        /// only that number; it does not check that 3 is a valid TPanningMode member, nor does it
        /// assign it.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(3)))]
        [System.ComponentModel.Browsable(true)]
        public new TeeProcs.TPanningMode AllowPanning
        {
            get
            {
                TeeProcs.TPanningMode Result = base.AllowPanning;
                return Result;
            }
            set
            {
                // Any enum value, including one outside the declared members, is passed straight
                // to the base setter; no filtering happens in this wrapper.
                base.AllowPanning = value;
            }
        }
        
        /// <summary>
        /// Unlike the scalar properties, this one has no DefaultValue attribute, so tooling that
        /// relies on that attribute has no value to compare this object-typed property against.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeeProcs.TBackImage BackImage
        {
            get
            {
                TeeProcs.TBackImage Result = base.BackImage;
                return Result;
            }
            // The In attribute on the setter's value parameter is a marshaling direction hint. For
            // an ordinary managed call such as this one it changes nothing about how the value is
            // passed.
            [param: System.Runtime.InteropServices.In()]
            set
            {
                // The object reference goes through as is. Whether the base keeps that reference
                // or copies its contents is decided by the base setter, not here.
                base.BackImage = value;
            }
        }
        
        /// <summary>
        /// The attribute holds 0 here, whereas AutoRefresh, ShowGlassCursor and several others hold
        /// -1. The boolean properties of this class fall into those two groups by their recorded
        /// default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool BackImageInside
        {
            get
            {
                bool Result = base.BackImageInside;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                // Forwarded on its own. This class never combines this flag with BackImage or
                // BackImageMode, so each setter call reaches the base separately and in the
                // caller's order.
                base.BackImageInside = value;
            }
        }
        
        /// <summary>
        /// An enum property whose default is recorded as the short 0. Reading it returns whatever
        /// the base getter reports at that moment; nothing is cached in this class.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new TeeProcs.TTeeBackImageMode BackImageMode
        {
            get
            {
                TeeProcs.TTeeBackImageMode Result = base.BackImageMode;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.BackImageMode = value;
            }
        }
        
        /// <summary>
        /// The last of the BackImage settings. Like the other three, it has its own independent
        /// pass-through, and the setter carries the no-op In hint.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool BackImageTransp
        {
            get
            {
                bool Result = base.BackImageTransp;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.BackImageTransp = value;
            }
        }
        
        /// <summary>
        /// An object-valued wall setting with no DefaultValue attribute. Getter and setter forward
        /// to base.BackWall with no null check, so a null assignment reaches the base setter
        /// unchanged.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartBackWall BackWall
        {
            get
            {
                Chart.TChartBackWall Result = base.BackWall;
                return Result;
            }
            set
            {
                base.BackWall = value;
            }
        }
        
        /// <summary>
        /// Typed as TeCanvas.TChartHiddenPen. The getter returns the base's value directly, and the
        /// setter's In marker does not change how the pen is handed over.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeCanvas.TChartHiddenPen Border
        {
            get
            {
                TeCanvas.TChartHiddenPen Result = base.Border;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.Border = value;
            }
        }
        
        /// <summary>
        /// The integer default is 0. An assigned value such as 10 differs from it, so tools that
        /// read the attribute report the property as changed from its default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.Browsable(true)]
        public new int BorderRound
        {
            get
            {
                int Result = base.BorderRound;
                return Result;
            }
            set
            {
                base.BorderRound = value;
            }
        }
        
        /// <summary>
        /// The bottom wall is one of four wall properties here (back, bottom, left, right). Each
        /// forwards independently and none carries a DefaultValue attribute.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartBottomWall BottomWall
        {
            get
            {
                Chart.TChartBottomWall Result = base.BottomWall;
                return Result;
            }
            set
            {
                // Assignment is delegated without inspecting value; any copying into an existing
                // wall object, or replacement of it, happens in the base setter.
                base.BottomWall = value;
            }
        }
        
        /// <summary>
        /// Foot, SubFoot, SubTitle and Title all share the TChartTitle type. Each forwards only to
        /// its own same-named base property, so setting one never touches the others from this
        /// class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartTitle Foot
        {
            get
            {
                Chart.TChartTitle Result = base.Foot;
                return Result;
            }
            set
            {
                base.Foot = value;
            }
        }
        
        /// <summary>
        /// Gradient is exposed without a DefaultValue attribute, so its designer state depends
        /// entirely on how the base and the TTeeGradient type report it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeCanvas.TTeeGradient Gradient
        {
            get
            {
                TeCanvas.TTeeGradient Result = base.Gradient;
                return Result;
            }
            set
            {
                base.Gradient = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.LeftWall. It has the same shape as BottomWall and RightWall, and its
        /// setter has no In hint.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartLeftWall LeftWall
        {
            get
            {
                Chart.TChartLeftWall Result = base.LeftWall;
                return Result;
            }
            set
            {
                base.LeftWall = value;
            }
        }
        
        /// <summary>
        /// The default is the Int32 4, matching MarginTop, while MarginLeft and MarginRight record
        /// 3. For example, a chart with margins 4, 3, 3, 4 (bottom, left, right, top) matches every
        /// recorded default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(4)]
        [System.ComponentModel.Browsable(true)]
        public new int MarginBottom
        {
            get
            {
                int Result = base.MarginBottom;
                return Result;
            }
            set
            {
                // No lower bound is enforced here. A value of 0 or a negative margin reaches the
                // base setter exactly as given.
                base.MarginBottom = value;
            }
        }
        
        /// <summary>
        /// Records 3, one less than the vertical margins. As with all DefaultValue attributes, this
        /// affects only what tools consider the default, not the value a fresh chart actually
        /// holds.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(3)]
        [System.ComponentModel.Browsable(true)]
        public new int MarginLeft
        {
            get
            {
                int Result = base.MarginLeft;
                return Result;
            }
            set
            {
                base.MarginLeft = value;
            }
        }
        
        /// <summary>
        /// Mirrors MarginLeft with a recorded default of 3. Left and right margins are separate
        /// base properties, so changing one never changes the other through this class.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(3)]
        [System.ComponentModel.Browsable(true)]
        public new int MarginRight
        {
            get
            {
                int Result = base.MarginRight;
                return Result;
            }
            set
            {
                base.MarginRight = value;
            }
        }
        
        /// <summary>
        /// Records 4, the same as MarginBottom. A value of 5 would be seen as non-default by any
        /// tool comparing against the attribute's Int32 4.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(4)]
        [System.ComponentModel.Browsable(true)]
        public new int MarginTop
        {
            get
            {
                int Result = base.MarginTop;
                return Result;
            }
            set
            {
                base.MarginTop = value;
            }
        }
        
        /// <summary>
        /// The four margin numbers above are plain integers. This class does no conversion between
        /// them and MarginUnits, so changing MarginUnits here does not rewrite any margin value in
        /// this class.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new TeeProcs.TTeeUnits MarginUnits
        {
            get
            {
                TeeProcs.TTeeUnits Result = base.MarginUnits;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                // The enum value goes to the base unchanged; the In marker on the setter parameter
                // has no effect on a managed call.
                base.MarginUnits = value;
            }
        }
        
        /// <summary>
        /// A boolean whose recorded default is the short -1. The getter and setter add nothing to
        /// the base property.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool PrintProportional
        {
            get
            {
                bool Result = base.PrintProportional;
                return Result;
            }
            set
            {
                base.PrintProportional = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.RightWall. It completes the four wall properties, none of which this
        /// class validates or links to the others.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartRightWall RightWall
        {
            get
            {
                Chart.TChartRightWall Result = base.RightWall;
                return Result;
            }
            set
            {
                base.RightWall = value;
            }
        }
        
        /// <summary>
        /// Typed as the VCL TMouseButton enum, with the default recorded as the short 1. The
        /// attribute stores a short, not a TMouseButton value.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(1)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TMouseButton ScrollMouseButton
        {
            get
            {
                Borland.Vcl.TMouseButton Result = base.ScrollMouseButton;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.ScrollMouseButton = value;
            }
        }
        
        /// <summary>
        /// SubFoot's setter carries the In hint while Foot's does not. The difference has no effect
        /// on managed calls, so both behave identically apart from which base property they reach.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartTitle SubFoot
        {
            get
            {
                Chart.TChartTitle Result = base.SubFoot;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.SubFoot = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.SubTitle. It is independent of Title, so assigning one leaves the other
        /// as the base holds it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartTitle SubTitle
        {
            get
            {
                Chart.TChartTitle Result = base.SubTitle;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.SubTitle = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.Title with no added logic. Like the other TChartTitle properties, it
        /// has no DefaultValue attribute.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartTitle Title
        {
            get
            {
                Chart.TChartTitle Result = base.Title;
                return Result;
            }
            set
            {
                base.Title = value;
            }
        }
        
        /// <summary>
        /// Returns the delegate the base currently holds or reports for OnAllowScroll, typed
        /// Chart.TChartAllowScrollEvent, while holding the chart's monitor for the duration of the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TChartAllowScrollEvent get_OnAllowScroll()
        {
            Chart.TChartAllowScrollEvent Result = base.get_OnAllowScroll();
            return Result;
        }
        
        /// <summary>
        /// Sets the OnAllowScroll delegate through the base while holding the same instance lock. A
        /// null Value is passed as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnAllowScroll(Chart.TChartAllowScrollEvent Value)
        {
            base.set_OnAllowScroll(Value);
        }
        
        /// <summary>
        /// Both add and remove run the base event's own accessors. This hidden event therefore
        /// changes locking and metadata but not where OnAllowScroll handlers are kept.
        /// </summary>
        public new event Chart.TChartAllowScrollEvent OnAllowScroll
        {
            // Locks on the chart before combining the handler into the base event; a second thread
            // adding a handler at the same moment waits for this one to finish.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAllowScroll += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAllowScroll -= value;
            }
        }
        
        /// <summary>
        /// The getter for the Chart.TChartClickAxis delegate is synchronized on this instance, like
        /// every get_On method in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TChartClickAxis get_OnClickAxis()
        {
            Chart.TChartClickAxis Result = base.get_OnClickAxis();
            return Result;
        }
        
        /// <summary>
        /// Forwards the axis-click delegate to the base under the instance lock; this class itself
        /// keeps no copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClickAxis(Chart.TChartClickAxis Value)
        {
            base.set_OnClickAxis(Value);
        }
        
        /// <summary>
        /// OnClickAxis is re-declared with new, so reflection on TDBChart finds this event, while
        /// code compiled against TCustomDBChart still binds to the base event.
        /// </summary>
        public new event Chart.TChartClickAxis OnClickAxis
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClickAxis += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClickAxis -= value;
            }
        }
        
        /// <summary>
        /// OnClickBackground and OnClickLegend share the Chart.TChartClick delegate type. Each
        /// accessor reaches only its own base member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TChartClick get_OnClickBackground()
        {
            Chart.TChartClick Result = base.get_OnClickBackground();
            return Result;
        }
        
        /// <summary>
        /// Passes the delegate to base.set_OnClickBackground. Whatever the base does with it,
        /// including with a null value, is outside this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClickBackground(Chart.TChartClick Value)
        {
            base.set_OnClickBackground(Value);
        }
        
        /// <summary>
        /// The add and remove accessors forward to the base event; because both are Synchronized,
        /// subscribing here blocks while another thread holds a lock on the same chart.
        /// </summary>
        public new event Chart.TChartClick OnClickBackground
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClickBackground += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClickBackground -= value;
            }
        }
        
        /// <summary>
        /// Reads the legend-click delegate under the instance lock. It has the same delegate type
        /// as OnClickBackground but a separate base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TChartClick get_OnClickLegend()
        {
            Chart.TChartClick Result = base.get_OnClickLegend();
            return Result;
        }
        
        /// <summary>
        /// Set under the chart's monitor. The lock is held only while the base setter runs and is
        /// released when this call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClickLegend(Chart.TChartClick Value)
        {
            base.set_OnClickLegend(Value);
        }
        
        /// <summary>
        /// Handlers subscribed here and handlers subscribed through a base-typed reference reach
        /// the same base accessor, so removing through either path works on the same set.
        /// </summary>
        public new event Chart.TChartClick OnClickLegend
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClickLegend += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClickLegend -= value;
            }
        }
        
        /// <summary>
        /// Returns the Chart.TChartClickSeries delegate from the base getter. The lock taken here
        /// is the chart instance itself, not a private object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TChartClickSeries get_OnClickSeries()
        {
            Chart.TChartClickSeries Result = base.get_OnClickSeries();
            return Result;
        }
        
        /// <summary>
        /// Forwards to the base setter for OnClickSeries while the chart's monitor is held.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClickSeries(Chart.TChartClickSeries Value)
        {
            base.set_OnClickSeries(Value);
        }
        
        /// <summary>
        /// A pass-through event. Raising OnClickSeries happens wherever the base raises it; this
        /// class only routes subscriptions.
        /// </summary>
        public new event Chart.TChartClickSeries OnClickSeries
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClickSeries += value;
            }
            // Unsubscribing takes the same per-instance lock as subscribing, so add and remove
            // calls on one chart never overlap through these accessors.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClickSeries -= value;
            }
        }
        
        /// <summary>
        /// Reads the Chart.TChartClickTitle delegate from the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TChartClickTitle get_OnClickTitle()
        {
            Chart.TChartClickTitle Result = base.get_OnClickTitle();
            return Result;
        }
        
        /// <summary>
        /// Assigns through base.set_OnClickTitle; Value is passed on unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClickTitle(Chart.TChartClickTitle Value)
        {
            base.set_OnClickTitle(Value);
        }
        
        /// <summary>
        /// Add and remove for OnClickTitle run under the chart's monitor and then call the matching
        /// base accessor, keeping no handler state here.
        /// </summary>
        public new event Chart.TChartClickTitle OnClickTitle
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClickTitle += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClickTitle -= value;
            }
        }
        
        /// <summary>
        /// Returns the Chart.TOnGetLegendPos delegate. This is the first of two legend-layout hooks
        /// exposed here, each with its own delegate type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TOnGetLegendPos get_OnGetLegendPos()
        {
            Chart.TOnGetLegendPos Result = base.get_OnGetLegendPos();
            return Result;
        }
        
        /// <summary>
        /// Hands the legend-position delegate to the base setter while holding the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetLegendPos(Chart.TOnGetLegendPos Value)
        {
            base.set_OnGetLegendPos(Value);
        }
        
        /// <summary>
        /// Forwards subscription changes for OnGetLegendPos to the base event, so the base's list
        /// of handlers is the only one.
        /// </summary>
        public new event Chart.TOnGetLegendPos OnGetLegendPos
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetLegendPos += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetLegendPos -= value;
            }
        }
        
        /// <summary>
        /// Reads the Chart.TOnGetLegendRect delegate through the base getter, serialized with the
        /// other Synchronized accessors on this chart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TOnGetLegendRect get_OnGetLegendRect()
        {
            Chart.TOnGetLegendRect Result = base.get_OnGetLegendRect();
            return Result;
        }
        
        /// <summary>
        /// Forwards Value to base.set_OnGetLegendRect under the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetLegendRect(Chart.TOnGetLegendRect Value)
        {
            base.set_OnGetLegendRect(Value);
        }
        
        /// <summary>
        /// Pass-through event for OnGetLegendRect; its add and remove accessors are both
        /// Synchronized on this instance.
        /// </summary>
        public new event Chart.TOnGetLegendRect OnGetLegendRect
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetLegendRect += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetLegendRect -= value;
            }
        }
        
        /// <summary>
        /// OnScroll uses the plain VCL TNotifyEvent delegate type, as do OnUndoZoom, OnZoom and
        /// several drawing and control events below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnScroll()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnScroll();
            return Result;
        }
        
        /// <summary>
        /// Sets the scroll delegate through the base, holding the chart's lock while the base
        /// setter runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnScroll(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnScroll(Value);
        }
        
        /// <summary>
        /// Subscribing to OnScroll here calls the base add accessor directly, so this class never
        /// sees the event being raised.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnScroll
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnScroll += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnScroll -= value;
            }
        }
        
        /// <summary>
        /// Returns the undo-zoom TNotifyEvent delegate from the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnUndoZoom()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnUndoZoom();
            return Result;
        }
        
        /// <summary>
        /// Forwards to base.set_OnUndoZoom. It is independent of set_OnZoom, so assigning one
        /// leaves the other as the base holds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnUndoZoom(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnUndoZoom(Value);
        }
        
        /// <summary>
        /// Both accessors delegate to the base event. A remove that names a handler that was never
        /// added is passed on, and what happens then depends on the base accessor.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnUndoZoom
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnUndoZoom += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnUndoZoom -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnZoom delegate from the base while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnZoom()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnZoom();
            return Result;
        }
        
        /// <summary>
        /// Passes the zoom delegate to the base unchanged under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnZoom(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnZoom(Value);
        }
        
        /// <summary>
        /// Routes OnZoom subscriptions to the base event. Hidden with new, so base-typed references
        /// bypass these Synchronized accessors.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnZoom
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnZoom += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnZoom -= value;
            }
        }
        
        /// <summary>
        /// The two axis flags, AxisBehind and AxisVisible, both record the short -1 as their
        /// default and forward separately to the base.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool AxisBehind
        {
            get
            {
                bool Result = base.AxisBehind;
                return Result;
            }
            set
            {
                base.AxisBehind = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.AxisVisible. The getter is not synchronized, so a read on one thread
        /// can overlap a write on another.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool AxisVisible
        {
            get
            {
                bool Result = base.AxisVisible;
                return Result;
            }
            set
            {
                base.AxisVisible = value;
            }
        }
        
        /// <summary>
        /// BottomAxis is one of four TChartAxis properties here (bottom, left, right, top),
        /// alongside the TChartDepthAxis pair. Each forwards only to its own base axis.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartAxis BottomAxis
        {
            get
            {
                TeEngine.TChartAxis Result = base.BottomAxis;
                return Result;
            }
            set
            {
                base.BottomAxis = value;
            }
        }
        
        /// <summary>
        /// The integer default is 15. A tool comparing against the attribute treats 15 as unchanged
        /// and, say, 30 as changed; no range is enforced by this wrapper.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(15)]
        [System.ComponentModel.Browsable(true)]
        public new int Chart3DPercent
        {
            get
            {
                int Result = base.Chart3DPercent;
                return Result;
            }
            set
            {
                // Any int, including negatives or values above 100, goes to the base setter as
                // given.
                base.Chart3DPercent = value;
            }
        }
        
        /// <summary>
        /// Here Browsable precedes DefaultValue, the reverse of most properties. Attribute order
        /// has no effect on how either is read.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        public new bool ClipPoints
        {
            get
            {
                bool Result = base.ClipPoints;
                return Result;
            }
            set
            {
                base.ClipPoints = value;
            }
        }
        
        /// <summary>
        /// CustomAxes is exposed as separate get_, set_ and stored_ methods rather than as a C#
        /// property. The getter reads the base CustomAxes property directly.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new TeEngine.TChartCustomAxes get_CustomAxes()
        {
            TeEngine.TChartCustomAxes Result = base.CustomAxes;
            return Result;
        }
        
        /// <summary>
        /// Writes the base CustomAxes property. Unlike the event setters, this method is not
        /// Synchronized.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_CustomAxes(TeEngine.TChartCustomAxes Value)
        {
            base.CustomAxes = Value;
        }
        
        /// <summary>
        /// Returns the base stored_CustomAxes result unchanged; this class adds no condition of its
        /// own.
        /// </summary>
        public new bool stored_CustomAxes()
        {
            bool Result = base.stored_CustomAxes();
            return Result;
        }
        
        /// <summary>
        /// DepthAxis and DepthTopAxis share the TChartDepthAxis type but forward to different base
        /// properties.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartDepthAxis DepthAxis
        {
            get
            {
                TeEngine.TChartDepthAxis Result = base.DepthAxis;
                return Result;
            }
            set
            {
                base.DepthAxis = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartDepthAxis DepthTopAxis
        {
            get
            {
                TeEngine.TChartDepthAxis Result = base.DepthTopAxis;
                return Result;
            }
            // The In hint appears on DepthTopAxis's setter but not on DepthAxis's, and has no
            // effect on managed calls.
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.DepthTopAxis = value;
            }
        }
        
        /// <summary>
        /// Frame is a TeCanvas.TChartPen with no recorded default. The getter returns the base's
        /// object reference as is.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeCanvas.TChartPen Frame
        {
            get
            {
                TeCanvas.TChartPen Result = base.Frame;
                return Result;
            }
            set
            {
                base.Frame = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.LeftAxis; setting it does not affect RightAxis or any other axis in
        /// this class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartAxis LeftAxis
        {
            get
            {
                TeEngine.TChartAxis Result = base.LeftAxis;
                return Result;
            }
            set
            {
                base.LeftAxis = value;
            }
        }
        
        /// <summary>
        /// Legend has no DefaultValue attribute, so designers rely on the base and the TChartLegend
        /// type to report whether it changed.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Chart.TChartLegend Legend
        {
            get
            {
                Chart.TChartLegend Result = base.Legend;
                return Result;
            }
            set
            {
                base.Legend = value;
            }
        }
        
        /// <summary>
        /// A boolean with recorded default short 0, in the same group as BackImageInside and
        /// AutoSize.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool Monochrome
        {
            get
            {
                bool Result = base.Monochrome;
                return Result;
            }
            set
            {
                base.Monochrome = value;
            }
        }
        
        /// <summary>
        /// Pages is a TeEngine.TChartPage forwarded both ways. Page-change notifications come
        /// through the OnPageChange event further down, which this property does not touch.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartPage Pages
        {
            get
            {
                TeEngine.TChartPage Result = base.Pages;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.Pages = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.RightAxis. Like the other axis properties, it has no null check.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartAxis RightAxis
        {
            get
            {
                TeEngine.TChartAxis Result = base.RightAxis;
                return Result;
            }
            set
            {
                base.RightAxis = value;
            }
        }
        
        /// <summary>
        /// SeriesGroups follows the same get_/set_/stored_ method pattern as CustomAxes; the getter
        /// reads base.SeriesGroups.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new TeEngine.TSeriesGroups get_SeriesGroups()
        {
            TeEngine.TSeriesGroups Result = base.SeriesGroups;
            return Result;
        }
        
        /// <summary>
        /// The In attribute sits directly on the method parameter here rather than on a property
        /// setter. It still has no effect for managed callers.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_SeriesGroups([System.Runtime.InteropServices.In()] TeEngine.TSeriesGroups Value)
        {
            base.SeriesGroups = Value;
        }
        
        /// <summary>
        /// Passes through the base stored_SeriesGroups answer without change.
        /// </summary>
        public new bool stored_SeriesGroups()
        {
            bool Result = base.stored_SeriesGroups();
            return Result;
        }
        
        /// <summary>
        /// Only a getter is declared, so code holding a TDBChart reference cannot assign SeriesList
        /// through it. A reference typed as the base class still reaches whatever the base
        /// declares.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartSeriesList SeriesList
        {
            get
            {
                TeEngine.TChartSeriesList Result = base.SeriesList;
                return Result;
            }
        }
        
        /// <summary>
        /// Shadow forwards both ways with no recorded default; the getter returns exactly what the
        /// base getter reports.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeCanvas.TTeeShadow Shadow
        {
            get
            {
                TeCanvas.TTeeShadow Result = base.Shadow;
                return Result;
            }
            set
            {
                base.Shadow = value;
            }
        }
        
        /// <summary>
        /// Tools is read-only through this type. Members of the returned collection are changed
        /// through the collection itself, not through a setter here.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartTools Tools
        {
            get
            {
                TeEngine.TChartTools Result = base.Tools;
                return Result;
            }
        }
        
        /// <summary>
        /// Forwards to base.TopAxis, the last of the four TChartAxis properties republished here.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeEngine.TChartAxis TopAxis
        {
            get
            {
                TeEngine.TChartAxis Result = base.TopAxis;
                return Result;
            }
            set
            {
                base.TopAxis = value;
            }
        }
        
        /// <summary>
        /// View3D and View3DWalls both record the short -1. This class does not tie View3DWalls to
        /// View3D; each setter reaches its own base property.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        [System.ComponentModel.Browsable(true)]
        public new bool View3D
        {
            get
            {
                bool Result = base.View3D;
                return Result;
            }
            set
            {
                base.View3D = value;
            }
        }
        
        /// <summary>
        /// View3DOptions is a TeCanvas.TView3DOptions object with no recorded default, forwarded
        /// unchanged.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeCanvas.TView3DOptions View3DOptions
        {
            get
            {
                TeCanvas.TView3DOptions Result = base.View3DOptions;
                return Result;
            }
            set
            {
                base.View3DOptions = value;
            }
        }
        
        /// <summary>
        /// Browsable precedes DefaultValue here, as on ClipPoints. The getter and setter are plain
        /// forwards.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        public new bool View3DWalls
        {
            get
            {
                bool Result = base.View3DWalls;
                return Result;
            }
            set
            {
                base.View3DWalls = value;
            }
        }
        
        /// <summary>
        /// Zoom is a TeeProcs.TTeeZoom forwarded both ways. The OnZoom and OnUndoZoom events above
        /// are separate members and are not reached through this property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new TeeProcs.TTeeZoom Zoom
        {
            get
            {
                TeeProcs.TTeeZoom Result = base.Zoom;
                return Result;
            }
            set
            {
                base.Zoom = value;
            }
        }
        
        /// <summary>
        /// The OnAddSeries and OnRemoveSeries events share the TeEngine.TSeriesNotifyEvent delegate
        /// type. This getter reads only the add-side delegate under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesNotifyEvent get_OnAddSeries()
        {
            TeEngine.TSeriesNotifyEvent Result = base.get_OnAddSeries();
            return Result;
        }
        
        /// <summary>
        /// Forwards the add-series delegate to the base setter while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnAddSeries(TeEngine.TSeriesNotifyEvent Value)
        {
            base.set_OnAddSeries(Value);
        }
        
        /// <summary>
        /// Subscribing here adds to the base OnAddSeries. A handler added through this event is
        /// removed only through this event or the base one, never through OnRemoveSeries.
        /// </summary>
        public new event TeEngine.TSeriesNotifyEvent OnAddSeries
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAddSeries += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAddSeries -= value;
            }
        }
        
        /// <summary>
        /// Returns the after-draw TNotifyEvent delegate from the base while holding the chart's
        /// lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnAfterDraw()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnAfterDraw();
            return Result;
        }
        
        /// <summary>
        /// Sets OnAfterDraw through the base. Holding the chart's monitor here serializes this call
        /// with other Synchronized accessors on the same chart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnAfterDraw(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnAfterDraw(Value);
        }
        
        /// <summary>
        /// Pass-through event whose handlers are kept by the base; the before-draw events below are
        /// separate members with their own base accessors.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnAfterDraw
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnAfterDraw += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAfterDraw -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnBeforeDrawAxes delegate from the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnBeforeDrawAxes()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnBeforeDrawAxes();
            return Result;
        }
        
        /// <summary>
        /// Forwards to base.set_OnBeforeDrawAxes; the Value reference is passed unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnBeforeDrawAxes(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnBeforeDrawAxes(Value);
        }
        
        /// <summary>
        /// Add and remove forward to the base OnBeforeDrawAxes event, each while holding the
        /// chart's monitor.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnBeforeDrawAxes
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnBeforeDrawAxes += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnBeforeDrawAxes -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnBeforeDrawChart delegate, the second of three before-draw hooks here, all of
        /// type TNotifyEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnBeforeDrawChart()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnBeforeDrawChart();
            return Result;
        }
        
        /// <summary>
        /// Assigns OnBeforeDrawChart through the base setter under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnBeforeDrawChart(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnBeforeDrawChart(Value);
        }
        
        /// <summary>
        /// Routes subscriptions to the base event. Because it is hidden with new, a base-typed
        /// reference calls the base accessors without this lock.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnBeforeDrawChart
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnBeforeDrawChart += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnBeforeDrawChart -= value;
            }
        }
        
        /// <summary>
        /// Returns the OnBeforeDrawSeries delegate from the base getter while the chart is locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnBeforeDrawSeries()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnBeforeDrawSeries();
            return Result;
        }
        
        /// <summary>
        /// Forwards the before-draw-series delegate to the base without inspecting it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnBeforeDrawSeries(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnBeforeDrawSeries(Value);
        }
        
        /// <summary>
        /// Pass-through add and remove for OnBeforeDrawSeries; this class keeps no handler list of
        /// its own.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnBeforeDrawSeries
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnBeforeDrawSeries += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnBeforeDrawSeries -= value;
            }
        }
        
        /// <summary>
        /// OnBeforePrint uses the TeeProcs.TTeePrintEvent delegate type. The getter reads it from
        /// the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TeeProcs.TTeePrintEvent get_OnBeforePrint()
        {
            TeeProcs.TTeePrintEvent Result = base.get_OnBeforePrint();
            return Result;
        }
        
        /// <summary>
        /// Hands the print delegate to base.set_OnBeforePrint while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnBeforePrint(TeeProcs.TTeePrintEvent Value)
        {
            base.set_OnBeforePrint(Value);
        }
        
        /// <summary>
        /// Subscriptions to OnBeforePrint go to the base event; raising it, and any handling of its
        /// arguments, happen in the base.
        /// </summary>
        public new event TeeProcs.TTeePrintEvent OnBeforePrint
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnBeforePrint += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnBeforePrint -= value;
            }
        }
        
        /// <summary>
        /// OnGetAxisLabel and OnGetNextAxisLabel have distinct TeEngine delegate types,
        /// TAxisOnGetLabel and TAxisOnGetNextLabel, and separate base accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TeEngine.TAxisOnGetLabel get_OnGetAxisLabel()
        {
            TeEngine.TAxisOnGetLabel Result = base.get_OnGetAxisLabel();
            return Result;
        }
        
        /// <summary>
        /// Sets the axis-label delegate through the base; null is passed on as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetAxisLabel(TeEngine.TAxisOnGetLabel Value)
        {
            base.set_OnGetAxisLabel(Value);
        }
        
        /// <summary>
        /// Pass-through event for OnGetAxisLabel. Add and remove both lock the chart before calling
        /// the base accessors.
        /// </summary>
        public new event TeEngine.TAxisOnGetLabel OnGetAxisLabel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetAxisLabel += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetAxisLabel -= value;
            }
        }
        
        /// <summary>
        /// Reads the Chart.TOnGetLegendText delegate from the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Chart.TOnGetLegendText get_OnGetLegendText()
        {
            Chart.TOnGetLegendText Result = base.get_OnGetLegendText();
            return Result;
        }
        
        /// <summary>
        /// Forwards the legend-text delegate to the base setter unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetLegendText(Chart.TOnGetLegendText Value)
        {
            base.set_OnGetLegendText(Value);
        }
        
        /// <summary>
        /// Subscribing here reaches the base OnGetLegendText add accessor, the same one a
        /// base-typed reference would use.
        /// </summary>
        public new event Chart.TOnGetLegendText OnGetLegendText
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetLegendText += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetLegendText -= value;
            }
        }
        
        /// <summary>
        /// Returns the TAxisOnGetNextLabel delegate from the base while the chart's monitor is
        /// held.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TeEngine.TAxisOnGetNextLabel get_OnGetNextAxisLabel()
        {
            TeEngine.TAxisOnGetNextLabel Result = base.get_OnGetNextAxisLabel();
            return Result;
        }
        
        /// <summary>
        /// Assigns OnGetNextAxisLabel through the base under the same per-instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetNextAxisLabel(TeEngine.TAxisOnGetNextLabel Value)
        {
            base.set_OnGetNextAxisLabel(Value);
        }
        
        /// <summary>
        /// Pass-through event. Handlers added here live in the base, so a TCustomDBChart reference
        /// can remove them too.
        /// </summary>
        public new event TeEngine.TAxisOnGetNextLabel OnGetNextAxisLabel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetNextAxisLabel += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetNextAxisLabel -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnPageChange TNotifyEvent delegate under the instance lock. It is independent
        /// of the Pages property above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnPageChange()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnPageChange();
            return Result;
        }
        
        /// <summary>
        /// Forwards Value to base.set_OnPageChange while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnPageChange(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnPageChange(Value);
        }
        
        /// <summary>
        /// Add and remove forward to the base OnPageChange event without storing anything here.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnPageChange
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnPageChange += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnPageChange -= value;
            }
        }
        
        /// <summary>
        /// The remove-side counterpart of get_OnAddSeries, with the same TSeriesNotifyEvent type
        /// but a separate base accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesNotifyEvent get_OnRemoveSeries()
        {
            TeEngine.TSeriesNotifyEvent Result = base.get_OnRemoveSeries();
            return Result;
        }
        
        /// <summary>
        /// Sets OnRemoveSeries through the base. Setting it does not touch OnAddSeries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnRemoveSeries(TeEngine.TSeriesNotifyEvent Value)
        {
            base.set_OnRemoveSeries(Value);
        }
        
        /// <summary>
        /// Routes OnRemoveSeries subscriptions to the base event, with each accessor holding the
        /// chart's monitor.
        /// </summary>
        public new event TeEngine.TSeriesNotifyEvent OnRemoveSeries
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnRemoveSeries += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnRemoveSeries -= value;
            }
        }
        
        /// <summary>
        /// The members from here on republish general VCL control properties and events; they
        /// follow the same forwarding shape as the chart-specific ones above.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TAlign Align
        {
            get
            {
                Borland.Vcl.TAlign Result = base.Align;
                return Result;
            }
            set
            {
                // Any TAlign value is passed on. Layout recalculation, if any, happens in the base
                // setter, not here.
                base.Align = value;
            }
        }
        
        /// <summary>
        /// BevelInner records the short 0 and BevelOuter records the short 2. Both are TBevelCut
        /// enums forwarded separately.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TBevelCut BevelInner
        {
            get
            {
                Borland.Vcl.TBevelCut Result = base.BevelInner;
                return Result;
            }
            set
            {
                base.BevelInner = value;
            }
        }
        
        /// <summary>
        /// The recorded default differs from BevelInner's, but this is metadata only; the actual
        /// bevel values of a new chart come from the base.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(2)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TBevelCut BevelOuter
        {
            get
            {
                Borland.Vcl.TBevelCut Result = base.BevelOuter;
                return Result;
            }
            set
            {
                base.BevelOuter = value;
            }
        }
        
        /// <summary>
        /// The default is recorded as the Int32 1 for a TBevelWidth value. Setting 1 matches it,
        /// while 2 is reported as changed.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TBevelWidth BevelWidth
        {
            get
            {
                Borland.Vcl.TBevelWidth Result = base.BevelWidth;
                return Result;
            }
            set
            {
                base.BevelWidth = value;
            }
        }
        
        /// <summary>
        /// The default is recorded as the Int32 0. Browsable precedes DefaultValue here, which does
        /// not matter.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public new Borland.Vcl.TBorderWidth BorderWidth
        {
            get
            {
                Borland.Vcl.TBorderWidth Result = base.BorderWidth;
                return Result;
            }
            set
            {
                base.BorderWidth = value;
            }
        }
        
        /// <summary>
        /// Color is exposed through get_, set_ and stored_ methods instead of a property. This
        /// getter reads base.Color directly and takes no lock.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new Borland.Vcl.TColor get_Color()
        {
            Borland.Vcl.TColor Result = base.Color;
            return Result;
        }
        
        /// <summary>
        /// Writes base.Color; ParentColor is a separate property here and is not changed by this
        /// method.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_Color(Borland.Vcl.TColor Value)
        {
            base.Color = Value;
        }
        
        /// <summary>
        /// Returns whatever base stored_Color reports, with no logic added here.
        /// </summary>
        public new bool stored_Color()
        {
            bool Result = base.stored_Color();
            return Result;
        }
        
        /// <summary>
        /// The default is recorded as the short -12 for a TCursor value. The attribute stores the
        /// number only.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-12)))]
        public new Borland.Vcl.TCursor DragCursor
        {
            get
            {
                Borland.Vcl.TCursor Result = base.DragCursor;
                return Result;
            }
            set
            {
                base.DragCursor = value;
            }
        }
        
        /// <summary>
        /// DragMode records the short 0 and is forwarded both ways without checks.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public new Borland.Vcl.TDragMode DragMode
        {
            get
            {
                Borland.Vcl.TDragMode Result = base.DragMode;
                return Result;
            }
            set
            {
                base.DragMode = value;
            }
        }
        
        /// <summary>
        /// Enabled uses the get_/set_/stored_ method trio. The getter reads base.Enabled without
        /// locking.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new bool get_Enabled()
        {
            bool Result = base.Enabled;
            return Result;
        }
        
        /// <summary>
        /// Forwards the new Enabled state to the base; any effect on child controls or input
        /// happens there.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }
        
        /// <summary>
        /// Passes through the base stored_Enabled result.
        /// </summary>
        public new bool stored_Enabled()
        {
            bool Result = base.stored_Enabled();
            return Result;
        }
        
        /// <summary>
        /// ParentColor records 0 while ParentShowHint records -1. Each forwards only to its own
        /// base property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        public new bool ParentColor
        {
            get
            {
                bool Result = base.ParentColor;
                return Result;
            }
            set
            {
                base.ParentColor = value;
            }
        }
        
        /// <summary>
        /// Forwarded unchanged. ShowHint itself is exposed further down through get_ and set_
        /// methods, which this property does not call.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        public new bool ParentShowHint
        {
            get
            {
                bool Result = base.ParentShowHint;
                return Result;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }
        
        /// <summary>
        /// PopupMenu has no recorded default; the menu reference goes to the base as given,
        /// including null.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TPopupMenu PopupMenu
        {
            get
            {
                Borland.Vcl.TPopupMenu Result = base.PopupMenu;
                return Result;
            }
            set
            {
                base.PopupMenu = value;
            }
        }
        
        /// <summary>
        /// Reads base.ShowHint, one of the unlocked get_ methods in this class.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new bool get_ShowHint()
        {
            bool Result = base.ShowHint;
            return Result;
        }
        
        /// <summary>
        /// Writes base.ShowHint directly. ParentShowHint is a separate property and is not touched
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }
        
        /// <summary>
        /// Returns the base stored_ShowHint value unchanged.
        /// </summary>
        public new bool stored_ShowHint()
        {
            bool Result = base.stored_ShowHint();
            return Result;
        }
        
        /// <summary>
        /// The default is recorded as the short -1 for a TTabOrder value. The setter does no bounds
        /// check.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
        public new Borland.Vcl.TTabOrder TabOrder
        {
            get
            {
                Borland.Vcl.TTabOrder Result = base.TabOrder;
                return Result;
            }
            set
            {
                base.TabOrder = value;
            }
        }
        
        /// <summary>
        /// TabStop records the short 0 and forwards like the other boolean properties.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool TabStop
        {
            get
            {
                bool Result = base.TabStop;
                return Result;
            }
            set
            {
                base.TabStop = value;
            }
        }
        
        /// <summary>
        /// Reads base.Visible without the instance lock, unlike the On* accessor methods.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new bool get_Visible()
        {
            bool Result = base.Visible;
            return Result;
        }
        
        /// <summary>
        /// Forwards the visibility change to the base; showing or hiding the control happens there.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        
        /// <summary>
        /// Returns base stored_Visible as is.
        /// </summary>
        public new bool stored_Visible()
        {
            bool Result = base.stored_Visible();
            return Result;
        }
        
        /// <summary>
        /// Anchors follows the get_/set_/stored_ method pattern and reads base.Anchors.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new Borland.Vcl.TAnchors get_Anchors()
        {
            Borland.Vcl.TAnchors Result = base.Anchors;
            return Result;
        }
        
        /// <summary>
        /// Writes base.Anchors with no conversion of the TAnchors value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public new void set_Anchors(Borland.Vcl.TAnchors Value)
        {
            base.Anchors = Value;
        }
        
        /// <summary>
        /// Returns the base stored_Anchors answer without change.
        /// </summary>
        public new bool stored_Anchors()
        {
            bool Result = base.stored_Anchors();
            return Result;
        }
        
        /// <summary>
        /// AutoSize records the short 0; it is forwarded and has no link to Constraints in this
        /// class.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool AutoSize
        {
            get
            {
                bool Result = base.AutoSize;
                return Result;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        
        /// <summary>
        /// Constraints is an object of type TSizeConstraints with the In hint on its setter. Reads
        /// return the base's current object.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TSizeConstraints Constraints
        {
            get
            {
                Borland.Vcl.TSizeConstraints Result = base.Constraints;
                return Result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.Constraints = value;
            }
        }
        
        /// <summary>
        /// DragKind records the short 0 and is separate from DragMode above.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TDragKind DragKind
        {
            get
            {
                Borland.Vcl.TDragKind Result = base.DragKind;
                return Result;
            }
            set
            {
                base.DragKind = value;
            }
        }
        
        /// <summary>
        /// Locked records the short 0. Reading or writing it here does not lock anything in this
        /// class; it only forwards to the base property.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(((short)(0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool Locked
        {
            get
            {
                bool Result = base.Locked;
                return Result;
            }
            set
            {
                base.Locked = value;
            }
        }
        
        /// <summary>
        /// Reads the OnClick TNotifyEvent delegate from the base under the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnClick()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnClick();
            return Result;
        }
        
        /// <summary>
        /// Assigns OnClick through the base setter while holding the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnClick(Value);
        }
        
        /// <summary>
        /// The only stored_ method here marked Synchronized, so unlike stored_Color or
        /// stored_Visible it takes the chart's monitor before asking the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool Result = base.stored_OnClick();
            return Result;
        }
        
        /// <summary>
        /// Pass-through OnClick event. Both add and remove lock the chart, then call the base
        /// accessors.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnClick
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnClick += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClick -= value;
            }
        }
        
        /// <summary>
        /// Reads the TContextPopupEvent delegate from the base under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TContextPopupEvent get_OnContextPopup()
        {
            Borland.Vcl.TContextPopupEvent Result = base.get_OnContextPopup();
            return Result;
        }
        
        /// <summary>
        /// Forwards the context-popup delegate to base.set_OnContextPopup unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value)
        {
            base.set_OnContextPopup(Value);
        }
        
        /// <summary>
        /// Subscribing to OnContextPopup here reaches the base event; this class does not interpret
        /// the popup event's arguments.
        /// </summary>
        public new event Borland.Vcl.TContextPopupEvent OnContextPopup
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnContextPopup += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnContextPopup -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnDblClick TNotifyEvent delegate, separate from OnClick, while the chart is
        /// locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnDblClick()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnDblClick();
            return Result;
        }
        
        /// <summary>
        /// Sets OnDblClick through the base; this does not change OnClick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
        }
        
        /// <summary>
        /// Pass-through event for double clicks, with both accessors synchronized on the chart.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnDblClick
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnDblClick += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDblClick -= value;
            }
        }
        
        /// <summary>
        /// OnDragDrop, OnDragOver, OnEndDrag and OnStartDrag each have their own VCL delegate type
        /// and base accessors. This getter reads the drop delegate under the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDragDropEvent get_OnDragDrop()
        {
            Borland.Vcl.TDragDropEvent Result = base.get_OnDragDrop();
            return Result;
        }
        
        /// <summary>
        /// Forwards the TDragDropEvent delegate to the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
        {
            base.set_OnDragDrop(Value);
        }
        
        /// <summary>
        /// Add and remove for OnDragDrop delegate to the base event after locking the chart.
        /// </summary>
        public new event Borland.Vcl.TDragDropEvent OnDragDrop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragDrop += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragDrop -= value;
            }
        }
        
        /// <summary>
        /// Reads the TDragOverEvent delegate from the base while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDragOverEvent get_OnDragOver()
        {
            Borland.Vcl.TDragOverEvent Result = base.get_OnDragOver();
            return Result;
        }
        
        /// <summary>
        /// Passes the drag-over delegate to the base unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
        {
            base.set_OnDragOver(Value);
        }
        
        /// <summary>
        /// Pass-through OnDragOver event; its handler list lives in the base.
        /// </summary>
        public new event Borland.Vcl.TDragOverEvent OnDragOver
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragOver += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragOver -= value;
            }
        }
        
        /// <summary>
        /// Reads OnEndDrag, whose TEndDragEvent type is also used by OnEndDock below, though the
        /// two are separate base members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TEndDragEvent get_OnEndDrag()
        {
            Borland.Vcl.TEndDragEvent Result = base.get_OnEndDrag();
            return Result;
        }
        
        /// <summary>
        /// Sets OnEndDrag only; OnEndDock is unaffected even though it shares the delegate type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
        {
            base.set_OnEndDrag(Value);
        }
        
        /// <summary>
        /// Forwards subscriptions to the base OnEndDrag event under the instance lock.
        /// </summary>
        public new event Borland.Vcl.TEndDragEvent OnEndDrag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnEndDrag += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEndDrag -= value;
            }
        }
        
        /// <summary>
        /// Reads the TStartDragEvent delegate from the base getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TStartDragEvent get_OnStartDrag()
        {
            Borland.Vcl.TStartDragEvent Result = base.get_OnStartDrag();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnStartDrag to the base setter while the chart is locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
        {
            base.set_OnStartDrag(Value);
        }
        
        /// <summary>
        /// Pass-through OnStartDrag event with synchronized add and remove.
        /// </summary>
        public new event Borland.Vcl.TStartDragEvent OnStartDrag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnStartDrag += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnStartDrag -= value;
            }
        }
        
        /// <summary>
        /// OnEnter and OnExit are separate TNotifyEvent members. This getter reads OnEnter under
        /// the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnEnter()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnEnter();
            return Result;
        }
        
        /// <summary>
        /// Sets OnEnter through the base without touching OnExit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnEnter(Value);
        }
        
        /// <summary>
        /// Routes OnEnter subscriptions to the base event.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnEnter
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnEnter += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEnter -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnExit delegate while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnExit()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnExit();
            return Result;
        }
        
        /// <summary>
        /// Forwards the OnExit delegate to the base unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnExit(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnExit(Value);
        }
        
        /// <summary>
        /// Pass-through OnExit event whose add and remove run one at a time per chart.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnExit
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnExit += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnExit -= value;
            }
        }
        
        /// <summary>
        /// OnKeyDown and OnKeyUp share the TKeyEvent type, while OnKeyPress uses TKeyPressEvent.
        /// This reads the key-down delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TKeyEvent get_OnKeyDown()
        {
            Borland.Vcl.TKeyEvent Result = base.get_OnKeyDown();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnKeyDown to the base; OnKeyUp is a separate base member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(Borland.Vcl.TKeyEvent Value)
        {
            base.set_OnKeyDown(Value);
        }
        
        /// <summary>
        /// Subscriptions to OnKeyDown go to the base event under the instance lock.
        /// </summary>
        public new event Borland.Vcl.TKeyEvent OnKeyDown
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnKeyDown += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnKeyDown -= value;
            }
        }
        
        /// <summary>
        /// Reads the TKeyPressEvent delegate from the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TKeyPressEvent get_OnKeyPress()
        {
            Borland.Vcl.TKeyPressEvent Result = base.get_OnKeyPress();
            return Result;
        }
        
        /// <summary>
        /// Assigns OnKeyPress through the base setter while the chart is locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value)
        {
            base.set_OnKeyPress(Value);
        }
        
        /// <summary>
        /// Pass-through OnKeyPress event; this class neither sees nor alters the key value passed
        /// to handlers.
        /// </summary>
        public new event Borland.Vcl.TKeyPressEvent OnKeyPress
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnKeyPress += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnKeyPress -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnKeyUp delegate, separate from OnKeyDown despite the shared TKeyEvent type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TKeyEvent get_OnKeyUp()
        {
            Borland.Vcl.TKeyEvent Result = base.get_OnKeyUp();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnKeyUp to the base unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(Borland.Vcl.TKeyEvent Value)
        {
            base.set_OnKeyUp(Value);
        }
        
        /// <summary>
        /// Routes OnKeyUp subscriptions to the base event.
        /// </summary>
        public new event Borland.Vcl.TKeyEvent OnKeyUp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnKeyUp += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnKeyUp -= value;
            }
        }
        
        /// <summary>
        /// OnMouseDown and OnMouseUp share the TMouseEvent type, and OnMouseMove uses
        /// TMouseMoveEvent. This getter reads the mouse-down delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseEvent get_OnMouseDown()
        {
            Borland.Vcl.TMouseEvent Result = base.get_OnMouseDown();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnMouseDown to the base while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
        {
            base.set_OnMouseDown(Value);
        }
        
        /// <summary>
        /// Pass-through OnMouseDown event. Handlers added here and through the base reference share
        /// the base's storage.
        /// </summary>
        public new event Borland.Vcl.TMouseEvent OnMouseDown
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseDown += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseDown -= value;
            }
        }
        
        /// <summary>
        /// Reads the TMouseMoveEvent delegate under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
        {
            Borland.Vcl.TMouseMoveEvent Result = base.get_OnMouseMove();
            return Result;
        }
        
        /// <summary>
        /// Sets OnMouseMove through the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
        {
            base.set_OnMouseMove(Value);
        }
        
        /// <summary>
        /// Add and remove for OnMouseMove forward to the base event after locking the chart.
        /// </summary>
        public new event Borland.Vcl.TMouseMoveEvent OnMouseMove
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseMove += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseMove -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnMouseUp delegate from the base getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseEvent get_OnMouseUp()
        {
            Borland.Vcl.TMouseEvent Result = base.get_OnMouseUp();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnMouseUp to the base without touching OnMouseDown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
        {
            base.set_OnMouseUp(Value);
        }
        
        /// <summary>
        /// Pass-through OnMouseUp event with synchronized accessors.
        /// </summary>
        public new event Borland.Vcl.TMouseEvent OnMouseUp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseUp += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseUp -= value;
            }
        }
        
        /// <summary>
        /// OnMouseWheel has its own TMouseWheelEvent type, while OnMouseWheelDown and
        /// OnMouseWheelUp share TMouseWheelUpDownEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseWheelEvent get_OnMouseWheel()
        {
            Borland.Vcl.TMouseWheelEvent Result = base.get_OnMouseWheel();
            return Result;
        }
        
        /// <summary>
        /// Forwards the wheel delegate to the base setter under the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheel(Borland.Vcl.TMouseWheelEvent Value)
        {
            base.set_OnMouseWheel(Value);
        }
        
        /// <summary>
        /// Routes OnMouseWheel subscriptions to the base event.
        /// </summary>
        public new event Borland.Vcl.TMouseWheelEvent OnMouseWheel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseWheel += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseWheel -= value;
            }
        }
        
        /// <summary>
        /// Reads the wheel-down delegate from the base while the chart is locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelDown()
        {
            Borland.Vcl.TMouseWheelUpDownEvent Result = base.get_OnMouseWheelDown();
            return Result;
        }
        
        /// <summary>
        /// Sets OnMouseWheelDown through the base; OnMouseWheelUp is a separate base member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheelDown(Borland.Vcl.TMouseWheelUpDownEvent Value)
        {
            base.set_OnMouseWheelDown(Value);
        }
        
        /// <summary>
        /// Pass-through OnMouseWheelDown event.
        /// </summary>
        public new event Borland.Vcl.TMouseWheelUpDownEvent OnMouseWheelDown
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseWheelDown += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseWheelDown -= value;
            }
        }
        
        /// <summary>
        /// Reads the wheel-up delegate from the base getter under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseWheelUpDownEvent get_OnMouseWheelUp()
        {
            Borland.Vcl.TMouseWheelUpDownEvent Result = base.get_OnMouseWheelUp();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnMouseWheelUp to the base unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseWheelUp(Borland.Vcl.TMouseWheelUpDownEvent Value)
        {
            base.set_OnMouseWheelUp(Value);
        }
        
        /// <summary>
        /// Add and remove for OnMouseWheelUp forward to the base event.
        /// </summary>
        public new event Borland.Vcl.TMouseWheelUpDownEvent OnMouseWheelUp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseWheelUp += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseWheelUp -= value;
            }
        }
        
        /// <summary>
        /// The resize-related events follow: OnResize, OnCanResize and OnConstrainedResize, each
        /// with its own base accessor. This reads OnResize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnResize()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnResize();
            return Result;
        }
        
        /// <summary>
        /// Sets OnResize through the base while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnResize(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnResize(Value);
        }
        
        /// <summary>
        /// Pass-through OnResize event whose handler storage is in the base.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnResize
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnResize += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnResize -= value;
            }
        }
        
        /// <summary>
        /// Reads the TCanResizeEvent delegate from the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TCanResizeEvent get_OnCanResize()
        {
            Borland.Vcl.TCanResizeEvent Result = base.get_OnCanResize();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnCanResize to the base setter unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnCanResize(Borland.Vcl.TCanResizeEvent Value)
        {
            base.set_OnCanResize(Value);
        }
        
        /// <summary>
        /// Routes OnCanResize subscriptions to the base; this class does not take part in any
        /// resize decision.
        /// </summary>
        public new event Borland.Vcl.TCanResizeEvent OnCanResize
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnCanResize += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnCanResize -= value;
            }
        }
        
        /// <summary>
        /// Reads the TConstrainedResizeEvent delegate under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TConstrainedResizeEvent get_OnConstrainedResize()
        {
            Borland.Vcl.TConstrainedResizeEvent Result = base.get_OnConstrainedResize();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnConstrainedResize to the base. The Constraints property above is not
        /// consulted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnConstrainedResize(Borland.Vcl.TConstrainedResizeEvent Value)
        {
            base.set_OnConstrainedResize(Value);
        }
        
        /// <summary>
        /// Pass-through OnConstrainedResize event with synchronized add and remove.
        /// </summary>
        public new event Borland.Vcl.TConstrainedResizeEvent OnConstrainedResize
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnConstrainedResize += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnConstrainedResize -= value;
            }
        }
        
        /// <summary>
        /// Docking events follow: OnDockDrop, OnDockOver, OnEndDock, OnGetSiteInfo, OnStartDock and
        /// OnUnDock. This reads the dock-drop delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDockDropEvent get_OnDockDrop()
        {
            Borland.Vcl.TDockDropEvent Result = base.get_OnDockDrop();
            return Result;
        }
        
        /// <summary>
        /// Forwards the TDockDropEvent delegate to the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDockDrop(Borland.Vcl.TDockDropEvent Value)
        {
            base.set_OnDockDrop(Value);
        }
        
        /// <summary>
        /// Routes OnDockDrop subscriptions to the base event under the chart's monitor.
        /// </summary>
        public new event Borland.Vcl.TDockDropEvent OnDockDrop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnDockDrop += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDockDrop -= value;
            }
        }
        
        /// <summary>
        /// Reads the TDockOverEvent delegate from the base getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDockOverEvent get_OnDockOver()
        {
            Borland.Vcl.TDockOverEvent Result = base.get_OnDockOver();
            return Result;
        }
        
        /// <summary>
        /// Sets OnDockOver through the base unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDockOver(Borland.Vcl.TDockOverEvent Value)
        {
            base.set_OnDockOver(Value);
        }
        
        /// <summary>
        /// Pass-through OnDockOver event.
        /// </summary>
        public new event Borland.Vcl.TDockOverEvent OnDockOver
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnDockOver += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDockOver -= value;
            }
        }
        
        /// <summary>
        /// Reads OnEndDock, typed TEndDragEvent like OnEndDrag but backed by a different base
        /// member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TEndDragEvent get_OnEndDock()
        {
            Borland.Vcl.TEndDragEvent Result = base.get_OnEndDock();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnEndDock to the base; OnEndDrag is not affected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(Borland.Vcl.TEndDragEvent Value)
        {
            base.set_OnEndDock(Value);
        }
        
        /// <summary>
        /// Add and remove for OnEndDock delegate to the base event after locking the chart.
        /// </summary>
        public new event Borland.Vcl.TEndDragEvent OnEndDock
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnEndDock += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEndDock -= value;
            }
        }
        
        /// <summary>
        /// Reads the TGetSiteInfoEvent delegate from the base under the lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TGetSiteInfoEvent get_OnGetSiteInfo()
        {
            Borland.Vcl.TGetSiteInfoEvent Result = base.get_OnGetSiteInfo();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnGetSiteInfo to the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetSiteInfo(Borland.Vcl.TGetSiteInfoEvent Value)
        {
            base.set_OnGetSiteInfo(Value);
        }
        
        /// <summary>
        /// Pass-through OnGetSiteInfo event with no handler state in this class.
        /// </summary>
        public new event Borland.Vcl.TGetSiteInfoEvent OnGetSiteInfo
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetSiteInfo += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetSiteInfo -= value;
            }
        }
        
        /// <summary>
        /// Reads the TStartDockEvent delegate from the base getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TStartDockEvent get_OnStartDock()
        {
            Borland.Vcl.TStartDockEvent Result = base.get_OnStartDock();
            return Result;
        }
        
        /// <summary>
        /// Sets OnStartDock through the base while holding the chart's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
        {
            base.set_OnStartDock(Value);
        }
        
        /// <summary>
        /// Routes OnStartDock subscriptions to the base event.
        /// </summary>
        public new event Borland.Vcl.TStartDockEvent OnStartDock
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnStartDock += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnStartDock -= value;
            }
        }
        
        /// <summary>
        /// Reads the TUnDockEvent delegate under the instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TUnDockEvent get_OnUnDock()
        {
            Borland.Vcl.TUnDockEvent Result = base.get_OnUnDock();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnUnDock to the base unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnUnDock(Borland.Vcl.TUnDockEvent Value)
        {
            base.set_OnUnDock(Value);
        }
        
        /// <summary>
        /// Pass-through OnUnDock event; its accessors serialize with every other Synchronized
        /// member on the same chart.
        /// </summary>
        public new event Borland.Vcl.TUnDockEvent OnUnDock
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnUnDock += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnUnDock -= value;
            }
        }
        
        /// <summary>
        /// OnMouseEnter and OnMouseLeave are separate TNotifyEvent members. This reads the enter
        /// delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnMouseEnter()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnMouseEnter();
            return Result;
        }
        
        /// <summary>
        /// Forwards OnMouseEnter to the base without touching OnMouseLeave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }
        
        /// <summary>
        /// Routes OnMouseEnter subscriptions to the base event.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnMouseEnter
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseEnter += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseEnter -= value;
            }
        }
        
        /// <summary>
        /// Reads the OnMouseLeave delegate from the base while the chart is locked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnMouseLeave()
        {
            Borland.Vcl.TNotifyEvent Result = base.get_OnMouseLeave();
            return Result;
        }
        
        /// <summary>
        /// Sets OnMouseLeave through the base setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnMouseLeave(Value);
        }
        
        /// <summary>
        /// The last pass-through event. Like every other event in this class, its add and remove
        /// lock the chart and then call the matching base accessor.
        /// </summary>
        public new event Borland.Vcl.TNotifyEvent OnMouseLeave
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseLeave += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseLeave -= value;
            }
        }
    }
}
