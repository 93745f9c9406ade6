/*
 * Tests the AT command manual model. The bundled YAML manual is served through an
 * OverrideWebService in the same way the app registers it, then parsed by AtManual.From and
 * queried by group and command name. A user manual starts from an empty merge and gets groups and
 * entries. It copies a definition from the read-only built-in manual, is edited and pruned, and
 * goes through ToBytes and From after each step to check that what is saved reads back the same.
 * MergeWith is checked to keep duplicate entries. From is checked to give an empty manual for YAML
 * that is a list.
 */
using s_center2;
using s_center2.u_connectXpress;
using Xunit;

namespace Core.Tests;

public class AtManualTests
{
    /// <summary>
    /// The bundled bytes are registered under this URL and fetched by it, so the test reads the
    /// manual along the same path as the app.
    /// </summary>
    private const string ManualUrl = "https://welranix.com/api/s-center2/at-manual.yaml";

    // The bundled manual served as App.OnLaunched registers it and read as MainWindow.GetManualFor does.
    private static async Task<AtManual> BundledManual()
    {
        var fileService = new FileService();
        var webService = new OverrideWebService(new WebService());
        // The file is read from the test output's Assets folder, so the build must copy it there.
        webService.SetOverride(ManualUrl,
            fileService.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "compiled_product.yaml")));
        return AtManual.From(await webService.Get(ManualUrl));
    }

    [Fact]
    public async Task BundledManual_HasTheFamiliesAndFindsDefinitionAndSyntax()
    {
        var manual = await BundledManual();

        // Assert.Equal on sequences compares in order, so this pins the group order as well as the
        // group names.
        Assert.Equal(new[] { "General", "System", "Bluetooth", "GATT", "Sockets", "MQTT", "Security", "Wi-Fi" },
            manual.CommandGroupNames);
        // The Wi-Fi keys come back in manual order, and query forms ending in "?" count as
        // separate commands.
        Assert.Equal(new[] { "AT+UWSSC", "AT+UWSCP", "AT+UWSCP?", "AT+UWSSO", "AT+UWSSW", "AT+UWSSE", "AT+UWSSP",
                "AT+UWSS?", "AT+UWSIPD", "AT+UWSIP?", "AT+UWSC", "AT+UWSDC", "AT+UWSNST?", "AT+UWSST" },
            manual.CommandGroups["Wi-Fi"].Commands.Keys);
        var definition = manual.FindCommand("AT+UWSSW");
        Assert.Equal("Security WPA", definition.Brief);
        // Assert.Single also fails if the definition holds more than one syntax form.
        Assert.Equal("AT+UWSSW=wlan_handle,\"passphrase\",wpa_threshold", Assert.Single(definition.Commands).Command);
        Assert.Equal("+UWSS", manual.FindCommand("AT+UWSS?").Commands[0].ResponseList[0].Name);
        // An unknown command gives null rather than throwing.
        Assert.Null(manual.FindCommand("AT+NONE"));
    }

    [Fact]
    public async Task UserGroup_CopyEditRemove_SurvivesToBytesAndFrom()
    {
        var builtIn = await BundledManual();
        // The built-in manual is made read-only here, but CopyDefinition below must still be able
        // to read from it.
        builtIn.SetReadonly();
        var user = new AtManual();
        // From of zero bytes has to give an empty manual rather than throw, so the merge leaves
        // the user manual unchanged.
        user.MergeWith(AtManual.From(Array.Empty<byte>())); // no wip.yaml yet

        user.AddCommandGroup("Mine");
        user.AddCommandEntry("Mine", new AtManualCommand { Syntax = "AT", IsEditable = true }, null);
        user.AddCommandEntry("Mine", new AtManualCommand { Syntax = "AT", IsEditable = true }, null);

        // As UserCommandsControl.CopyCommand does.
        var source = builtIn.CommandEntries("Wi-Fi").First(c => c.Name == "AT+UWSCP");
        var copy = new AtManualCommand { Desc = source.Desc, Name = source.Name };
        copy.Parameters.AddRange(source.Parameters);
        // CopyDefinition carries the built-in definition along, so the user manual finds "Station
        // SSID" in a group that this call creates.
        user.AddCommandEntry("User Wi-Fi", copy, builtIn.CopyDefinition("Wi-Fi", source));
        Assert.Equal("Station SSID", user.FindCommand("AT+UWSCP").Brief);

        copy.Syntax = "AT+UWSSO=0";
        copy.Desc = "open";
        user.ChangeCommandEntry(copy);
        Assert.Null(user.FindCommand("AT+UWSCP"));

        var read = AtManual.From(user.ToBytes());
        Assert.Equal(new[] { "Mine", "User Wi-Fi" }, read.CommandGroupNames);
        Assert.Equal(new[] { "AT", "AT" }, read.CommandEntries("Mine").Select(c => c.Command));
        var edited = Assert.Single(read.CommandEntries("User Wi-Fi"));
        Assert.Equal(("AT+UWSSO=0", "open"), (edited.Command, edited.Desc));

        read.RemoveCommandEntry(edited);
        read.RemoveCommandGroup("Mine");
        // Removing the group's last entry keeps the group; only RemoveCommandGroup drops one, as
        // the empty "User Wi-Fi" shows.
        read = AtManual.From(read.ToBytes());
        Assert.Equal(new[] { "User Wi-Fi" }, read.CommandGroupNames);
        Assert.Empty(read.CommandEntries("User Wi-Fi"));
    }

    [Fact]
    public void MergeWith_KeepsTheCommandsOfBoth()
    {
        var manual = new AtManual();
        manual.AddCommandEntry("User", new AtManualCommand { Syntax = "AT+GMM" }, null);
        var other = new AtManual();
        other.AddCommandEntry("User", new AtManualCommand { Syntax = "AT+GMM" }, null);
        other.AddCommandEntry("User", new AtManualCommand { Syntax = "AT+GMR" }, null);
        other.AddCommandEntry("Other", new AtManualCommand { Syntax = "AT" }, null);

        // other passes through ToBytes and From first, so the merge only sees what survives
        // serialization.
        manual.MergeWith(AtManual.From(other.ToBytes()));

        Assert.Equal(new[] { "User", "Other" }, manual.CommandGroupNames);
        // AT+GMM is not deduplicated: one copy comes from each manual, followed by AT+GMR.
        Assert.Equal(new[] { "AT+GMM", "AT+GMM", "AT+GMR" }, manual.CommandEntries("User").Select(c => c.Command));
        // The merged manual still holds three entries after its own round trip.
        Assert.Equal(3, AtManual.From(manual.ToBytes()).CommandEntries("User").Count());
    }

    [Fact]
    public void From_YamlThatIsNotAManual_GivesAnEmptyManual()
    {
        var manual = new AtManual();
        manual.AddCommandGroup("User");

        // A YAML sequence parses without error but adds nothing, so the existing group stays
        // alone.
        manual.MergeWith(AtManual.From(Utf8.GetBytes("- a\n- list\n")));

        Assert.Equal(new[] { "User" }, manual.CommandGroupNames);
    }
}
