/*
 * Holds a settable, process-wide current profile carrying a version download URL.
 */
namespace HibernatingRhinos.Profiler.BackEnd.Profiles
{
    public class Profile
    {
        public static Profile Current { get; set; }

        public string VersionDownloadUrl { get; set; }
    }
}
