// Starts the positioning-engine stand-in by hand: dotnet run --project stubs/locate-engine -- [ip] [port]
// (defaults 127.0.0.2 and 8000; loopback addresses only). Point the app's Locate (Ip, Port) at the same values.
using LocateEngineStandIn;

var ip = args.Length > 0 ? args[0] : "127.0.0.2";
var port = args.Length > 1 ? int.Parse(args[1]) : 8000;
await using var engine = await LocateEngine.StartAsync(ip, port);
Console.WriteLine($"listening on http://{engine.Ip}:{engine.Port}, broker {engine.Ip}:{LocateEngine.MqttPort}");
var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await stop.Task;
