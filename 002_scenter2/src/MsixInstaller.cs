using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Management.Deployment;

namespace s_center2 {
    /// <summary>
    /// Installs an MSIX package, force-closing this app, and asks Windows to restart it afterwards.
    /// </summary>
    public class MsixInstaller : IInstaller {
        /// <summary>
        /// Registers the restart for an app. The app will be restarted if the app exits because the system is updating.
        /// </summary>
        /// <param name="pwzCommandLine">
        /// A pointer to a null-terminated Unicode string that specifies the command-line parameters with which the
        /// app should be restarted. This parameter can be NULL if dwFlags is set to
        /// RESTART_NO_CRASH | RESTART_NO_HANG.
        /// </param>
        /// <param name="dwFlags">RestartFlags that specify the restart scenarios.</param>
        /// <returns>API HRESULT</returns>
        /// <remarks>https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-registerapplicationrestart</remarks>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, PreserveSig = true)]
        private static extern uint RegisterApplicationRestart(string pwzCommandLine, uint dwFlags);

        public async Task Install(string path) {
            // The path must be absolute. A relative path throws UriFormatException before anything
            // is registered.
            var uri = new Uri(path, UriKind.Absolute);
            var options = DeploymentOptions.ForceApplicationShutdown;
            var manager = new PackageManager();
            // Registration must happen before AddPackageAsync, because ForceApplicationShutdown
            // can end the process during the call. A null command line restarts the app with no
            // arguments.
            RegisterApplicationRestart(null, 0);
            await manager.AddPackageAsync(uri, null, options);
        }
    }
}
