using System;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks
{
    /// <summary>
    /// Description of a pick independent of the model tree.
    /// </summary>
    public interface IPickSpec
    {
        // Returns the pick type of this instance.
        PickModelType PickType { get; }

        // Returns the datatype name of this instance.
        string DataTypeName { get; }

        // If you edit the Depth and othe members
        // in the IPickSpec they may (currently not)
        // raise this event.
        event EventHandler Updated;

        /// <summary>
        /// Raised when the pick is deleted, so holders can drop their references.
        /// </summary>
        event EventHandler Deleted;
    }

}
