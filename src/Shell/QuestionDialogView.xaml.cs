using System.Windows;
using System.Windows.Controls;

namespace HibernatingRhinos.Profiler.Client.Shell
{
	/// <summary>
	/// Interaction logic for QuestionDialogView.xaml
	/// </summary>
	public partial class QuestionDialogView : UserControl
	{
	}
}
