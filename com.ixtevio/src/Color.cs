/*
 * Gives managed classes for colors, statistics, clip/shift/scale settings and three event kinds,
 * each exposing the native object it wraps. Color, Statistic and ClipShiftScaleAttributes keep
 * their own typed pointer. The event classes add no pointer field and reinterpret the pointer they
 * inherit from Event as their specific native event type. ClassInterfaceType.None means COM
 * clients reach these classes only through the interfaces they implement, and the Description text
 * is metadata from System.ComponentModel.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]
    public partial class Color : IColor
    {
        /// <summary>
        /// Null for an instance made with the parameterless constructor; the pointer-taking
        /// constructor is what sets it.
        /// </summary>
        private unsafe galrinia_Color* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Color object.")]
        public virtual unsafe galrinia_Color* unmanaged()
        {
            return _unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class Statistic : IStatistic
    {
        private unsafe galrinia_Statistic* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Statistic object.")]
        public virtual unsafe galrinia_Statistic* unmanaged()
        {
            return _unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class ClipShiftScaleAttributes : IClipShiftScaleAttributes
    {
        private unsafe galrinia_ClipShiftScaleAttributes* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ClipShiftScaleAttributes object.")]
        public virtual unsafe galrinia_ClipShiftScaleAttributes* unmanaged()
        {
            return _unmanaged;
        }
    }

    /// <summary>
    /// Interface of BaseShape, the base of the grid and polyline shapes.
    /// </summary>
    public interface IBaseShape
    {
    }

    [ClassInterface(ClassInterfaceType.None), Description("Event class for data selection events.")]
    public partial class DataSelectionEvent : Event, IDataSelectionEvent
    {
        /// <summary>
        /// The cast changes only the pointer's static type; nothing checks that the native object
        /// really is a data selection event.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DataSelectionEvent object.")]
        public new virtual unsafe galrinia_DataSelectionEvent* unmanaged()
        {
            return (galrinia_DataSelectionEvent*)_unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None), Description("Event class for data changed events.")]
    public partial class DataChangedEvent : Event, IDataChangedEvent
    {
        /// <summary>
        /// The same unchecked reinterpretation of the inherited pointer as in the data selection
        /// event.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DataChangedEvent object.")]
        public new virtual unsafe galrinia_DataChangedEvent* unmanaged()
        {
            return (galrinia_DataChangedEvent*)_unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None), Description("Event class for cursor location events.")]
    public partial class CursorLocationEvent : Event, ICursorLocationEvent
    {
        /// <summary>
        /// The same unchecked reinterpretation again, here as a cursor location event.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_CursorLocationEvent object.")]
        public new virtual unsafe galrinia_CursorLocationEvent* unmanaged()
        {
            return (galrinia_CursorLocationEvent*)_unmanaged;
        }
    }
}
