using System;

namespace Callemex.Data.Objects
{
    /// <summary>
    /// Defines an interface for datamodels to notify property changing.
    /// </summary>
    public interface INotifyComplexPropertyChanging
    {
        /// <summary>
        /// Occurs when a change is made to a property value of a complex type.
        /// </summary>
        event EventHandler ComplexPropertyChanging;
    }
}
