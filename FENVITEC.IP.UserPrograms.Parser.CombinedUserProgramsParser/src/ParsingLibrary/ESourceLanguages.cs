/*
 * Names the two source languages that select translation settings.
 */
namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public enum ESourceLanguages
    { Loglan, PowerLog }
}
