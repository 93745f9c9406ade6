/*
 * Drives CertificateManager against ModuleStandIn and checks its certificate list after each
 * answer. Open subscribes to CommandResponse only after GetManager has created the manager, which
 * is why the answers arrive already handled. Answer takes the next answer and fails on timeout or
 * on an answer to a different command. The tests cover uploads, list refreshes and removals,
 * including a removal the device rejects and a refresh of an empty store.
 */
using System.Collections.Concurrent;
using s_center2;
using s_center2.u_connectXpress;
using Xunit;
using static s_center2.u_connectXpress.CertificateManager;

public class CertificateManagerTests
{
    /// <summary>
    /// The manager of a device opened on the stand-in as the app's connect button does, and the
    /// device's answers, collected after the manager has handled them.
    /// </summary>
    internal static T Open<T>(ModuleStandIn module, out BlockingCollection<(AtCommand command, AtResponse response)> answers)
        where T : DeviceManager, new()
    {
        var device = OnStandIn.Open(module);
        var manager = device.GetManager<T>(null);
        // An out parameter cannot be captured by a lambda, so the handler captures the local copy
        // instead.
        var collected = answers = new();
        device.CommandResponse += (d, c, r) => collected.Add((c, r));
        return manager;
    }

    internal static AtResponse Answer(BlockingCollection<(AtCommand command, AtResponse response)> answers, string name)
    {
        Assert.True(answers.TryTake(out var answer, OnStandIn.Wait), "no answer to " + name);
        // Matches compares by command name, so an answer to some other command fails here and is
        // not mistaken for the expected one.
        Assert.True(answer.command.Matches(name), answer.command + " answered instead of " + name);
        return answer.response;
    }

    /// <summary>
    /// The list is compared through ToString, which gives a type prefix before the name, as in "CA:
    /// ca.pem" for a Root certificate.
    /// </summary>
    static string[] Names(CertificateManager manager) => manager.Certificates.Select(c => c.ToString()).ToArray();

    [Fact]
    public void CertificatesAreUploadedListedAndRemoved()
    {
        using var module = ModuleStandIn.Start();
        var manager = Open<CertificateManager>(module, out var answers);
        // Bytes that would end or split a command line if they were not framed.
        var certificate = Utf8.GetBytes("-----BEGIN CERTIFICATE-----\r\nMII\"A,B\r\n").Concat(new byte[] { 0, 1, 0x0D }).ToArray();

        // Both uploads are queued before either answer is taken, so their answers must come back
        // in command order.
        manager.Upload("ca.pem", CertificateType.Root, null, certificate);
        manager.Upload("client.key", CertificateType.PrivateKey, "secret", certificate);
        Assert.Equal(AtStatus.Ok, Answer(answers, "AT+USECUB").Status);
        Assert.Equal(AtStatus.Ok, Answer(answers, "AT+USECUB").Status);
        // The list already holds both certificates from the upload answers alone, without a
        // refresh.
        Assert.Equal(new[] { "CA: ca.pem", "PK: client.key" }, Names(manager));

        manager.RefreshList();
        // The list answer has one line per certificate.
        Assert.Equal(2, Answer(answers, "AT+USECL?").Lines.Count);
        Assert.Equal(new[] { "CA: ca.pem", "PK: client.key" }, Names(manager));
        // The type is parsed back from the list answer, so a refresh keeps PrivateKey rather than
        // reverting to a default.
        Assert.Equal(CertificateType.PrivateKey, manager.Certificates[1].Type);

        manager.Remove(manager.Certificates[0]);
        Assert.Equal(AtStatus.Ok, Answer(answers, "AT+USECR").Status);
        Assert.Equal(new[] { "PK: client.key" }, Names(manager));
        manager.RefreshList();
        Answer(answers, "AT+USECL?");
        Assert.Equal(new[] { "PK: client.key" }, Names(manager));
    }

    [Fact]
    public void AFailedCommandKeepsTheListAndAnEmptyStoreListsNothing()
    {
        using var module = ModuleStandIn.Start();
        var manager = Open<CertificateManager>(module, out var answers);
        manager.Upload("client.pem", CertificateType.Client, null, new byte[] { 0x30 });
        Answer(answers, "AT+USECUB");
        var client = manager.Certificates.Single();

        // This Certificate has the right name but the wrong type, so the device answers Error and
        // the list stays as it was.
        manager.Remove(new Certificate("client.pem", CertificateType.Root));
        Assert.Equal(AtStatus.Error, Answer(answers, "AT+USECR").Status);
        Assert.Equal(new[] { "CC: client.pem" }, Names(manager));

        manager.Remove(client);
        Answer(answers, "AT+USECR");
        Assert.Empty(manager.Certificates);
        // The answer to an empty list is an OK without lines.
        manager.RefreshList();
        Assert.Equal(AtStatus.Ok, Answer(answers, "AT+USECL?").Status);
        Assert.Empty(manager.Certificates);
    }
}
