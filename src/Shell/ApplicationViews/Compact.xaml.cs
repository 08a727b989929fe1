using System.Windows;
using System.Windows.Controls;

namespace HibernatingRhinos.Profiler.Client.Shell.ApplicationViews
{
	/// <summary>
	/// Interaction logic for Compact.xaml
	/// </summary>
	public partial class Compact : UserControl
	{
		/// <summary>
		/// InitializeComponent builds the controls declared in Compact.xaml; call it first.
		/// </summary>
		public Compact()
		{
			InitializeComponent();
		}
	}
}
