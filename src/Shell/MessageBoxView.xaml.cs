using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace HibernatingRhinos.Profiler.Client.Shell
{
	public partial class MessageBoxView : UserControl
	{
	}
}
