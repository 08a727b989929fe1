/*
 * Code-behind for the full application view; once loaded, it registers itself and its hosted
 * navigator's items with NavigationManager.
 */
using HibernatingRhinos.Profiler.Client.Infrastructure;
using System.Windows;
using System.Windows.Controls;

namespace HibernatingRhinos.Profiler.Client.Shell.ApplicationViews
{
	public partial class Full : UserControl
	{
		public Full()
		{
			InitializeComponent();

			Loaded += OnLoaded;
		}

		void OnLoaded(object sender, RoutedEventArgs e)
		{
			var navigatorView = Navigator.Content as NavigatorView;
			// Navigation is set up only after loading completes.
			NavigationManager.Initialize(this, navigatorView.Items);
		}
	}
}
