/*
 * Marks data as stacked or pre-stack, as used by ISegyDataType.Stage; Stack is value zero and so
 * the default.
 */
namespace Callemex.Segy
{
    public enum SeismicStage
    {
        Stack,

        PreStack
    }
}
