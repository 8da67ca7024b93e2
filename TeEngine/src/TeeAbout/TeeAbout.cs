/*
 * Declares a parameterless, void-returning delegate type for TeeAbout.
 */
namespace TeeAbout
{
  public delegate void AboutHandler();
}
