using System.Windows.Controls;
using HibernatingRhinos.Profiler.Client.Properties;

namespace HibernatingRhinos.Profiler.Client.Shell.ApplicationMenuViews
{
	public partial class Compact : UserControl
	{
	}
}
