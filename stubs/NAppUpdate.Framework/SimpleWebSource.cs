// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
using System.IO;
using System.Net;

namespace NAppUpdate.Framework.Sources
{
    public class SimpleWebSource : IUpdateSource
    {
        private readonly string feedUrl;

        public SimpleWebSource(string feedUrl)
        {
            this.feedUrl = feedUrl;
        }

        public string GetUpdatesFeed()
        {
            using (var client = new WebClient())
                return client.DownloadString(feedUrl);
        }

        public bool GetData(string filePath, string basePath, ref string tempLocation)
        {
            tempLocation = Path.GetTempFileName();
            using (var client = new WebClient())
                client.DownloadFile(basePath + filePath, tempLocation);
            return true;
        }
    }
}
