/*
 * Reads the build part of this assembly's version as the current build number, and treats a build
 * of zero as failure.
 */
namespace HibernatingRhinos.Profiler.Client.Infrastructure.AutoUpdate
{
    public static class OldVersion
    {
        public static bool TryGetCurrentBuildNumber(int latestBuildNumber, out int currentBuildNumber)
        {
            currentBuildNumber = typeof(OldVersion).Assembly.GetName().Version.Build;
            return currentBuildNumber != 0;
        }
    }
}
