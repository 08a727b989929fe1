/*
 * Reads an update feed whose content is a server build string, and returns a single AutoUpdateTask
 * carrying that raw string only when the running build is older. NeedToUpdate keeps the raw
 * string, strips everything from the first hyphen, parses the rest as an integer and compares it
 * with the current build from OldVersion.
 */
using System;
using System.Collections.Generic;
using NAppUpdate.Framework.Conditions;
using NAppUpdate.Framework.FeedReaders;
using NAppUpdate.Framework.Tasks;

namespace HibernatingRhinos.Profiler.Client.Infrastructure.AutoUpdate
{
    public class AutoUpdateFeedReader : IUpdateFeedReader
    {
        public int LatestVersionNumber { get; set; }

        public string OriginalBuildNumber { get; set; }

        public IList<IUpdateTask> Read(string feed)
        {
            if (NeedToUpdate(feed))
            {
                return new List<IUpdateTask> { new AutoUpdateTask
                {
                    OriginalBuildNumber = OriginalBuildNumber
                } };
            }

            // Null, not an empty list, signals that no update is needed.
            return null;
        }

        protected bool NeedToUpdate(string serverVersion)
        {
            OriginalBuildNumber = serverVersion;
            // For example "1234-beta" becomes "1234"; a string that fails to parse, such as
            // "beta", gives no update.
            var indexOf = serverVersion.IndexOf("-", StringComparison.OrdinalIgnoreCase);
            if (indexOf != -1)
            {
                serverVersion = serverVersion.Substring(0, indexOf);
            }

            int buildNumber;
            if (int.TryParse(serverVersion, out buildNumber) == false)
                return false;

            int currentBuildNumber;
            if (OldVersion.TryGetCurrentBuildNumber(buildNumber, out currentBuildNumber) == false)
                return false;

            // Set before the comparison, so it holds the server build even when the current build
            // is already up to date.
            LatestVersionNumber = buildNumber;
            if (currentBuildNumber >= buildNumber)
                return false;

            return true;
        }
    }
}
