/*
 * Downloads the update package for one build, unpacks the profiler files into the update manager's
 * temp folder, and hands them to the framework as cold updates. Prepare must run first: it
 * recreates the temp directory, fetches the zip, and calls Extract, which fills filesList.
 * GetColdUpdates then yields each extracted file name paired with its temp path. Execute and
 * Rollback do no work and just return true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using log4net;
using System.Linq;
using NAppUpdate.Framework;
using NAppUpdate.Framework.Conditions;
using NAppUpdate.Framework.Sources;
using NAppUpdate.Framework.Tasks;
using HibernatingRhinos.Profiler.Client.Extensions;
using HibernatingRhinos.Profiler.BackEnd.Profiles;
using System.Net.Http;
using System.ComponentModel;

namespace HibernatingRhinos.Profiler.Client.Infrastructure.AutoUpdate
{
    public class AutoUpdateTask : IUpdateTask
    {
        public AutoUpdateTask()
        {
            Attributes = new Dictionary<string, string>();
            UpdateConditions = new BooleanCondition();
            updateDirectory = UpdateManager.Instance.TempFolder;
        }

        public IDictionary<string, string> Attributes { get; private set; }
        public string Description { get; set; }
        public BooleanCondition UpdateConditions { get; set; }
        public string OriginalBuildNumber { get; set; }

        private static readonly ILog Log = LogManager.GetLogger(typeof(AutoUpdateTask));


        public bool Prepare(IUpdateSource source)
        {
            // Clears leftovers from an earlier run so only this package's files end up in the
            // folder.
            updateDirectory.DeleteDirectory();
            try
            {
                Directory.CreateDirectory(updateDirectory);
            }
            catch (Exception e)
            {
                Log.Error("Error on creating a temp directory for auto update task",e);
                throw new UpdateProcessFailedException("Couldn't create a temp directory for auto update", e);
            }

            string zipLocation = null;
            try
            {
                // The URL is the download URL with the raw build string appended, hyphen suffix
                // included, as set by the feed reader.
                if (source.GetData(
                    Profile.Current.VersionDownloadUrl + OriginalBuildNumber,
                    string.Empty, ref zipLocation) == false)
                    return false;
            }
            catch (Exception e)
            {
                Log.Error("Cannot get update package from source", e);
                throw new UpdateProcessFailedException("Couldn't get Data from source",e);
            }

            // A source that reports success but gives no path counts as a failed prepare.
            if (string.IsNullOrEmpty(zipLocation))
                return false;

            return Extract(zipLocation);
        }

        private readonly string updateDirectory;
        private IList<string> filesList;

        private bool Extract(string zipLocation)
        {

            try
            {
                using (var archive = ZipFile.OpenRead(zipLocation))
                {
                    filesList = new List<string>();
                    foreach (var zipFile in archive.Entries)
                    {
                        // Keeps entries under Profiler\ except those under Profiler\Integration\
                        // and .config files. For example, Profiler\Foo.dll is kept, while
                        // Profiler\Integration\Bar.dll and Profiler\App.config are skipped.
                        if (zipFile.FullName.StartsWith("Profiler\\",StringComparison.OrdinalIgnoreCase) &&
                            zipFile.FullName.StartsWith(@"Profiler\Integration\", StringComparison.OrdinalIgnoreCase) == false &&
                            ".config".Equals(Path.GetExtension(zipFile.Name), StringComparison.InvariantCultureIgnoreCase) == false)
                        {
                            // Uses the bare entry name, so subfolders are flattened and a later
                            // entry with the same name overwrites an earlier one.
                            var fullPath = Path.Combine(updateDirectory, zipFile.Name);
                            zipFile.ExtractToFile(fullPath, true);
                            filesList.Add(zipFile.Name);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Log.ErrorFormat("Update package zip file was corrupt: " + e);
                // Any failure while opening or writing, not just a corrupt archive, surfaces as
                // this exception.
                throw new InvalidOperationException("Zip file was corrupt", e);
            }

        }

        public bool Execute()
        {
            return true;
        }

        public IEnumerator<KeyValuePair<string, object>> GetColdUpdates()
        {
            // Null when Prepare never reached Extract, so nothing is registered.
            if (filesList == null)
                yield break;
            foreach (var file in filesList)
            {
                yield return new KeyValuePair<string, object>(file,
                    Path.Combine(updateDirectory, file));
                // Runs after the yield, so each file is logged only when the consumer asks for the
                // next item.
                Log.DebugFormat("Registering file {0} to be updated with {1}", file,
                                    Path.Combine(updateDirectory, file));
            }
        }
        

        public bool Rollback()
        {
            return true;
        }
    }
}
