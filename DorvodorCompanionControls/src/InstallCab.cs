/*
 * Declares a public class that has no fields and whose parameterless constructor runs no code.
 */
namespace Dorvodor.Companion.Controls
{
    public class InstallCab
    {
        public InstallCab()
        {
        }
    }
}
