/*
 * Wraps one positioning server reached at Ip and Port. The HTTP methods build each URL from those
 * values plus a route given by the caller, and they return tuples holding a success flag, a status
 * name and a message instead of throwing. A broker connection on the same Ip at port 1883 carries
 * the change notices. Open connects the broker client, subscribes to six provisioning topics and
 * attaches a receive handler. That handler parses each message by topic, stores it in the matching
 * last-value field and then fires the matching event with that value. Close drops the broker link
 * and reports Closed, while Connect and Ping only test whether the web port is reachable and
 * change no state.
 */
using MQTTnet;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace s_center2.u_Locate
{
    /// <summary>
    /// Each instance stands for one server. The broker client is created once in the constructor
    /// and reused by every Open and Close, and the HTTP methods work whether or not Open has been
    /// called.
    /// </summary>
    public class Locate : IProduct
    {
        /// <summary>
        /// Id is ToString() evaluated on each read, so it follows later changes to Hostname or
        /// Port. MqttConnect also uses it as the broker client ID, so two instances with the same
        /// host and port give the broker the same ID. JsonIgnore keeps it out of serialized output.
        /// </summary>
        [JsonIgnore]
        public string Id => ToString();


        public string Ip { get; set; }
        public string Hostname { get; set; }
        public int Port { get; set; }
        /// <summary>
        /// The broker port is fixed and is always paired with Ip in MqttConnect, so the broker must
        /// run on the same machine as the web interface. Hostname is used only for display through
        /// ToString.
        /// </summary>
        public int MqttPort => 1883;

        /// <summary>
        /// Taken once from mqtt.Client in the constructor and never reassigned, so Open's
        /// IsConnected check and CloseInternal's disconnect always act on that one instance.
        /// </summary>
        readonly IMqttClient mqttClient;
        private MqttClient mqtt;
        private int receiving;
        public override string ToString()
        {
            // Hostname wins when it is non-empty, otherwise Ip is used. Example: Hostname
            // "locate1" with Port 8000 gives "locate1:8000", and an empty or null Hostname gives
            // the Ip followed by ":8000".
            return string.Format("{0}:{1}", string.IsNullOrEmpty(Hostname) ? Ip : Hostname, Port);
        }

        /// <summary>
        /// The switch in MqttConnect uses these as case labels, so they must stay const. A new
        /// topic has to be added in three places: the subscribe calls, the switch and the list
        /// passed to Disconnect in CloseInternal.
        /// </summary>
        const string AnchorCreatedTopic = "provision/anchor/created";
        const string AnchorUpdatedTopic = "provision/anchor/updated";
        const string AnchorDeletedTopic = "provision/anchor/deleted";
        const string AreaCreatedTopic = "provision/area/created";
        const string AreaUpdatedTopic = "provision/area/updated";
        const string AreaDeletedTopic = "provision/area/deleted";
        /// <summary>
        /// Only Open sets Opening, and only while a broker connect is in progress.
        /// </summary>
        public enum States
        {
            Closed,
            Opening,
            Open
        }
        private States state = States.Closed;

        /// <summary>
        /// Each field holds the latest parsed payload for one topic and is overwritten by every new
        /// message. The On methods read these fields instead of taking arguments, so the handler
        /// must store the value before it raises the event.
        /// </summary>
        private Anchor lastAnchorCreated;
        private Area lastAreaCreated;
        private Anchor lastAnchorUpdated;
        private Area lastAreaUpdated;
        private string lastAnchorDeleted;
        private string lastAreaDeleted;

        public States State()
        {
            return state;
        }

        public delegate void AnchorsCreateHandler(Locate locate, Anchor recieved);
        public delegate void AreasCreateHandler(Locate locate, Area recieved);
        public delegate void AnchorsUpdateHandler(Locate locate, Anchor recieved);
        public delegate void AreasUpdateHandler(Locate locate, Area recieved);
        public delegate void AnchorDeleteHandler(Locate locate, string deleted);
        public delegate void AreaDeleteHandler(Locate locate, string deleted);
        public delegate void StateChangeHandler(Locate locate, Locate.States state);

        public event AnchorsCreateHandler AnchorsCreate;
        public event AreasCreateHandler AreasCreate;
        public event AnchorsUpdateHandler AnchorsUpdate;
        public event AreasUpdateHandler AreasUpdate;
        public event AnchorDeleteHandler AnchorDelete;
        public event AreaDeleteHandler AreaDelete;
        public event StateChangeHandler StateChange;

        /// <summary>
        /// The null checks mean a message or state change with no subscribers does nothing.
        /// Subscribers get the current field value at the moment of raising.
        /// </summary>
        protected void OnStateChange() { if (StateChange != null) StateChange(this, State()); }
        protected void OnAnchorsCreate() { if (AnchorsCreate != null) AnchorsCreate(this, lastAnchorCreated); }
        protected void OnAreasCreate() { if (AreasCreate != null) AreasCreate(this, lastAreaCreated); }
        protected void OnAnchorsUpdate() { if (AnchorsUpdate != null) AnchorsUpdate(this, lastAnchorUpdated); }
        protected void OnAreasUpdate() { if (AreasUpdate != null) AreasUpdate(this, lastAreaUpdated); }
        protected void OnAnchorDelete() { if (AnchorDelete != null) AnchorDelete(this, lastAnchorDeleted); }
        protected void OnAreaDelete() { if (AreaDelete != null) AreaDelete(this, lastAreaDeleted); }


        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        


        /// <summary>
        /// If the client is already connected, Open returns true at once without touching state or
        /// raising StateChange. Otherwise it reports Opening, awaits MqttConnect and raises
        /// StateChange a second time. On failure the state is still Opening, so subscribers see
        /// Opening twice while the method returns false.
        /// </summary>
        public async Task<bool> Open()
        {
            if (mqttClient.IsConnected)
            {
                return true;
            }

            // Opening is reported before the await, so listeners learn of the attempt before the
            // connect, which can wait up to the ten-minute timeout set in MqttConnect.
            state = States.Opening;
            OnStateChange();

            var connectmqtt = await MqttConnect(mqttClient);

            if (connectmqtt == true)
                state = States.Open;

            OnStateChange();
            return connectmqtt;
        }

        /// <summary>
        /// Any exception from Disconnect is swallowed, so Close always goes on to report Closed
        /// whether or not the broker link was torn down.
        /// </summary>
        protected void CloseInternal()
        {
            if (mqttClient != null)
            {
                try
                {
                    MqttClient.Disconnect(mqttClient, AnchorCreatedTopic, AnchorUpdatedTopic, AnchorDeletedTopic, AreaCreatedTopic, AreaUpdatedTopic, AreaDeletedTopic);
                }
                catch { }
            }
        }

        public void Close()
        {
            // The state is set before the disconnect and the event fires after it, so subscribers
            // see Closed even when the disconnect failed.
            state = States.Closed;
            CloseInternal();
            OnStateChange();
        }

        /// <summary>
        /// Tests only that the web port accepts a TCP connection within 500 ms. It opens no broker
        /// link, changes no State and turns every exception into false.
        /// </summary>
        public async Task<bool> Connect()
        {
            try
            {
                return await Ping(Ip, Port, 500);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The client parameter is replaced by whatever ConnectClientAsync returns, and a null
        /// result counts as failure. Clean session means the broker keeps no subscriptions from
        /// earlier sessions, so all six topics are subscribed again after each successful connect.
        /// The receive handler is attached on the first successful call only.
        /// </summary>
        public async Task<bool> MqttConnect(IMqttClient client)
        {
            try
            {
                // Connects with an empty user name and password and the Id as client ID. The
                // connect timeout is ten minutes and the keep-alive period is sixty minutes.
                var options = new MqttClientOptionsBuilder().WithTcpServer(Ip, MqttPort)
                                                            .WithCredentials("", "")
                                                            .WithClientId(Id)
                                                            .WithCleanSession(true)
                                                            .WithTimeout(TimeSpan.FromMinutes(10))
                                                            .WithKeepAlivePeriod(TimeSpan.FromMinutes(60))
                                                            .WithProtocolVersion(MQTTnet.Formatter.MqttProtocolVersion.V311)
                                                            .Build();
                client = await mqtt.ConnectClientAsync(client, options);
                if (client != null)
                {
                    await client.SubscribeAsync(AnchorCreatedTopic);
                    await client.SubscribeAsync(AnchorUpdatedTopic);
                    await client.SubscribeAsync(AnchorDeletedTopic);
                    await client.SubscribeAsync(AreaCreatedTopic);
                    await client.SubscribeAsync(AreaUpdatedTopic);
                    await client.SubscribeAsync(AreaDeletedTopic);

                    // Decodes the payload as UTF-8 and dispatches on an exact topic match,
                    // ignoring any other topic. Every step is synchronous, so it returns an
                    // already-completed task. Subscribers therefore run inside the client's
                    // receive callback.
                    if (System.Threading.Interlocked.Exchange(ref receiving, 1) == 0) client.ApplicationMessageReceivedAsync += e =>
                    {
                        var recieved = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);

                        switch (e.ApplicationMessage.Topic)
                        {
                            case AnchorCreatedTopic:
                                lastAnchorCreated = JsonConvert.DeserializeObject<Anchor>(recieved);
                                OnAnchorsCreate();
                                break;
                            case AnchorUpdatedTopic:
                                lastAnchorUpdated = JsonConvert.DeserializeObject<Anchor>(recieved);
                                OnAnchorsUpdate();
                                break;
                            // The delete topics expect a JSON string literal. A payload of "A7" in
                            // quotes yields A7, while a bare A7 is not valid JSON and makes
                            // DeserializeObject throw.
                            case AnchorDeletedTopic:
                                lastAnchorDeleted = JsonConvert.DeserializeObject<string>(recieved);
                                OnAnchorDelete();
                                break;
                            case AreaCreatedTopic:
                                lastAreaCreated = JsonConvert.DeserializeObject<Area>(recieved);
                                OnAreasCreate();
                                break;
                            case AreaUpdatedTopic:
                                lastAreaUpdated = JsonConvert.DeserializeObject<Area>(recieved);
                                OnAreasUpdate();
                                break;
                            case AreaDeletedTopic:
                                lastAreaDeleted = JsonConvert.DeserializeObject<string>(recieved);
                                OnAreaDelete();
                                break;
                        }

                        return Task.CompletedTask;
                    };
                }
                // Returns true only for a non-null client that reports itself connected. An
                // exception while connecting or subscribing lands in the catch below and also
                // gives false.
                return (client != null && client.IsConnected == true) ? true : false;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a GET with a new HttpClient and returns true for any 2xx status. Other statuses,
        /// and exceptions raised while sending, return false.
        /// </summary>
        public async Task<bool> PingUri(string url)
        {

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var httResponse = await httpClient.SendAsync(request);
                    return httResponse.IsSuccessStatusCode;
                }
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// Races the TCP connect against Task.Delay(timeout). If the host refuses quickly,
        /// connectTask faults first, awaiting it throws and the result is false. If the host stays
        /// silent, the delay wins after the timeout, awaiting it does not throw, and the
        /// IsCompleted check returns false. A connect finishing in 20 ms against a 500 ms timeout
        /// reaches the last line and returns true, and the using block then closes the socket.
        /// </summary>
        public async Task<bool> Ping(string host, int port, int timeout)
        {
            using (var tcpClient = new TcpClient())
            {
                var connectTask = tcpClient.ConnectAsync(host, port);
                var timeoutTask = Task.Delay(timeout);

                var completedTask = await Task.WhenAny(connectTask, timeoutTask);

                try
                {
                    await completedTask;
                }
                catch (Exception)
                {
                    return false;
                }

                // This checks the delay task itself, not which task won. If the delay finishes
                // between WhenAny and this line, the result is false even though the connect
                // succeeded first.
                if (timeoutTask.IsCompleted) 
                {
                    return false;
                }

                return (connectTask.Status == TaskStatus.RanToCompletion && tcpClient.Connected);

            }
        }

        /// <summary>
        /// Appends route straight after the port, so it must begin with "/". Only 200 counts as
        /// success. Every failure returns the empty list created below, never null, but a success
        /// whose body is JSON null yields a null list.
        /// </summary>
        public async Task<(List<Anchor>, bool, string, string)> GetAnchorsToList(string route)
        {
            var anchorsResult = new List<Anchor>();
            try 
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpResponseMessage response = await httpClient.GetAsync("http://" + Ip + ":" + Port + route);
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        // The 422 body is read but not used, and the caller always gets the same
                        // fixed status and message.
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (anchorsResult, false, "Validation Error", "Field required");
                        }
                        else
                            return (anchorsResult, false, response.StatusCode.ToString(), response.ToString());
                    }
                    else 
                    {

                        string content = await response.Content.ReadAsStringAsync();
                        anchorsResult = JsonConvert.DeserializeObject<List<Anchor>>(content);
                        return (anchorsResult, true, response.StatusCode.ToString(), "success");
                    }
                }
            }
            catch (Exception ex) 
            {
                // Covers network failures and JSON parse errors alike; the caller gets "Exception"
                // as the status and ex.Message as the message.
                return (anchorsResult, false, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Posts the whole serialized Anchor. Only 201 Created counts as success, so a 200 reply
        /// returns false with status "OK".
        /// </summary>
        public async Task<(bool, string, string)> PostAnchor(Anchor anchor, string route)
        {
            try 
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var newstringcontent = new StringContent(JsonConvert.SerializeObject(anchor), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await httpClient.PostAsync("http://" + Ip + ":" + Port + route, newstringcontent);
                    if (response.StatusCode != HttpStatusCode.Created)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (false, "Validation Error", "Field required");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.Conflict || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            // The body must be a JSON object with string values. If "msg" is
                            // missing, GetValueOrDefault gives null and ToString throws a
                            // NullReferenceException. That exception, or a non-JSON body, ends in
                            // the catch and is returned with status "Exception".
                            var valuesDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, response.StatusCode.ToString(), valuesDictionary.GetValueOrDefault("msg").ToString());
                        }
                        else
                            return (false, response.StatusCode.ToString(), response.ToString()); 
                    }
                    else
                        return (true, response.StatusCode.ToString(), "success");
                }
            }
            catch (Exception ex)
            {
                return (false, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// The URL is route followed by anchor_id with no separator, so route must end with "/".
        /// Example: "/anchors/" and "A7" give ".../anchors/A7". Either 200 or 201 counts as
        /// success, and here the msg lookup covers 400 and 500 rather than 409.
        /// </summary>
        public async Task<(bool, string, string)> UpdateAnchor(Anchor anchor, string route)
        {
                try
                {
                using (HttpClient httpClient = new HttpClient())
                {
                    var newstringcontent = new StringContent(JsonConvert.SerializeObject(anchor), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await httpClient.PutAsync("http://" + Ip + ":" + Port + route + anchor.anchor_id, newstringcontent);
                    if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (false, "Validation Error", "Field required");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            var valuesDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, response.StatusCode.ToString(), valuesDictionary.GetValueOrDefault("msg").ToString());
                        }
                        else
                            return (false, response.StatusCode.ToString(), response.ToString());
                    }
                    else
                        return (true, response.StatusCode.ToString(), "success");
                }
            }
            catch (Exception ex)
            {
                return (false, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Takes the route first and the id second, unlike UpdateAnchor, and joins them with no
        /// separator. Only 200 counts as success. A 404 or 500 reply returns the body's msg value
        /// under the same parsing rules as PostAnchor.
        /// </summary>
        public async Task<(bool, string, string)> DeleteAnchor(string route, string anchorid)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpResponseMessage response = await httpClient.DeleteAsync("http://" + Ip + ":" + Port + route + anchorid);
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (false, "Validation Error", "Field required");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.NotFound || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            var valuesDictionDelete = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, response.StatusCode.ToString(), valuesDictionDelete.GetValueOrDefault("msg").ToString());
                        }
                        else
                            return (false, response.StatusCode.ToString(), response.ToString());
                    }
                    else
                        return (true, response.StatusCode.ToString(), "success");
                }
            }
            catch (Exception ex)
            {
                return (false, "Exception", ex.Message);
            }
        }


        /// <summary>
        /// Same flow as GetAnchorsToList, but it deserializes a list of Area. Failures return the
        /// empty list created below.
        /// </summary>
        public async Task<(List<Area>, bool, string, string)> GetAreasToList(string route)
        {
            var areasResult = new List<Area>();
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpResponseMessage response = await httpClient.GetAsync("http://" + Ip + ":" + Port + route);
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (areasResult, false, "Validation Error", "Field required");
                        }
                        else
                            return (areasResult, false, response.StatusCode.ToString(), response.ToString());
                    }
                    else
                    {
                        string content = await response.Content.ReadAsStringAsync();
                        areasResult = JsonConvert.DeserializeObject<List<Area>>(content);
                        return (areasResult, true, response.StatusCode.ToString(), "success");
                    }
                }
            }
            catch (Exception ex)
            {
                return (areasResult, false, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Posts the whole serialized Area. Only 201 counts as success, and 409 or 500 replies
        /// return the body's msg value.
        /// </summary>
        public async Task<(bool, string, string)> PostArea(Area area, string route)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var newstringcontent = new StringContent(JsonConvert.SerializeObject(area), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await httpClient.PostAsync("http://" + Ip + ":" + Port + route, newstringcontent);
                    if (response.StatusCode != HttpStatusCode.Created)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (false, "Validation Error", "Field required");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.Conflict || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            var valuesDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, response.StatusCode.ToString(), valuesDictionary.GetValueOrDefault("msg").ToString());
                        }
                        else
                            return (false, response.StatusCode.ToString(), response.ToString());
                    }
                    else
                        return (true, response.StatusCode.ToString(), "success");
                }
            }
            catch (Exception ex)
            {
                return (false, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Sends only a name field, not the whole Area. A null name becomes an empty string, so the
        /// body is {"name":""}. The area_id is appended to route as in UpdateAnchor. A 409, 400 or
        /// 500 reply returns the body's msg value.
        /// </summary>
        public async Task<(bool, string, string)> UpdateArea(Area area, string route)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var bodystr = JsonConvert.SerializeObject(new { name = area.name ?? "" });
                    var newstringcontent = new StringContent(bodystr, Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await httpClient.PutAsync("http://" + Ip + ":" + Port + route + area.area_id, newstringcontent);
                    if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (false, "Validation Error", "Field required");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.Conflict || response.StatusCode == System.Net.HttpStatusCode.BadRequest || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            var valuesDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, response.StatusCode.ToString(), valuesDictionary.GetValueOrDefault("msg").ToString());
                        }
                        else
                            return (false, response.StatusCode.ToString(), response.ToString());
                    }
                    else
                        return (true, response.StatusCode.ToString(), "success");
                    
                }
            }
            catch (Exception ex)
            {
                return (false, "Exception", ex.Message);
            }
        }
        /// <summary>
        /// Only 200 counts as success. A 409 always maps to the fixed pair below whatever its body
        /// says, yet the body is still parsed, so a non-JSON 409 body ends in the catch instead.
        /// </summary>
        public async Task<(bool, string, string)> DeleteArea(string route, string areaid)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpResponseMessage response = await httpClient.DeleteAsync("http://" + Ip + ":" + Port + route + areaid);
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.UnprocessableEntity)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return (false, "Validation Error", "Field required");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.Conflict)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            var valuesDictionDelete = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, "Operation denied", "Installed anchors found");
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.NotFound || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            var valuesDictionDelete = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                            return (false, response.StatusCode.ToString(), valuesDictionDelete.GetValueOrDefault("msg").ToString());
                        }
                        else
                            return (false, response.StatusCode.ToString(), response.ToString());
                    }
                    else
                        return (true, response.StatusCode.ToString(), "success");
                }
            }
            catch (Exception ex)
            {
                return (false, "Exception", ex.Message);
            }
        }


        private bool isNewProduct = false;
        /// <summary>
        /// The backing field is passed by ref to Ref.Set together with OnPropertyChanged. The
        /// constructor assigns through this property, so the setter path runs even during
        /// construction.
        /// </summary>
        public bool IsNewProduct { get { return isNewProduct; } set { Ref.Set(ref isNewProduct, value, OnPropertyChanged); } }


        /// <summary>
        /// Stores the connection details and creates the broker wrapper without touching the
        /// network. Open must be called before any broker event can fire, while the HTTP methods
        /// can be used right away.
        /// </summary>
        public Locate(string ip, int port, string hostname, bool isNew)
        {
            Ip = ip;
            Port = port;
            Hostname = hostname;
            IsNewProduct = isNew;
            mqtt = new MqttClient();
            mqttClient = mqtt.Client;
        }
    }
}
