/*
 * Checks InstallationManager's update scan against an OverrideWebService that answers the release
 * listing and the 1.2.0 build listing, and in one test the package itself, while Offline answers
 * every other address as missing or empty. Serve seeds both listings and picks a fresh temporary
 * folder. ScanForUpdate must pick the newest version and build from the anchor-tag listings and
 * turn them into a download address, and DownloadUpdate must return a file path that holds the
 * served bytes.
 */
using s_center2;
using s_center2.ui;
using Windows.ApplicationModel;
using Xunit;

public class InstallationManagerTests
{
    const string Listing = "https://nexus.example/service/rest/repository/browse/releases-sw-emb/tools/s-center2/";
    const string Update = "https://nexus.example/repository/releases-sw-emb/tools/s-center2/1.2.0/1.2.0-012/s-center2-1.2.0-012.zip";

    /// <summary>
    /// Answers every address not overridden with nothing, as WebService does on an error.
    /// </summary>
    sealed class Offline : IWebService
    {
        public Task<bool> Exists(string url) => Task.FromResult(false);
        public Task<IList<byte>> Get(string url) => Task.FromResult<IList<byte>>(Array.Empty<byte>());
    }

    static (InstallationManager manager, string temp) Serve(OverrideWebService web)
    {
        web.SetOverride(Listing, Utf8.GetBytes("<a>1.0.0</a><a>1.2.0</a><a>1.1.3</a>"));
        // The expected update address names build 012, so the scan must rank 12 above 3 as
        // numbers, not as text, and write the build with three digits.
        web.SetOverride(Listing + "1.2.0/", Utf8.GetBytes("<a>1.2.0-3</a><a>1.2.0-12</a>"));
        var temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        return (new InstallationManager(temp, new FileService(), web, null), temp);
    }

    [Fact]
    public async Task ScanFindsNewerVersionAndDownloadsIt()
    {
        var web = new OverrideWebService(new Offline());
        var (manager, temp) = Serve(web);
        web.SetOverride(Update, new byte[] { 1, 2, 3 });
        var preferences = new Preferences { DeveloperMode = true };

        var location = await manager.ScanForUpdate(preferences, 5000, new PackageVersion(1, 0, 0, 0), false);

        Assert.Equal(Update, location);
        Assert.Equal(5000, preferences.LastUpdate);
        var file = await manager.DownloadUpdate(location);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
        Directory.Delete(temp, true);
    }

    [Fact]
    public async Task ScanFindsNothingWhenCurrent()
    {
        var (manager, _) = Serve(new OverrideWebService(new Offline()));
        var preferences = new Preferences { DeveloperMode = true };

        Assert.Null(await manager.ScanForUpdate(preferences, 5000, new PackageVersion(1, 2, 0, 12), false));
    }
}
