/*
 * Opens a URL with the system's default handler without awaiting the launch.
 */
using System;

namespace s_center2 {
    public class StandardBrowser : IBrowser {
        public void Visit(string url) {
            _ = Windows.System.Launcher.LaunchUriAsync(new Uri(url));
        }
    }
}
