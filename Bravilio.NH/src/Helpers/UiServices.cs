/*
 * A static flag makes repeated calls during one busy stretch share a single wait cursor and a
 * single idle-time reset.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Bravilio.NH.Helpers
{
    /// <summary>
    /// Busy indication: SetBusyState shows the wait cursor until the dispatcher is idle again.
    /// </summary>
    public static class UiServices
    {
        private static bool isBusy;

        public static void SetBusyState()
        {
            if (isBusy || Application.Current == null)
                return;
            isBusy = true;
            Mouse.OverrideCursor = Cursors.Wait;
            // This constructor starts the timer itself; its tick waits behind all higher-priority
            // dispatcher work, then stops the timer so it runs only once.
            var timer = new DispatcherTimer(TimeSpan.Zero, DispatcherPriority.ApplicationIdle, (s, e) =>
            {
                isBusy = false;
                Mouse.OverrideCursor = null;
                ((DispatcherTimer)s).Stop();
            }, Application.Current.Dispatcher);
        }
    }
}
