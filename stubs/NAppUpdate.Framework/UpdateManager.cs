// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
using System;
using System.Collections.Generic;
using System.IO;
using NAppUpdate.Framework.FeedReaders;
using NAppUpdate.Framework.Sources;
using NAppUpdate.Framework.Tasks;

namespace NAppUpdate.Framework
{
    public class UpdateManager
    {
        private IList<IUpdateTask> tasks;

        public static UpdateManager Instance { get; } = new UpdateManager();

        public string TempFolder { get; } = Path.Combine(Path.GetTempPath(), "NAppUpdate");
        public IUpdateSource UpdateSource { get; set; }
        public IUpdateFeedReader UpdateFeedReader { get; set; }
        public int UpdatesAvailable => tasks == null ? 0 : tasks.Count;

        public void CheckForUpdates()
        {
            tasks = UpdateFeedReader.Read(UpdateSource.GetUpdatesFeed());
        }

        public void PrepareUpdates()
        {
            foreach (var task in tasks)
            {
                if (task.Prepare(UpdateSource) == false)
                    throw new UpdateProcessFailedException("Could not prepare an update task", null);
            }
        }

        public void ApplyUpdates()
        {
            foreach (var task in tasks)
            {
                if (task.Execute() == false)
                {
                    task.Rollback();
                    throw new UpdateProcessFailedException("Could not execute an update task", null);
                }

                // This stub copies each cold update's file into the application folder at once,
                // while NAppUpdate hands cold updates to a separate updater process.
                var coldUpdates = task.GetColdUpdates();
                while (coldUpdates.MoveNext())
                    File.Copy((string)coldUpdates.Current.Value, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, coldUpdates.Current.Key), true);
            }
        }
    }
}
