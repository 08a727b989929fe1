using System.Windows;
using System.Windows.Controls;

namespace HibernatingRhinos.Profiler.Client.Shell.ApplicationMenuViews
{
	public partial class Full : UserControl
	{
	}
}
