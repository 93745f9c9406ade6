/*
 * Exercises MqttManager over a SocketDevice opened on ModuleStandIn: connecting with TLS,
 * subscribing, publishing text and binary payloads and receiving them back, reading settings back,
 * and resetting state after refusals and a module greeting. Open<MqttManager> also hands out the
 * answers seen, and Answer picks the answer to a named command, so each step's AT status can be
 * checked. State set by the device's reading thread is awaited with Until.
 */
using s_center2;
using s_center2.u_connectXpress;
using Xunit;
using static CertificateManagerTests;
using static OnStandIn;

public class MqttManagerTests
{
    [Fact]
    public void TheModuleConnectsOverTlsSubscribesPublishesAndReceives()
    {
        using var module = ModuleStandIn.Start();
        var mqtt = Open<MqttManager>(module, out var answers);
        // The CA certificate is uploaded first, because the TLS setting below refers to it by
        // name.
        mqtt.Device.GetManager<CertificateManager>(null)
            .Upload("ca.pem", CertificateManager.CertificateType.Root, null, new byte[] { 0x30 });
        // As MqttConnectControl's connect button does with a CA chosen.
        mqtt.Disconnect();
        mqtt.SetParameters("127.0.0.1", 1883, "client-1", "user", "secret");
        mqtt.SetTls(true, "ca.pem", "", "");
        mqtt.Connect();
        // Connected turns true only after the module's connect event has been handled.
        Until(() => mqtt.Connected, "+UEMQC");
        Assert.Equal(("127.0.0.1:1883", "client-1", "user", true, "ca.pem"),
            (mqtt.HostPort, mqtt.ClientId, mqtt.Username, mqtt.IsTls, mqtt.CaCertificateName));

        // The topic name contains a space, which checks that names are passed through whole.
        var topic = mqtt.GetTopic("sensors/room 1");
        topic.IsSubscribed = true;
        Until(() => topic.IsSubscribed, "the subscription");
        // As MqttTopicControl's publish button does.
        topic.Publish(Utf8.GetBytes("21,5 °C"), topic.QualityOfService);
        // The payload holds NUL, CR, LF, a quote, a comma and 0xFF. Getting it back unchanged
        // shows that binary data is not cut or split at these bytes.
        var binary = new byte[] { 0, 1, 2, 0x0D, 0x0A, 0x22, 0x2C, 0xFF };
        mqtt.Publish(topic.Topic, binary, QualityOfService.ExactlyOnce, false);
        // Both lists put the newest message first. The binary payload, published second, is at
        // index 0 in each, and LastReceived is its time stamp.
        Until(() => topic.ReceivedMessages.Count == 2, "both messages back");
        Assert.Equal(binary, topic.ReceivedMessages[0].Data);
        Assert.Equal("21,5 °C", Utf8.GetString(topic.ReceivedMessages[1].Data));
        Assert.Equal(binary, topic.PublishedMessages[0].Data);
        Assert.Equal("21,5 °C", topic.PublishedMessages[1].Summary);
        Assert.Equal(topic.ReceivedMessages[0].Timestamp, topic.LastReceived);

        mqtt.Disconnect();
        Until(() => !mqtt.Connected, "+UEMQDC");
        // Disconnecting clears the subscription flag but keeps the topic in Topics.
        Assert.False(topic.IsSubscribed);
        Assert.Equal(new[] { topic }, mqtt.Topics);
    }

    [Fact]
    public void SettingsReadBackAsTheyWereSet()
    {
        using var module = ModuleStandIn.Start();
        var mqtt = Open<MqttManager>(module, out var answers);
        (string, string, string, int, string, string, QualityOfService, bool, bool, string, string, string) Settings() =>
            (mqtt.HostPort, mqtt.ClientId, mqtt.Username, mqtt.KeepAlive, mqtt.LastWillTopic, mqtt.LastWillMessage,
             mqtt.LastWillQualityOfService, mqtt.LastWillRetain, mqtt.IsTls, mqtt.CaCertificateName,
             mqtt.ClientCertificateName, mqtt.ClientPrivateKeyName);
        // The expected values differ from those set: the client id " " reads back empty, a
        // keep-alive of 70000 reads back as 65535, and a client certificate set with no CA leaves
        // the CA name empty.
        var expected = ("broker.local:8883", "", "", 65535, "will/topic", "gone", QualityOfService.ExactlyOnce, true,
            true, "", "client.pem", "client.key");

        mqtt.SetParameters("broker.local", 8883, " ", "", "");
        mqtt.SetKeepAlive(70000);
        mqtt.SetLastWillAndTestament("will/topic", "gone", QualityOfService.ExactlyOnce, true);
        mqtt.SetTls(true, "", "client.pem", "client.key");
        // Each setter sends one command, and its answer must be OK before the properties are
        // compared.
        foreach (var name in new[] { "AT+UMQCP", "AT+UMQKA", "AT+UMQLWT", "AT+UMQTLS" })
            Assert.Equal(AtStatus.Ok, Answer(answers, name).Status);
        Assert.Equal(expected, Settings());

        // The getters read the same settings back from the module, and the properties must come
        // out identical to those after setting.
        mqtt.GetParameters();
        mqtt.GetKeepAlive();
        mqtt.GetLastWillAndTestament();
        mqtt.GetTls();
        foreach (var name in new[] { "AT+UMQCP", "AT+UMQKA", "AT+UMQLWT", "AT+UMQTLS" })
            Assert.Equal(AtStatus.Ok, Answer(answers, name).Status);
        Assert.Equal(expected, Settings());
    }

    [Fact]
    public void FailuresSnapBackAndTheGreetingEndsTheConnection()
    {
        using var module = ModuleStandIn.Start();
        var mqtt = Open<MqttManager>(module, out var answers);
        var topic = mqtt.GetTopic("t");
        var changes = 0;
        topic.PropertyChanged += (t, e) => changes++;

        // Not connected: the module refuses, and the topic tells its binding it stays unsubscribed.
        topic.IsSubscribed = true;
        Assert.Equal(AtStatus.Error, Answer(answers, "AT+UMQS").Status);
        Assert.False(topic.IsSubscribed);
        // One notification covers both the request and its refusal.
        Assert.Equal(1, changes);

        // Connected without a client id: the connect event fetches the parameters.
        mqtt.SetParameters("127.0.0.1", 1883, "", "", "");
        mqtt.Connect();
        // Answers are taken in order: the parameter set, the connect, then a second AT+UMQCP,
        // which is the parameter read triggered by the connect event and whose first line is the
        // +UMQCP reply.
        Answer(answers, "AT+UMQCP");
        Answer(answers, "AT+UMQC");
        Assert.Equal("+UMQCP", Answer(answers, "AT+UMQCP")[0].Name);
        Assert.True(mqtt.Connected);

        // A subscription and a text message typed in the terminal are taken in as well.
        mqtt.Device.Command(AtCommand.From("AT+UMQS=0,0,\"t\",1"));
        // The manager also reads commands typed in the terminal, so this message is listed as
        // published and, through the subscription just made, as received.
        mqtt.Device.Command(AtCommand.From("AT+UMQPS=0,1,0,\"t\",\"hello, you\""));
        Until(() => topic.ReceivedMessages.Count == 1, "the message back");
        Assert.True(topic.IsSubscribed);
        Assert.Equal("hello, you", Assert.Single(topic.PublishedMessages).Summary);
        Assert.Equal("hello, you", topic.ReceivedMessages[0].Summary);
        topic.IsSubscribed = false;
        Until(() => !topic.IsSubscribed, "the unsubscription");
        topic.IsSubscribed = true;
        Until(() => topic.IsSubscribed, "the subscription");

        // After AT+CPWROFF the module sends its greeting, and the manager must take that as the
        // end of the MQTT connection and of every subscription.
        mqtt.Device.Command(AtCommand.From("AT+CPWROFF"));
        Until(() => !mqtt.Connected, "the greeting");
        Assert.False(topic.IsSubscribed);
    }
}
