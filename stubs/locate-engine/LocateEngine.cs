// Stand-in for the indoor-positioning engine that the app's Locate talks to, for tests and manual runs.
// On one loopback address it serves the REST routes Locate and GetAreasControl use (/areas, /areas/{id},
// /anchors, /anchors/{id}) on the given port, keeps in memory what it is sent, and runs an MQTT broker on
// port 1883 of the same address that publishes provision/area/* and provision/anchor/* notices when areas
// and anchors change through REST. Errors are {"msg": "..."} objects.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MQTTnet;
using MQTTnet.Server;

namespace LocateEngineStandIn
{
    public sealed class LocateEngine : IAsyncDisposable
    {
        public const int MqttPort = 1883;

        public class Area
        {
            public string area_id { get; set; }
            public string name { get; set; }
            public List<string> anchors { get; set; } = new();
        }

        public class Anchor
        {
            public string anchor_id { get; set; }
            public string area_id { get; set; }
            public double azimuth_norm { get; set; }
            public double elevation_norm { get; set; }
            public double x { get; set; }
            public double y { get; set; }
            public double z { get; set; }
        }

        public string Ip { get; }
        public int Port { get; private set; }
        // What the engine holds now, by id.
        readonly Dictionary<string, Area> Areas = new();
        readonly Dictionary<string, Anchor> Anchors = new();

        readonly List<string> log = new();
        /// <summary>What broker clients did, in order: "connect {clientId} {protocol}", "subscribe {topic}",
        /// "unsubscribe {topic}", "disconnect {type}".</summary>
        public List<string> Log { get { lock (log) return log.ToList(); } }
        void Add(string entry) { lock (log) log.Add(entry); }

        readonly object gate = new();
        int nextArea;
        WebApplication web;
        MqttServer broker;

        LocateEngine(string ip) { Ip = ip; }

        static int nextAddress = 1;

        /// <summary>
        /// Starts on a loopback address of its own (127.0.0.2, 127.0.0.3, ...: the first whose port 1883 is free)
        /// and a free REST port, so that tests can run side by side.
        /// </summary>
        public static async Task<LocateEngine> StartAsync()
        {
            for (int tries = 0; tries < 250; tries++)
            {
                var ip = $"127.0.0.{Interlocked.Increment(ref nextAddress) % 253 + 2}";
                try { return await StartAsync(ip, 0); }
                catch (SocketException) { }
            }
            throw new InvalidOperationException("no loopback address with a free port 1883");
        }

        /// <summary>Starts on ip (a loopback address) with the REST service on port (0: a free one).</summary>
        public static async Task<LocateEngine> StartAsync(string ip, int port)
        {
            var address = IPAddress.Parse(ip);
            if (!IPAddress.IsLoopback(address))
                throw new ArgumentException("loopback addresses only", nameof(ip));
            var engine = new LocateEngine(ip);
            var options = new MqttServerOptionsBuilder().WithDefaultEndpoint()
                                                        .WithDefaultEndpointBoundIPAddress(address)
                                                        .WithDefaultEndpointBoundIPV6Address(IPAddress.None)
                                                        .WithDefaultEndpointPort(MqttPort)
                                                        .Build();
            engine.broker = new MqttServerFactory().CreateMqttServer(options);
            engine.broker.ValidatingConnectionAsync += e => { engine.Add($"connect {e.ClientId} {e.ProtocolVersion}"); return Task.CompletedTask; };
            engine.broker.ClientSubscribedTopicAsync += e => { engine.Add($"subscribe {e.TopicFilter.Topic}"); return Task.CompletedTask; };
            engine.broker.ClientUnsubscribedTopicAsync += e => { engine.Add($"unsubscribe {e.TopicFilter}"); return Task.CompletedTask; };
            engine.broker.ClientDisconnectedAsync += e => { engine.Add($"disconnect {e.DisconnectType}"); return Task.CompletedTask; };
            try
            {
                await engine.broker.StartAsync();
            }
            catch
            {
                engine.broker.Dispose();
                throw;
            }

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            // Leaves the process's signals (Ctrl+C, SIGTERM) to the process that hosts the engine.
            builder.Services.AddSingleton<IHostLifetime, NoLifetime>();
            builder.WebHost.UseUrls($"http://{ip}:{port}");
            engine.web = builder.Build();
            engine.MapRoutes(engine.web);
            await engine.web.StartAsync();
            var url = engine.web.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            engine.Port = new Uri(url).Port;
            return engine;
        }

        public async ValueTask DisposeAsync()
        {
            if (web != null)
                await web.DisposeAsync();
            await broker.StopAsync();
            broker.Dispose();
        }

        sealed class NoLifetime : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken token) => Task.CompletedTask;
            public Task StopAsync(CancellationToken token) => Task.CompletedTask;
        }

        static IResult Msg(int status, string msg) => Results.Json(new { msg }, statusCode: status);

        async Task Notify(string topic, object value)
        {
            var message = new MqttApplicationMessageBuilder().WithTopic(topic)
                                                             .WithPayload(JsonSerializer.Serialize(value))
                                                             .Build();
            await broker.InjectApplicationMessage(new InjectedMqttApplicationMessage(message) { SenderClientId = "engine" });
        }

        static async Task<JsonObject> Body(HttpRequest request)
        {
            try { return JsonNode.Parse(await new StreamReader(request.Body, Encoding.UTF8).ReadToEndAsync()) as JsonObject; }
            catch (JsonException) { return null; }
        }

        Area WithAnchors(Area area)
        {
            area.anchors = Anchors.Values.Where(a => a.area_id == area.area_id).Select(a => a.anchor_id).ToList();
            return area;
        }

        void MapRoutes(WebApplication app)
        {
            app.MapGet("/areas", () => { lock (gate) return Results.Ok(Areas.Values.Select(WithAnchors).ToList()); });

            app.MapPost("/areas", async (HttpRequest request) =>
            {
                var body = await Body(request);
                var name = (string)body?["name"];
                if (string.IsNullOrEmpty(name))
                    return Msg(422, "Field required");
                Area area;
                lock (gate)
                {
                    if (Areas.Values.Any(a => a.name == name))
                        return Msg(409, "Area name already exists");
                    var id = (string)body["area_id"] ?? $"area{++nextArea}";
                    if (Areas.ContainsKey(id))
                        return Msg(409, "Area id already exists");
                    area = WithAnchors(new Area { area_id = id, name = name });
                    Areas[id] = area;
                }
                await Notify("provision/area/created", area);
                return Results.Json(area, statusCode: 201);
            });

            app.MapPut("/areas/{id}", async (string id, HttpRequest request) =>
            {
                var name = (string)(await Body(request))?["name"];
                if (name == null)
                    return Msg(422, "Field required");
                Area area;
                lock (gate)
                {
                    if (!Areas.TryGetValue(id, out area))
                        return Msg(404, "Area not found");
                    if (name == "" || Areas.Values.Any(a => a.name == name && a.area_id != id))
                        return Msg(400, "Invalid area name");
                    area.name = name;
                    WithAnchors(area);
                }
                await Notify("provision/area/updated", area);
                return Results.Ok(area);
            });

            app.MapDelete("/areas/{id}", async (string id) =>
            {
                lock (gate)
                {
                    if (!Areas.ContainsKey(id))
                        return Msg(404, "Area not found");
                    if (Anchors.Values.Any(a => a.area_id == id))
                        return Msg(409, "Area has anchors");
                    Areas.Remove(id);
                }
                await Notify("provision/area/deleted", id);
                return Results.Ok(new { msg = "deleted" });
            });

            app.MapGet("/anchors", () => { lock (gate) return Results.Ok(Anchors.Values.ToList()); });

            app.MapPost("/anchors", async (HttpRequest request) =>
            {
                var anchor = (await Body(request))?.Deserialize<Anchor>();
                if (string.IsNullOrEmpty(anchor?.anchor_id) || string.IsNullOrEmpty(anchor.area_id))
                    return Msg(422, "Field required");
                lock (gate)
                {
                    if (Anchors.ContainsKey(anchor.anchor_id))
                        return Msg(409, "Anchor already exists");
                    if (!Areas.ContainsKey(anchor.area_id))
                        return Msg(409, "Area not found");
                    Anchors[anchor.anchor_id] = anchor;
                }
                await Notify("provision/anchor/created", anchor);
                return Results.Json(anchor, statusCode: 201);
            });

            app.MapPut("/anchors/{id}", async (string id, HttpRequest request) =>
            {
                var anchor = (await Body(request))?.Deserialize<Anchor>();
                if (anchor == null || string.IsNullOrEmpty(anchor.area_id))
                    return Msg(422, "Field required");
                anchor.anchor_id = id;
                lock (gate)
                {
                    if (!Anchors.ContainsKey(id))
                        return Msg(404, "Anchor not found");
                    if (!Areas.ContainsKey(anchor.area_id))
                        return Msg(400, "Area not found");
                    Anchors[id] = anchor;
                }
                await Notify("provision/anchor/updated", anchor);
                return Results.Ok(anchor);
            });

            app.MapDelete("/anchors/{id}", async (string id) =>
            {
                lock (gate)
                {
                    if (!Anchors.Remove(id))
                        return Msg(404, "Anchor not found");
                }
                await Notify("provision/anchor/deleted", id);
                return Results.Ok(new { msg = "deleted" });
            });
        }
    }
}
