namespace GARRALIN.Kingdom.POCO
{
    using System;

    /// <summary>
    /// Marks the hand-customised legacy entity classes whose table mapping is set by annotations.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class LegacyKingdomPocoEntityAttribute : Attribute
    {
    }
}
