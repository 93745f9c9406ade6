// Tests of the positioning-engine client (u_Locate.Locate) against the engine stand-in
// (stubs/locate-engine), each test on a loopback address of its own.
using System.Collections.Concurrent;
using LocateEngineStandIn;
using MQTTnet;
using Newtonsoft.Json;
using s_center2.u_Locate;
using Xunit;
using static OnStandIn;

namespace Core.Tests
{
    /// <summary>
    /// Through IAsyncLifetime, xUnit runs InitializeAsync before each test and DisposeAsync after
    /// it. Each test therefore starts its own LocateEngine and builds a Locate on that engine's
    /// address.
    /// </summary>
    public class LocateTests : IAsyncLifetime
    {
        LocateEngine engine;
        Locate locate;
        /// <summary>
        /// Every event from a watched Locate lands here as its name and argument, in the order
        /// raised. BlockingCollection lets Next wait, up to its timeout, for an event raised while
        /// the test is blocked.
        /// </summary>
        readonly BlockingCollection<(string, object)> events = new();

        public async Task InitializeAsync()
        {
            engine = await LocateEngine.StartAsync();
            // As AddProductPage makes it from the host and port typed in.
            locate = new Locate(engine.Ip, engine.Port, "", true);
        }

        public async Task DisposeAsync()
        {
            // Close runs before the engine stops. EngineNotRunningLeavesOpeningThenClosed disposes
            // the engine itself and sets the field to null, which is why there is a null check.
            locate.Close();
            if (engine != null)
                await engine.DisposeAsync();
        }

        /// <summary>
        /// All seven events are hooked. Watching the same Locate twice would add each event twice,
        /// so each test watches one instance once; Open calls Watch for the tests that use it.
        /// </summary>
        void Watch(Locate l)
        {
            l.StateChange += (_, s) => events.Add(("State", s));
            l.AreasCreate += (_, a) => events.Add(("AreasCreate", a));
            l.AreasUpdate += (_, a) => events.Add(("AreasUpdate", a));
            l.AreaDelete += (_, id) => events.Add(("AreaDelete", id));
            l.AnchorsCreate += (_, a) => events.Add(("AnchorsCreate", a));
            l.AnchorsUpdate += (_, a) => events.Add(("AnchorsUpdate", a));
            l.AnchorDelete += (_, id) => events.Add(("AnchorDelete", id));
        }

        /// <summary>The next event raised, within 10 s; it must be the one named.</summary>
        T Next<T>(string name)
        {
            // On a timeout, the message lists the engine's log to show what the broker received.
            // After the engine-down test, engine is null, so an empty list is joined instead.
            Assert.True(events.TryTake(out var e, 10000), $"no {name} within 10 s; broker: {string.Join(", ", engine?.Log ?? new())}");
            Assert.Equal(name, e.Item1);
            // If the event argument has another type, the cast throws and fails the test.
            return (T)e.Item2;
        }

        async Task Open()
        {
            Watch(locate);
            Assert.True(await locate.Open());
            // A successful Open raises two state changes, Opening then Open. Both are taken here,
            // so later Next calls see only the notices that follow.
            Next<Locate.States>("State");
            Next<Locate.States>("State");
        }

        async Task<string> NewArea(string name)
        {
            // As GetAreasControl posts a draft.
            Assert.Equal((true, "Created", "success"), await locate.PostArea(new Area { name = name, anchors = new(), IsNew = true, IsEdit = true }, "/areas"));
            // The new area's id is read from the engine's area/created notice, because PostArea
            // returns only a success flag, a title and a detail.
            return Next<Area>("AreasCreate").area_id;
        }

        [Fact]
        public async Task OpenFromWorkspaceSubscribesSixTopicsAndCloseUndoesThem()
        {
            // The workspace file keeps Locates as Newtonsoft JSON (WorkSpaceStore.ToBytes/FromBytes).
            var json = JsonConvert.SerializeObject(new List<Locate> { locate });
            // The round trip checks that a Locate rebuilt from its JSON can still open, subscribe
            // and close against the same engine.
            var loaded = JsonConvert.DeserializeObject<List<Locate>>(json).Single();
            Watch(loaded);

            Assert.True(await loaded.Open());
            Assert.Equal(Locate.States.Opening, Next<Locate.States>("State"));
            Assert.Equal(Locate.States.Open, Next<Locate.States>("State"));
            Assert.Equal(Locate.States.Open, loaded.State());
            // engine.Log grows as the broker handles requests, so Until polls for seven entries:
            // the connect with the client id and protocol version at index 0, then one subscribe
            // per topic.
            Until(() => engine.Log.Count >= 7, "the connect and six subscriptions");
            Assert.Equal($"connect {loaded.Id} V311", engine.Log[0]);
            Assert.Equal(new[] { "anchor/created", "anchor/updated", "anchor/deleted", "area/created", "area/updated", "area/deleted" }
                .Select(t => "subscribe provision/" + t), engine.Log.Skip(1));

            loaded.Close();
            Assert.Equal(Locate.States.Closed, Next<Locate.States>("State"));
            Assert.Equal(Locate.States.Closed, loaded.State());
            // 14 = the 7 opening entries + 6 unsubscriptions + the disconnect, which must be last,
            // at index 13.
            Until(() => engine.Log.Count >= 14, "six unsubscriptions and the disconnect");
            Assert.Equal(6, engine.Log.Count(l => l.StartsWith("unsubscribe provision/")));
            Assert.Equal("disconnect Clean", engine.Log[13]);
        }

        [Fact]
        public async Task EachNoticeRaisesOneEventAfterConcurrentOpensAndReopen()
        {
            Watch(locate);
            // Both Opens start before either completes, and both must report true. The single
            // AreaDelete awaited below then checks the notices after these opens and the reopen.
            var first = locate.Open();
            var second = locate.Open();
            Assert.True(await first);
            Assert.True(await second);
            locate.Close();
            // The stand-in broker has let go of the client id before it comes back.
            Until(() => engine.Log.Contains("disconnect Clean"), "the broker's disconnect");
            Assert.True(await locate.Open());
            Assert.Equal(Locate.States.Open, locate.State());
            // Drains the state events from the three opens and the close, so Next below sees only
            // area notices.
            while (events.TryTake(out _)) { }

            var id = await NewArea("Hall");
            Assert.Equal((true, "OK", "success"), await locate.DeleteArea("/areas/", id));
            Assert.Equal(id, Next<string>("AreaDelete"));
        }

        [Fact]
        public async Task AreasListedCreatedRenamedAndDeletedWithTheirNotices()
        {
            await Open();
            var id = await NewArea("Hall");
            Assert.NotNull(id);

            var (areas, ok, _, _) = await locate.GetAreasToList("/areas");
            Assert.True(ok);
            Assert.Equal("Hall", areas.Single(a => a.area_id == id).name);

            // An update answers OK rather than Created. The renamed area comes back in an
            // AreasUpdate notice that carries both the id and the new name.
            Assert.Equal((true, "OK", "success"), await locate.UpdateArea(new Area { area_id = id, name = "Lobby" }, "/areas/"));
            var updated = Next<Area>("AreasUpdate");
            Assert.Equal((id, "Lobby"), (updated.area_id, updated.name));

            Assert.Equal((true, "OK", "success"), await locate.DeleteArea("/areas/", id));
            Assert.Equal(id, Next<string>("AreaDelete"));
            // Item1 is the area list. It is empty because this test's engine started with no areas
            // and the only one was just deleted.
            Assert.Empty((await locate.GetAreasToList("/areas")).Item1);
        }

        [Fact]
        public async Task AnchorsListedCreatedUpdatedAndDeletedWithTheirNotices()
        {
            await Open();
            var area = await NewArea("Hall");
            // A second area lets the update below move A1 from one area to the other.
            var other = await NewArea("Lobby");

            var anchor = new Anchor { anchor_id = "A1", area_id = area, azimuth_norm = 0.25, x = 1.5, y = 2, z = 3, IsNew = true };
            Assert.Equal((true, "Created", "success"), await locate.PostAnchor(anchor, "/anchors"));
            var created = Next<Anchor>("AnchorsCreate");
            Assert.Equal(("A1", area, 0.25, 1.5), (created.anchor_id, created.area_id, created.azimuth_norm, created.x));

            var (anchors, ok, _, _) = await locate.GetAnchorsToList("/anchors");
            Assert.True(ok);
            Assert.Equal(area, anchors.Single(a => a.anchor_id == "A1").area_id);

            // The same Anchor object is changed and sent again. Moving it must also put A1 in the
            // target area's anchor list, as the listing below checks.
            anchor.area_id = other;
            anchor.z = 4;
            Assert.Equal((true, "OK", "success"), await locate.UpdateAnchor(anchor, "/anchors/"));
            var updated = Next<Anchor>("AnchorsUpdate");
            Assert.Equal(("A1", other, 4.0), (updated.anchor_id, updated.area_id, updated.z));
            Assert.Equal(new[] { "A1" }, (await locate.GetAreasToList("/areas")).Item1.Single(a => a.area_id == other).anchors);

            Assert.Equal((true, "OK", "success"), await locate.DeleteAnchor("/anchors/", "A1"));
            Assert.Equal("A1", Next<string>("AnchorDelete"));
            Assert.Empty((await locate.GetAnchorsToList("/anchors")).Item1);
        }

        [Fact]
        public async Task RefusalsReturnTheMessagesTheCodeMapsThemTo()
        {
            await Open();
            var area = await NewArea("Hall");
            // The anchor keeps the area in use, so the delete below is refused; the result of this
            // post is not checked.
            await locate.PostAnchor(new Anchor { anchor_id = "A1", area_id = area }, "/anchors");

            // A 409 on deleting an area that still has anchors always maps to this pair.
            Assert.Equal((false, "Operation denied", "Installed anchors found"), await locate.DeleteArea("/areas/", area));
            // Each call meets a different refusal: a name already used by the area created above,
            // an anchor id never created, and an area with no name.
            Assert.Equal((false, "Conflict", "Area name already exists"), await locate.PostArea(new Area { name = "Hall" }, "/areas"));
            Assert.Equal((false, "NotFound", "Anchor not found"), await locate.DeleteAnchor("/anchors/", "A9"));
            Assert.Equal((false, "Validation Error", "Field required"), await locate.PostArea(new Area(), "/areas"));
        }

        [Fact]
        public async Task AnchorQueryTakesTheReplyAndGivesNullWithoutOne()
        {
            // A second MQTT client, connected to the broker port the Locate reports, lets the test
            // choose what the anchor query receives.
            using var client = new MqttClientFactory().CreateMqttClient();
            await client.ConnectAsync(new MqttClientOptionsBuilder().WithTcpServer(engine.Ip, locate.MqttPort).Build());
            await client.SubscribeAsync("provision/area/created");
            // Subscribing to the area notice topic as well means the first query also receives a
            // message that is not its reply; taking that message for a list would fail the null
            // check.
            await client.SubscribeAsync("anchors/list");

            // An area notice comes during the query, but no reply: that is no list of anchors.
            var query = AnchorController.GetAnchorsToList(client, "anchors/get");
            await locate.PostArea(new Area { name = "Hall" }, "/areas");
            Assert.Null(await query);

            query = AnchorController.GetAnchorsToList(client, "anchors/get");
            // The reply is a JSON object keyed by anchor id, and the query must parse the anchors
            // out of it.
            await client.PublishStringAsync("anchors/list", "{\"A1\": {\"anchor_id\": \"A1\", \"x\": 1.5}}");
            Assert.Equal(1.5, (await query).Single(a => a.anchor_id == "A1").x);
        }

        [Fact]
        public async Task EngineNotRunningLeavesOpeningThenClosed()
        {
            // The engine is stopped before any connection is made, and nulling the field keeps
            // DisposeAsync from stopping it again.
            await engine.DisposeAsync();
            engine = null;
            Watch(locate);

            Assert.False(await locate.Open());
            // A failed Open raises Opening twice rather than Open, and the state stays there until
            // Close sets Closed.
            Assert.Equal(Locate.States.Opening, Next<Locate.States>("State"));
            Assert.Equal(Locate.States.Opening, Next<Locate.States>("State"));
            Assert.False(await locate.Connect());
            var (areas, ok, title, _) = await locate.GetAreasToList("/areas");
            // With no engine, the list call reports failure with the title Exception and still
            // returns a list, which is empty.
            Assert.Equal((0, false, "Exception"), (areas.Count, ok, title));

            locate.Close();
            Assert.Equal(Locate.States.Closed, locate.State());
            Assert.Equal(Locate.States.Closed, Next<Locate.States>("State"));
        }
    }
}
