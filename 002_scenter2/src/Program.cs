/*
 * Entry point that first checks that the process can host WinUI XAML, then sets up COM interop
 * wrappers, and then starts the XAML application on this STA thread.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using WinRT;

// This file can be extended by modifying the Main method.

namespace s_center2 {
    /// <summary>
    ///     Contains the static entry point for the application.
    /// </summary>
    public static class Program {
        [DllImport("Microsoft.ui.xaml.dll")]
        private static extern void XamlCheckProcessRequirements();

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "1.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.STAThreadAttribute]
        private static void Main(string[] args) {
            XamlCheckProcessRequirements();
            ComWrappersSupport.InitializeComWrappers();
            global::Microsoft.UI.Xaml.Application.Start((p) => {
                // A dispatcher-backed synchronization context is installed before App is created.
                // Continuations after awaits in app code are then posted back to this UI thread's
                // dispatcher queue.
                var context = new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread());
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                new global::s_center2.App();
            });
        }
    }
}
