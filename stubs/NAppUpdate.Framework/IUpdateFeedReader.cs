// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
using System.Collections.Generic;
using NAppUpdate.Framework.Tasks;

namespace NAppUpdate.Framework.FeedReaders
{
    public interface IUpdateFeedReader
    {
        IList<IUpdateTask> Read(string feed);
    }
}
