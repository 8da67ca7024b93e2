namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    /// <summary>
    /// Where a producing formation is looked for: the borehole's producing formation, the
    /// formations of its production volume histories, or both.
    /// </summary>
    public enum TypeOfFormation
    {
        ProducingFormationId,
        ProductionVolumeHistoryFormationNameId,
        Both
    }
}
