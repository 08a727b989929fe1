using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using HibernatingRhinos.Profiler.Client.Properties;

namespace HibernatingRhinos.Profiler.Client.Shell
{
	public partial class MessageBoxView : UserControl
	{
	}
}
