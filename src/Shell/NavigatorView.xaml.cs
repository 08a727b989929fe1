/*
 * Code-behind for the navigator view, whose Items the full application view passes to
 * NavigationManager.
 */
using System.Windows;
using System.Windows.Controls;
using HibernatingRhinos.Profiler.Client.Infrastructure;

namespace HibernatingRhinos.Profiler.Client.Shell
{
	public partial class NavigatorView : UserControl
	{
		public NavigatorView()
		{
			InitializeComponent();
		}
	}
}
