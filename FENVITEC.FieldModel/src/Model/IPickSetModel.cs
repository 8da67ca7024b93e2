using System.Collections.Generic;

namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// Domain PickSet model-node in the tree.
    /// Represents a collection of user's or client's data-specific picks within a Wellbore.
    /// This is useful in determining model suitability for the current visible depths.
    /// </summary>
    public interface IPickSetModel : IModelNode
    {
        /// <summary>
        /// Only the picks of this set; other sets on the same wellbore are reached through that
        /// wellbore.
        /// </summary>
        IEnumerable<IPickModel> Picks { get; }

        /// <summary>
        /// This exists as a convenience as one can get to it from the instance's Picks.
        /// </summary>
        IWellboreModel Wellbore { get; }
    }
}
