/*
 * Keeps one static log source; Source stays null until Init assigns it.
 */
using BepInEx.Logging;

namespace StageProgression
{
    internal static class Log
    {
        internal static ManualLogSource Source;

        internal static void Init(ManualLogSource logSource)
        {
            Source = logSource;
        }
    }
}
