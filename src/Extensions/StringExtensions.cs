/*
 * Deletes a directory and everything under it if it exists, and does nothing if it is missing.
 */
using System.IO;

namespace HibernatingRhinos.Profiler.Client.Extensions
{
    public static class StringExtensions
    {
        public static void DeleteDirectory(this string directory)
        {
            if (Directory.Exists(directory))
                Directory.Delete(directory, true);
        }
    }
}
