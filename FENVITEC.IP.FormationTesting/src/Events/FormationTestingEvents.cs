using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Setup.Filters;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.FormationTesting.Events
{
    /// <summary>Payload of the events about one drawdown; the drawdown may be null (none selected).</summary>
    public class DrawdownEventArgs
    {
        public DrawdownEventArgs(Drawdown drawdown)
        {
            Drawdown = drawdown;
        }

        public Drawdown Drawdown { get; private set; }
    }

    /// <summary>Payload of the events about several drawdowns at once.</summary>
    public class DrawdownsEventArgs
    {
        public DrawdownsEventArgs(IList<Drawdown> drawdowns)
        {
            Drawdowns = drawdowns;
        }

        public IList<Drawdown> Drawdowns { get; private set; }
    }

    /// <summary>Payload of the events about a test run.</summary>
    public class TestRunEventArgs
    {
        public TestRunEventArgs(TestRun testRun)
        {
            TestRun = testRun;
        }

        public TestRun TestRun { get; private set; }
    }

    /// <summary>Payload of the event raised when a parameter's value changes.</summary>
    public class ParameterUpdatedEventArgs
    {
        public ParameterUpdatedEventArgs(Parameter parameter)
        {
            Parameter = parameter;
        }

        public Parameter Parameter { get; private set; }
    }

    /// <summary>A parameter update whose parameter is a pick on the drawdown chart.</summary>
    public class PickUpdatedEventArgs : ParameterUpdatedEventArgs
    {
        public PickUpdatedEventArgs(Pick pick)
            : base(pick)
        {
        }

        public Pick Pick
        {
            get { return (Pick)Parameter; }
        }
    }

    /// <summary>Payload of the event raised when formation tests have been saved to their curves.</summary>
    public class FormationTestsEventArgs
    {
        public FormationTestsEventArgs(List<FormationTest> formationTests)
        {
            FormationTests = formationTests ?? new List<FormationTest>();
        }

        public List<FormationTest> FormationTests { get; private set; }
    }

    /// <summary>Payload of the event raised when a project setting (named in upper case) changed.</summary>
    public class SettingUpdatedEventArgs
    {
        public SettingUpdatedEventArgs(string settingName)
        {
            SettingName = settingName;
        }

        public string SettingName { get; private set; }
    }

    /// <summary>Payload of the request to move to the next test up or down the list.</summary>
    public class TestSelectionChangingEventArgs
    {
        public TestSelectionChangingEventArgs(Direction direction)
        {
            Direction = direction;
        }

        public Direction Direction { get; private set; }
    }

    /// <summary>Payload of the event raised when a filter is switched on or off.</summary>
    public class FilterEventArgs
    {
        public FilterEventArgs(Filter filter, bool isOn)
        {
            Filter = filter;
            IsOn = isOn;
        }

        public Filter Filter { get; private set; }

        public bool IsOn { get; private set; }
    }

    /// <summary>Payload of the event raised when a well is added to (or removed from) the well filter.</summary>
    public class WellFilterEventArgs
    {
        public WellFilterEventArgs(IWell well, bool added)
        {
            Well = well;
            Added = added;
        }

        public IWell Well { get; private set; }

        public bool Added { get; private set; }
    }

    /// <summary>Payload of the events raised when the project's filter list gains or loses a filter.</summary>
    public class FTFilterEventArgs
    {
        public FTFilterEventArgs(Filter filter)
        {
            Filter = filter;
        }

        public Filter Filter { get; private set; }
    }

    /// <summary>A filter of the project was changed; OldName is its name before the change.</summary>
    public class FTFilterUpdatedEventArgs : FTFilterEventArgs
    {
        public FTFilterUpdatedEventArgs(Filter filter, string oldName)
            : base(filter)
        {
            OldName = oldName;
        }

        public string OldName { get; private set; }
    }

    /// <summary>A well joined or left the project's well list, at the given positions (-1 for none).</summary>
    public class FTWellPositionEventArgs
    {
        public FTWellPositionEventArgs(IWell well, int oldPosition, int newPosition)
        {
            Well = well;
            OldPosition = oldPosition;
            NewPosition = newPosition;
        }

        public IWell Well { get; private set; }

        public int OldPosition { get; private set; }

        public int NewPosition { get; private set; }
    }

    /// <summary>Project wells, named by database number, that were opened or are closing.</summary>
    public class ProjectUpdatedWellIDEventArgs
    {
        public ProjectUpdatedWellIDEventArgs(List<int> wellsDatabaseNumbers)
        {
            WellsDatabaseNumbers = wellsDatabaseNumbers;
        }

        public List<int> WellsDatabaseNumbers { get; private set; }
    }

    /// <summary>Project wells, named by index number, that were deleted.</summary>
    public class ProjectUpdatedWellIndexEventArgs
    {
        public ProjectUpdatedWellIndexEventArgs(List<int> wellsIndexes)
        {
            WellsIndexes = wellsIndexes;
        }

        public List<int> WellsIndexes { get; private set; }
    }

    /// <summary>Payload of the event raised when a cross plot axis is given a column (Axis: "X", "Y", "Z" or "Z2").</summary>
    public class AxisEventArgs
    {
        public AxisEventArgs(string axis, object columnName)
        {
            Axis = axis;
            ColumnName = columnName;
        }

        public string Axis { get; private set; }

        public object ColumnName { get; private set; }
    }

    public class DrawdownSelectingEvent : QueuedEvent<DrawdownEventArgs> { }
    public class DrawdownSelectedEvent : QueuedEvent<DrawdownEventArgs> { }
    public class DrawdownAddedEvent : QueuedEvent<DrawdownEventArgs> { }
    public class DrawdownsAddedEvent : QueuedEvent<DrawdownsEventArgs> { }
    public class DrawdownRemovedEvent : QueuedEvent<DrawdownEventArgs> { }
    public class DrawdownUpdatedEvent : QueuedEvent<DrawdownEventArgs> { }
    public class DrawdownResetEvent : QueuedEvent<DrawdownEventArgs> { }
    public class ParameterUpdatedEvent : QueuedEvent<ParameterUpdatedEventArgs> { }
    public class ModelAppliedEvent : QueuedEvent<EventArgs> { }
    public class UnitsUpdatedEvent : QueuedEvent<EventArgs> { }
    public class TestsInitializedEvent : QueuedEvent<EventArgs> { }
    public class TestRunInitializingEvent : QueuedEvent<TestRunEventArgs> { }
    public class TestRunSelectedEvent : QueuedEvent<TestRunEventArgs> { }
    public class TestSelectionChangingEvent : QueuedEvent<TestSelectionChangingEventArgs> { }
    public class FormationTestsSaved : QueuedEvent<FormationTestsEventArgs> { }
    public class SettingUpdatedEvent : QueuedEvent<SettingUpdatedEventArgs> { }
    public class FilterUpdatedEvent : QueuedEvent<FilterEventArgs> { }
    public class WellFilterUpdatedEvent : QueuedEvent<WellFilterEventArgs> { }
    public class FTFilterAddedEvent : QueuedEvent<FTFilterEventArgs> { }
    public class FTFilterRemovedEvent : QueuedEvent<FTFilterEventArgs> { }
    public class FTFilterUpdatedEvent : QueuedEvent<FTFilterUpdatedEventArgs> { }
    public class FTWellAddedEvent : QueuedEvent<FTWellPositionEventArgs> { }
    public class FTWellRemovedEvent : QueuedEvent<FTWellPositionEventArgs> { }
    public class ProjectWellOpenedEvent : QueuedEvent<ProjectUpdatedWellIDEventArgs> { }
    public class ProjectWellClosingEvent : QueuedEvent<ProjectUpdatedWellIDEventArgs> { }
    public class ProjectWellDeletedEvent : QueuedEvent<ProjectUpdatedWellIndexEventArgs> { }
    public class AxisUpdatedEvent : QueuedEvent<AxisEventArgs> { }
}
