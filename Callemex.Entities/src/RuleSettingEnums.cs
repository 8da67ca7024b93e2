namespace Callemex.Entities
{
    /// <summary>
    /// The comparison of a rule element; stored as RuleElement.RuleOperator.
    /// </summary>
    public enum RuleOperatorType
    {
        Undefined = -1,
        Equal = 0,
        GreaterThan = 1,
        GreaterOrEqual = 2,
        LessThan = 3,
        LessOrEqual = 4,
        Between = 5,
        InIntervalList = 6,
        NotInIntervalList = 7,
        BeginWithCaseSensitive = 8,
        BeginWithCaseInsensitive = 9,
    }

    /// <summary>
    /// The font style of a rule text setting; stored as RuleTextSetting.FontStyle, -1 when unset.
    /// </summary>
    public enum TextStyles
    {
        Undefined = -1,
    }

    /// <summary>
    /// The line type of a rule line setting; stored as RuleLineSetting.LineType, -1 when unset.
    /// </summary>
    public enum LineTypes
    {
        Undefined = -1,
    }
}
