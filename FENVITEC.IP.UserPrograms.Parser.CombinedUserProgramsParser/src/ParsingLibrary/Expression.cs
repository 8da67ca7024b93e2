/*
 * Defines an expression's text form and flags; the internal variant makes the string-output flag
 * writable.
 */
namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public interface Expression
    {
        string GetStringRepresentation();
        bool IsParameter { get; }
        bool IsStringOutput { get; }
    }

    internal interface IOutputExpression : Expression
    {
        new bool IsStringOutput { get; set; }
    }
}
