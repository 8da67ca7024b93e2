/*
 * Declares queued events for reservoir pressure paths, discrete runs, full-depth calculation and
 * geomechanics settings, together with their payload classes. Path and run payloads pair a well
 * with an integer id. The full-depth payload holds only a read-only well, and the options payload
 * holds an option type. The curve-use payload carries a sender with curve and section indices, and
 * the selected-wells payload carries a well list tagged with the component that raised it. Several
 * events reuse payloads: three path events share one, and the selected-path event shares the
 * discrete-run payload.
 */
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Events
{public class ReservoirPressurePathCreatedEvent : QueuedEvent<ReservoirPressurePathEventArgs>{};
public class ReservoirPressurePathChangedEvent : QueuedEvent<ReservoirPressurePathEventArgs>{};
public class ReservoirPressurePathDeletedEvent : QueuedEvent<ReservoirPressurePathEventArgs>{};
/// <summary>
/// Carries DiscreteRunEventArgs rather than the path payload, so subscribers read DiscreteRunId.
/// </summary>
public class SelectedPressurePathChangedEvent : QueuedEvent<DiscreteRunEventArgs> { };
public class DiscreteRunUpdatedEvent : QueuedEvent<DiscreteRunEventArgs> { }
public class DiscreteRunDeletedEvent : QueuedEvent<DiscreteRunEventArgs> { }
public class FullDepthCalculationCompleteEvent : QueuedEvent<FullDepthCalculationCompleteArgs>{}
public class GeomechanicsOptionsChangedEvent : QueuedEvent<GeomechanicsOptionsChangedEventArgs> { }
public class GeomechanicsUnitsChangedEvent : QueuedEvent<WellEventArgs> {}
public class GeomechanicsCurveUseListChangedEvent : QueuedEvent<GeomechanicsCurveUseListChangedEventArgs> { }
public class GeomechanicsSelectedWellsChangedEvent : QueuedEvent<GeomechanicsWellsEventArgs> { }

/// <summary>
/// Fully mutable payload; the indices are stored as given, with no range checks.
/// </summary>
public class GeomechanicsCurveUseListChangedEventArgs
{
    private object _sender;
    private int _curveIndex;
    private int _sectionIndex;

    public GeomechanicsCurveUseListChangedEventArgs(object sender, int curveIndex, int sectionIndex)
    {
        _sender = sender;
        _curveIndex = curveIndex;
        _sectionIndex = sectionIndex;
    }

    public object Sender { get { return _sender; } set { _sender = value; } }
    public int CurveIndex { get { return _curveIndex; } set { _curveIndex = value; } }
    public int SectionIndex { get { return _sectionIndex; } set { _sectionIndex = value; } }
}


public class DiscreteRunEventArgs
{
    private IWell _well;
    private int _discreteRunId;

    public DiscreteRunEventArgs(IWell theWell, int runId)
    {
        _well = theWell;
        _discreteRunId = runId;
    }

    public IWell Well
    {
        get { return _well; }
        set { _well = value; }
    }

    public int DiscreteRunId
    {
        get { return _discreteRunId; }
        set { _discreteRunId = value; }
    }
}

/// <summary>
/// Same shape as the discrete-run payload, with the id naming a reservoir pressure path.
/// </summary>
public class ReservoirPressurePathEventArgs
{
    private IWell _well;
    private int _reservoirPressurePathId;

    public ReservoirPressurePathEventArgs(IWell theWell, int pathId)
    {
        _well = theWell;
        _reservoirPressurePathId = pathId;
    }

    public IWell Well
    {
        get { return _well; }
        set { _well = value; }
    }

    public int ReservoirPressurePathId
    {
        get { return _reservoirPressurePathId; }
        set { _reservoirPressurePathId = value; }
    }
}

/// <summary>
/// Has no setter, so the well is fixed once constructed, unlike the path and run payloads.
/// </summary>
public class FullDepthCalculationCompleteArgs
{
    private IWell _well;

    public FullDepthCalculationCompleteArgs(IWell theWell) { _well = theWell; }

    public IWell Well
    {
        get { return _well; }
    }

}

/// <summary>
/// Read-only wrapper around one GeomechanicsOptionType value given at construction.
/// </summary>
public class GeomechanicsOptionsChangedEventArgs
{
    private GeomechanicsOptionType _optionsChanged;

    public GeomechanicsOptionsChangedEventArgs(GeomechanicsOptionType optionsChanged) {
        _optionsChanged = optionsChanged; 
    }

    public GeomechanicsOptionType OptionsChanged { get { return _optionsChanged; } }
}

public class GeomechanicsWellsEventArgs
{
    public enum EventOriginator
    {
        GeomechanicsFramework,
        ThreeDPetrophysics,
    }
    /// <summary>
    /// OriginatorSection accepts a value of any enum type; the list is stored by reference, so
    /// later edits to it show through WellList.
    /// </summary>
    public GeomechanicsWellsEventArgs(EventOriginator theOriginator, System.Enum theOriginatorSection, System.Collections.Generic.List<IWell> theWellList)
    {
        WellList = theWellList;
        Originator = theOriginator;
        OriginatorSection = theOriginatorSection;
    }
    public System.Collections.Generic.List<IWell> WellList { get; private set; }
    public EventOriginator Originator { get; private set; }
    public System.Enum OriginatorSection { get; private set; }
}
}
