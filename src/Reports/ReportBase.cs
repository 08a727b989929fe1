/*
 * Base class for reports over a snapshot type. It keeps a tracking service and a snapshot factory
 * for subclasses, and it reports filtering as unsupported unless a subclass overrides that.
 */
using System;
using HibernatingRhinos.Profiler.Client.Tracking;

namespace HibernatingRhinos.Profiler.Client.Reports
{
    public abstract class ReportBase<TSnapshot>
    {
        protected readonly ITrackingService trackingService;
        protected readonly Func<TSnapshot> getSnapshot;

        protected ReportBase(ITrackingService trackingService, Func<TSnapshot> getSnapshot)
        {
            this.trackingService = trackingService;
            this.getSnapshot = getSnapshot;
        }

        public virtual bool FilteringSupported => false;
    }
}
