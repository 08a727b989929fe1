/*
 * Contract for items that can step to their next or previous entry.
 */
namespace HibernatingRhinos.Profiler.Client.Infrastructure
{
    public interface INavigateItems
    {
        void NextItem();
        void PreviousItem();
    }
}
