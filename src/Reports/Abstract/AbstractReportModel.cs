/*
 * Base for report view models that hold a list of report items and let the user step through them.
 * The items sit in an observable collection wrapped by a ListCollectionView. NextItem and
 * PreviousItem move the view's current item and stop at the ends instead of running past them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using HibernatingRhinos.Profiler.Client.Infrastructure;
using HibernatingRhinos.Profiler.Client.Tracking;
using Caliburn.Micro;
using HibernatingRhinos.Profiler.Client.Filtering;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace HibernatingRhinos.Profiler.Client.Reports.Abstract
{
    public abstract class AbstractReportModel<TSnapshot, TReportItem> : ReportBase<IEnumerable<TSnapshot>>,
        INavigateItems
    {
        protected readonly FilterServiceModel filterService;
        
        public readonly ObservableCollection<TReportItem> items = new ObservableCollection<TReportItem>();
        public AbstractReportModel(Func<IEnumerable<TSnapshot>> getSnapshot,  FilterServiceModel filterService, ITrackingService trackingService) : base(trackingService, getSnapshot)
        {
            this.filterService = filterService;

            ReportCollectionView = new ListCollectionView(items);
            // Refreshes the view on every add, remove or reset, so sorting and filtering stay
            // current.
            this.items.CollectionChanged += (s, e) =>  ReportCollectionView.Refresh();
            
        }

        public void NextItem()
        {
            // Moving past the last item returns false and leaves the position beyond the end, so
            // it is set back to the last item.
            if (ReportCollectionView.MoveCurrentToNext() == false)
                ReportCollectionView.MoveCurrentToLast();
        }

        public void PreviousItem()
        {
            // Moving before the first item likewise fails and is set back to the first item.
            if (ReportCollectionView.MoveCurrentToPrevious() == false)
                ReportCollectionView.MoveCurrentToFirst();
        }

        
        public CollectionView ReportCollectionView { get; set; }

        public override bool FilteringSupported => true;
    }
}
