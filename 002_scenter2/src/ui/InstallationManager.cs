/*
 * Checks for, downloads and installs application updates through injected file, web and installer
 * services. ScanForUpdate is throttled by the preferences interval and searches a repository
 * listing only in developer mode. It finds a release folder first, then a numbered build inside
 * that folder, and builds the archive URL from the result. DownloadUpdate stores the bytes as
 * latest.zip in the temp folder, and InstallUpdate unpacks that archive next to itself and hands
 * the first listed entry to the installer.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Version = s_center2.Version;

namespace s_center2.ui;

public class InstallationManager
{
    private readonly string temp;

    private readonly IFileService fileService;
    private readonly IWebService webService;
    private readonly IInstaller installer;

    private const string NexusPartialCheckUrl = "https://nexus.example/service/rest/repository/browse/releases-sw-emb/tools/s-center2/";
    private const string NexusCheckUrl = "https://nexus.example/service/rest/repository/browse/releases-sw-emb/tools/s-center2/{0}/";
    private const string NexusPattern = "https://nexus.example/repository/releases-sw-emb/tools/s-center2/{0}.{1}.{2}/{0}.{1}.{2}-{3}/s-center2-{0}.{1}.{2}-{3}.zip";

    public InstallationManager(string tempPath, IFileService fileService, IWebService webService, IInstaller installer)
    {
        temp = tempPath;
        this.fileService = fileService;
        this.webService = webService;
        this.installer = installer;
    }

    public async Task<string?> ScanForUpdate(Preferences preferences, long currentTime, Windows.ApplicationModel.PackageVersion currentVersion, bool force)
    {
        // Without force, the check is skipped until the interval has passed. For example, with
        // LastUpdate 1000, an interval of 3600 and current time 2000, 1000 < 3600 gives null.
        if (!force && currentTime - preferences.LastUpdate < preferences.UpdateInterval)
        {
            return null;
        }

        // The time is recorded before any request, so a failed check or a non-developer run still
        // uses up the interval.
        preferences.LastUpdate = currentTime;

        if (preferences.DeveloperMode)
        {
            var current = Version.From(currentVersion);
            var contents = Utf8.GetString(await webService.Get(NexusPartialCheckUrl), false);
            var version = GetHighestVersion(contents, @">(\d+\.\d+\.\d+)<");

            if (version == null || current.CompareTo(version) < 0)
            {
                return null;
            }

            contents = Utf8.GetString(await webService.Get(string.Format(NexusCheckUrl, version)), false);
            // The second listing is that release's folder, and its entries carry a build number as
            // "x.y.z-n".
            version = GetHighestVersion(contents, @">(\d+\.\d+\.\d+-\d+)<");

            if (version == null || current.CompareTo(version) <= 0)
            {
                return null;
            }

            // Preview is padded to three digits. For example, 1.2.3 with build 7 gives
            // ".../1.2.3/1.2.3-007/s-center2-1.2.3-007.zip".
            return string.Format(NexusPattern, version.Major, version.Minor, version.Patch, version.Preview.ToString("D3"));
        }

        // Outside developer mode no source is queried.
        return null;
    }

    public async Task<string?> DownloadUpdate(string url)
    {
        var bytes = await webService.Get(url);
        // A missing or empty response writes nothing and reports no download.
        if (bytes == null || bytes.Count == 0)
        {
            return null;
        }

        var latest = System.IO.Path.Join(temp, "latest.zip");
        fileService.Write(latest, bytes, false);

        return latest;
    }

    public async Task InstallUpdate(string path)
    {
        // Removing the extension names the target folder, so ".../latest.zip" unpacks into
        // ".../latest".
        var directory = System.IO.Path.ChangeExtension(path, null);
        fileService.Extract(path, directory);

        await installer.Install(fileService.List(directory)[0]);
    }

    /// <summary>
    /// The pattern's first capture group must hold the version text. Matches that Version.From
    /// cannot parse are skipped. With no usable match the result is null; otherwise it is the first
    /// entry after sorting by Version's own ordering.
    /// </summary>
    public Version? GetHighestVersion(string nexusContent, string pattern)
    {
        var matches = Regex.Matches(nexusContent, pattern);
        var versions = new List<Version>();
        for (var i = 0; i < matches.Count; i++)
        {
            var version = Version.From(matches[i].Groups[1].Value);
            if (version != null)
            {
                versions.Add(version);
            }
        }

        if (versions.Count == 0)
        {
            return null;
        }
                
        versions.Sort();
        return versions[0];
    }
}
