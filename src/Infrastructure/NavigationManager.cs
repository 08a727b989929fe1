/*
 * Hooks a view's preview key handler so that Ctrl+Down and Ctrl+Up move the selector's selected
 * item forward or back, but only when that item implements INavigateItems.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace HibernatingRhinos.Profiler.Client.Infrastructure
{
    public static class NavigationManager
    {
        public static void Initialize(UIElement view, Selector items)
        {
            view.PreviewKeyDown += (sender, e) =>
            {
                var navigateItems = items.SelectedItem as INavigateItems;
                // Modifiers must equal Control exactly, so Ctrl+Shift+Down is ignored, and a
                // selection that is not INavigateItems lets every key through.
                if (navigateItems == null || Keyboard.Modifiers != ModifierKeys.Control)
                    return;

                if (e.Key == Key.Down)
                    navigateItems.NextItem();
                else if (e.Key == Key.Up)
                    navigateItems.PreviousItem();
                else
                    return;

                // Only Ctrl with an arrow key is marked handled, so every other key still reaches
                // the view's controls.
                e.Handled = true;
            };
        }
    }
}
