namespace Callemex.Entities
{
    /// <summary>
    /// The kind of an economics amount constraint; stored by name as EcoAmountConstraint.TypeText.
    /// </summary>
    public enum EcoAmountConstraintType
    {
        Constant,
    }
}
