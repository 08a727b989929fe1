/*
 * Declares an empty tracking service contract that reports receive.
 */
namespace HibernatingRhinos.Profiler.Client.Tracking
{
    public interface ITrackingService
    {
    }
}
