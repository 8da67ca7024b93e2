namespace Callemex.Data.Objects
{
    using System.Data;
    using Callemex.Entities;

    /// <summary>
    /// An entity of an object context paired with the state the context holds for it.
    /// </summary>
    public class GARRALINObjectStateEntry
    {
        public CallemexEntity CallemexEntity { get; set; }

        public EntityState EntityState { get; set; }
    }
}
