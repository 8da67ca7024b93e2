/*
 * Sink for the diagnostic lines written by the bridge and its window communicators.
 */
namespace DALDELIO.Common.ExternWmBridge
{
    public interface ITextOutput
    {
        void Writeline(string strLine);
    
    }
}
