// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
namespace NAppUpdate.Framework.Sources
{
    public interface IUpdateSource
    {
        string GetUpdatesFeed();
        bool GetData(string filePath, string basePath, ref string tempLocation);
    }
}
