// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
using System.Collections.Generic;
using NAppUpdate.Framework.Sources;

namespace NAppUpdate.Framework.Tasks
{
    public interface IUpdateTask
    {
        bool Prepare(IUpdateSource source);
        bool Execute();
        IEnumerator<KeyValuePair<string, object>> GetColdUpdates();
        bool Rollback();
    }
}
