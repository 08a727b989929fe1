/*
 * Starts the client in a fixed order. It configures log4net and builds the current profile from
 * the VersionDownloadUrl app setting. It then checks the feed at the UpdateFeedUrl setting and
 * applies any updates it offers. Finally it runs a WPF application whose window shows the Full
 * view. Update errors are logged as warnings and never stop the shell from starting.
 */
using System;
using System.Configuration;
using System.Windows;
using HibernatingRhinos.Profiler.BackEnd.Profiles;
using HibernatingRhinos.Profiler.Client.Infrastructure.AutoUpdate;
using HibernatingRhinos.Profiler.Client.Shell.ApplicationViews;
using log4net;
using log4net.Config;
using NAppUpdate.Framework;
using NAppUpdate.Framework.Sources;

namespace HibernatingRhinos.Profiler.Client
{
    public static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        [STAThread]
        public static void Main()
        {
            BasicConfigurator.Configure();
            Profile.Current = new Profile { VersionDownloadUrl = ConfigurationManager.AppSettings["VersionDownloadUrl"] };
            CheckForUpdates(ConfigurationManager.AppSettings["UpdateFeedUrl"]);
            ShowShell();
        }

        public static void CheckForUpdates(string feedUrl)
        {
            try
            {
                var updateManager = UpdateManager.Instance;
                updateManager.UpdateSource = new SimpleWebSource(feedUrl);
                updateManager.UpdateFeedReader = new AutoUpdateFeedReader();
                // Reading the feed uses the source and the feed reader assigned just above, so
                // both must be set before this call.
                updateManager.CheckForUpdates();
                // Tasks are prepared and applied only when the feed reader returned at least one
                // of them.
                if (updateManager.UpdatesAvailable > 0)
                {
                    updateManager.PrepareUpdates();
                    updateManager.ApplyUpdates();
                }
            }
            catch (Exception e)
            {
                // Any failure, such as an unreachable feed or a task that fails, is logged here
                // and swallowed, so startup goes on.
                Log.Warn("Could not check for updates", e);
            }
        }

        private static void ShowShell()
        {
            new Application().Run(new Window { Content = new Full() });
        }
    }
}
