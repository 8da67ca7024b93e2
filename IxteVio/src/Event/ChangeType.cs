using System;

namespace IxteVio.Event
{
    /// <summary>
    /// Describes the kind of changes a client subscriber may request.
    /// </summary>
    public enum ChangeType : UInt16
    {
        /// <summary>
        /// Identifies an added or inserted item/object/record
        /// </summary>
        INSERT = 0,
        /// <summary>
        /// Identifies a changed or updated item/object/record
        /// </summary>
        UPDATE = 1,
        /// <summary>
        /// Identifies an deleted item/object/record
        /// </summary>
        DELETE = 2
    }
}
