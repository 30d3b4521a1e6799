/*
 * A WPF behavior that removes the system menu, and with it the close button, from the title bar of
 * the window it is attached to. OnAttached subscribes the Loaded handler and OnDetaching removes
 * it; the style is changed on Loaded because the native window handle exists by then.
 */
using Gurock.SmartInspect;
using System;
using System.Collections.Concurrent;

namespace scm
{
    public class HideCloseButtonOnWindow : System.Windows.Interactivity.Behavior<System.Windows.Window>
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.Loaded += OnLoaded;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.Loaded -= OnLoaded;
            base.OnDetaching();
        }

        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this.AssociatedObject).Handle;
            // Only the WS_SYSMENU bit is cleared; the AND with its complement keeps every other
            // style bit.
            int value = GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, value);
        }
    }
}
