using System.Windows;
using System.Windows.Controls;
using HibernatingRhinos.Profiler.Client.Logging;
using HibernatingRhinos.Profiler.Client.Properties;
using HibernatingRhinos.Profiler.Client.DataExport.PackageExport;

namespace HibernatingRhinos.Profiler.Client.Shell.ApplicationMenuViews
{
	public partial class Full : UserControl
	{
	}
}
