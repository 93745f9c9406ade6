/*
 * Declares a platform-invoke entry point into Microsoft.WindowsAppRuntime.dll that takes no
 * arguments and hands back the native function's int result unchanged.
 */
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;

namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS
{
    /// <summary>
    /// https://learn.microsoft.com/en-us/windows/apps/windows-app-sdk/windows-app-runtime-redist-packages
    /// https://github.com/microsoft/windows-appsdk-deployment-agents/blob/main/DeploymentAgents/WindowsAppRuntimeInstaller/AppController/WindowsAppSDKInstaller.cs
    /// https://github.com/microsoft/windows-appsdk-deployment-agents/blob/main/docs/integrators_guide.md
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// ExactSpelling makes the runtime bind only to an export with exactly this name, without
        /// trying suffixed variants.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("Microsoft.WindowsAppRuntime.dll", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
        internal static extern int WindowsAppRuntime_EnsureIsLoaded();
    }
}
