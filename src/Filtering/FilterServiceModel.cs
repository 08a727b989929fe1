/*
 * Declares a filter service model class that has no members.
 */
namespace HibernatingRhinos.Profiler.Client.Filtering
{
    public class FilterServiceModel
    {
    }
}
