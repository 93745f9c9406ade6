/*
 * Drives an MQTT client on a device over AT commands and mirrors its configuration and topics as
 * bindable properties. Public methods only send commands. State is updated afterwards in
 * OnCommandResponse, taken from the command's own arguments for a set or from the first response
 * line for a query, so properties change only once the device answers Ok. Unsolicited events
 * trigger binary reads when data arrives and reset subscriptions on disconnect or a device
 * greeting. Topics are created on demand by GetTopic and collect received and published messages
 * newest first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	public class
		MqttManager : DeviceManager, INotifyPropertyChanged
	{
		public ObservableCollection<MqttTopic> Topics { get; } =
			new ObservableCollection<MqttTopic>();

		private const int MinKeepAlive = 0;
		private const int MaxKeepAlive = 65535;

		public event PropertyChangedEventHandler? PropertyChanged;

		/// <summary>
		/// Every command built here starts with this same value, so a command's data fields begin
		/// at index 1.
		/// </summary>
		private static readonly AtValue MqttId = AtValue.From(0);
		private static readonly AtValue SubscribeAction = AtValue.From(0);
		private static readonly AtValue UnsubscribeAction = AtValue.From(1);

		private static readonly AtValue NotRetain = AtValue.From(0);
		private static readonly AtValue Retain = AtValue.From(1);

		private static readonly AtValue AtMostOnce = AtValue.From(0);
		private static readonly AtValue AtLeastOnce = AtValue.From(1);
		private static readonly AtValue ExactlyOnce = AtValue.From(2);

		private const string ConnectionParameters = "AT+UMQCP";
		private const string ConnectBroker = "AT+UMQC";
		private const string ConfigureKeepAlive = "AT+UMQKA";
		private const string LastWillTestament = "AT+UMQLWT";
		private const string ConfigureTls = "AT+UMQTLS";
		private const string DisconnectBroker = "AT+UMQDC";
		private const string PublishString = "AT+UMQPS";
		private const string PublishBinary = "AT+UMQPB";
		private const string SubscribeTopic = "AT+UMQS";
		private const string ReadString = "AT+UMQRS";
		private const string ReadBinary = "AT+UMQRB";

		private const string ConnectEvent = "+UEMQC";
		private const string DisconnectEvent = "+UEMQDC";
		private const string DataAvailable = "+UEMQDA";

		/// <summary>
		/// Until the device answers a query or a set, these hold the defaults shown, e.g. KeepAlive
		/// reads 60.
		/// </summary>
		private string host = "";
		private int port;
		private string client = "";
		private string user = "";
		private int keepAlive = 60;
		private string lastWillTopic = "";
		private string lastWillMessage = "";
		private QualityOfService lastWillQuality;
		private bool lastWillRetain;
		private bool tls;
		private string caCertificate = "";
		private string clientCertificate = "";
		private string privateKey = "";
		private bool connected;

		public bool
		Connected
		{
			get => connected;
			set => Ref.Set(ref connected, value, OnPropertyChanged);
		}

		public string
		Host
		{
			get => host;
			private set
			{
				// HostPort is derived, so it is announced whenever either part changes.
				if (Ref.Set(ref host, value, OnPropertyChanged))
					OnPropertyChanged(nameof(HostPort));
			}
		}

		public int
		Port
		{
			get => port;
			private set
			{
				if (Ref.Set(ref port, value, OnPropertyChanged))
					OnPropertyChanged(nameof(HostPort));
			}
		}

		public string
		HostPort => string.Format("{0}:{1}", Host, Port);

		public string
		ClientId
		{
			get => client;
			private set => Ref.Set(ref client, value, OnPropertyChanged);
		}

		public string
		Username
		{
			get => user;
			private set => Ref.Set(ref user, value, OnPropertyChanged);
		}

		public int
		KeepAlive
		{
			get => keepAlive;
			private set => Ref.Set(ref keepAlive, value, OnPropertyChanged);
		}

		public string
		LastWillTopic
		{
			get => lastWillTopic;
			private set => Ref.Set(ref lastWillTopic, value, OnPropertyChanged);
		}

		public string
		LastWillMessage
		{
			get => lastWillMessage;
			private set => Ref.Set(ref lastWillMessage, value, OnPropertyChanged);
		}

		public QualityOfService
		LastWillQualityOfService
		{
			get => lastWillQuality;
			private set => Ref.Set(ref lastWillQuality, value, OnPropertyChanged);
		}

		public bool
		LastWillRetain
		{
			get => lastWillRetain;
			private set => Ref.Set(ref lastWillRetain, value, OnPropertyChanged);
		}

		public bool
		IsTls
		{
			get => tls;
			private set => Ref.Set(ref tls, value, OnPropertyChanged);
		}

		public string
		CaCertificateName
		{
			get => caCertificate;
			private set => Ref.Set(ref caCertificate, value, OnPropertyChanged);
		}

		public string
		ClientCertificateName
		{
			get => clientCertificate;
			private set => Ref.Set(ref clientCertificate, value, OnPropertyChanged);
		}

		public string
		ClientPrivateKeyName
		{
			get => privateKey;
			private set => Ref.Set(ref privateKey, value, OnPropertyChanged);
		}

		protected override Device.CommandResponseHandler?
		CommandResponse => OnCommandResponse;

		protected override Device.UnsolicitedResponseHandler?
		UnsolicitedResponse => OnUnsolicitedResponse;

		public void
		GetParameters()
		{
			// Sending only the id makes this a query; the answer fills Host, Port, ClientId and
			// Username.
			Device.Command(new(ConnectionParameters, MqttId));
		}

		public void
		SetParameters(string brokerHost, int brokerPort, string clientId, string username, string password)
		{
			List<AtValue> values = new();
			values.Add(MqttId);
			values.Add(AtValue.From(brokerHost));
			values.Add(AtValue.From(brokerPort));
			// Arguments are positional, so a later one forces the earlier slots to be sent, quoted
			// even when empty. With client id and username empty and password pw, the values are
			// id, host, port, "", "", "pw". With all three blank, only id, host and port go out.
			var hasPassword = false == string.IsNullOrWhiteSpace(password);
			var hasUsername = false == string.IsNullOrWhiteSpace(username);
			var hasCredential = hasUsername || hasPassword;
			if (hasCredential || false == string.IsNullOrWhiteSpace(clientId))
				values.Add(AtValue.From("\"" + clientId + "\""));
			if (hasCredential)
				values.Add(AtValue.From("\"" + username + "\""));
			if (hasPassword)
				values.Add(AtValue.From("\"" + password + "\""));
			Device.Command(new(ConnectionParameters, values.ToArray()));
		}

		public void
		Connect()
		{
			Device.Command(new(ConnectBroker, MqttId));
		}

		public void
		Disconnect()
		{
			Device.Command(new(DisconnectBroker, MqttId));
		}

		public void
		GetKeepAlive()
		{
			Device.Command(new(ConfigureKeepAlive, MqttId));
		}

		public void
		SetKeepAlive(int seconds)
		{
			// Out-of-range seconds are clamped before sending, so 70000 becomes 65535 and -5
			// becomes 0. That clamped value is what OnCommandResponse later reads back from the
			// command.
			Device.Command(new(ConfigureKeepAlive, MqttId, AtValue.From(Math.Clamp(seconds, MinKeepAlive, MaxKeepAlive))));
		}

		public void
		GetLastWillAndTestament()
		{
			Device.Command(new(LastWillTestament, MqttId));
		}

		public void
		SetLastWillAndTestament(string topic, string message, QualityOfService qos, bool retain)
		{
			// The order id, topic, message, QoS, retain is what OnCommandResponse reads back at
			// indices 1 to 4.
			Device.Command(new(LastWillTestament,
				MqttId,
				AtValue.From("\"" + topic + "\""),
				AtValue.From("\"" + message + "\""),
				QualityToValue(qos) ,
				retain ? Retain : NotRetain
				)
			);
		}

		public void
		GetTls()
		{
			Device.Command(new AtCommand(ConfigureTls, MqttId));
		}

		public void
		SetTls(bool isTls, string caCertificateName, string clientCertificateName, string clientPrivateKeyName)
		{
			List<AtValue> values = new();
			values.Add(MqttId);
			values.Add(AtValue.From(isTls ? 1 : 0));
			// Client credentials count only with TLS on and both names given; then the CA name is
			// sent too, even if blank, to keep positions. TLS off sends just id and 0; TLS with
			// only a CA sends id, 1 and the CA.
			var hasClient = isTls && false == string.IsNullOrWhiteSpace(clientCertificateName)
				&& false == string.IsNullOrWhiteSpace(clientPrivateKeyName);
			if ((isTls && false == string.IsNullOrWhiteSpace(caCertificateName)) || hasClient)
				values.Add(AtValue.From("\"" + caCertificateName + "\""));
			if (hasClient)
			{
				values.Add(AtValue.From("\"" + clientCertificateName + "\""));
				values.Add(AtValue.From("\"" + clientPrivateKeyName + "\""));
			}
			Device.Command(new(ConfigureTls, values.ToArray()));
		}

		public void Subscribe(string topic, QualityOfService qos)
		{
			// Subscription state isn't changed here; OnCommandResponse sets it when the device
			// answers.
			Device.Command(new(SubscribeTopic, MqttId, SubscribeAction, AtValue.From("\"" + topic + "\""), QualityToValue(qos)));
		}

		public void Unsubscribe(string topic)
		{
			Device.Command(new(SubscribeTopic, MqttId, UnsubscribeAction, AtValue.From("\"" + topic + "\"")));
		}

		public void Publish(string topic, IList<byte> data, QualityOfService qos, bool retain)
		{
			// The data travels as the command payload rather than as a value, so the topic lands
			// at index 3 after id, QoS and retain.
			Device.Command(new(PublishBinary, data, MqttId, QualityToValue(qos), retain ? Retain : NotRetain, AtValue.From("\"" + topic + "\"")));
		}

		private void Read()
		{
			// Issued on each data-available event; the answer is handled in the ReadBinary branch
			// of OnCommandResponse.
			Device.Command(new(ReadBinary, MqttId));
		}

		/// <summary>
		/// Linear search by exact name. An unknown name creates and registers a topic at
		/// AtMostOnce, so every incoming or published message has a topic to land in.
		/// </summary>
		public MqttTopic GetTopic(string topic)
		{
			foreach (var t in Topics)
				if (t.Topic == topic) return t;
			var newTopic = new MqttTopic(topic, QualityOfService.AtMostOnce, this);
			Topics.Add(newTopic);
			return newTopic;
		}

		protected virtual void
		OnPropertyChanged([CallerMemberName] string? propertyName = null
		)
		{
			PropertyChanged?.Invoke(this,
				new(propertyName));
		}

		private static AtValue QualityToValue(QualityOfService qos)
		{
			// Any enum value not listed here is sent as the AtMostOnce value.
			return qos switch
			{
				QualityOfService.AtLeastOnce => AtLeastOnce,
				QualityOfService.ExactlyOnce => ExactlyOnce,
				_ => AtMostOnce
			};
		}

		private static QualityOfService ValueToQuality(AtValue value)
		{
			// Inverse of QualityToValue; 0 and any unexpected number read as AtMostOnce.
			return value.ToInt() switch
			{
				1 => QualityOfService.AtLeastOnce,
				2 => QualityOfService.ExactlyOnce,
				_ => QualityOfService.AtMostOnce
			};
		}

		private void OnCommandResponse(Device d, AtCommand command, AtResponse response)
		{
			// Data is filed under the topic named in the response, and that topic is marked
			// subscribed if it wasn't. Each message is inserted at index 0 so lists stay newest
			// first.
			if (command.Matches(ReadBinary) && response.Status == AtStatus.Ok)
			{
				var topic = GetTopic(response[0][1].ToUnquotedString());
				if (false == topic.IsSubscribed)
					topic.SetSubscribe(true);
				var timeStamp = TimeStamp;
				topic.ReceivedMessages.Insert(0, new (timeStamp, response[0][2].ToBytes()));
				topic.LastReceived = timeStamp;
			}
			else if (command.Matches(PublishBinary) && response.Status == AtStatus.Ok)
			{
				// Stores the sent payload under the topic at command index 3, timestamped when the
				// Ok arrives.
				GetTopic(command[3].ToUnquotedString()).PublishedMessages.Insert(0, new (TimeStamp, command.Payload!));
			}
			else if (command.Matches(SubscribeTopic))
			{
				// In both subscribe and unsubscribe commands the topic sits at index 2, after id
				// and action.
				var topicName = command[2].ToUnquotedString();
				if (response.Status == AtStatus.Ok)
				{
					if (command[1].ToInt() == SubscribeAction.ToInt())
					{
						GetTopic(topicName).SetSubscribe(true);
					}
					else
					{
						// A topic no longer in Topics is simply skipped.
						var t = Topics.FirstOrDefault(t => t.Topic == topicName);
						t?.SetSubscribe(false);
					}
				}
				else
				{
					var t = Topics.FirstOrDefault(t => t.Topic == topicName);
					// On failure the flag keeps its value but the change is raised again, so
					// listeners re-read the unchanged state.
					t?.SetSubscribe(t.IsSubscribed);
				}
			}
			else if (command.Matches(ConnectionParameters) && response.Status == AtStatus.Ok)
			{
				// A query carries only the id, so fewer than two values means the data come from
				// the response; a set is read back from its own arguments.
				if (command.Values.Count < 2)
				{
					// Fields missing from the response up to index 4 read as empty.
					Host = response[0][1].ToUnquotedString();
					Port = response[0][2].ToInt();
					ClientId = response[0][3].ToUnquotedString();
					Username = response[0][4].ToUnquotedString();
				}
				else
				{
					// A short SetParameters call without client id or username reads those
					// slots as empty, so they are blanked.
					Host = command[1].ToUnquotedString();
					Port = command[2].ToInt();
					ClientId = command[3].ToUnquotedString();
					Username = command[4].ToUnquotedString();
				}
			}
			else if (command.Matches(ConfigureKeepAlive) && response.Status == AtStatus.Ok)
			{
				KeepAlive = command.Values.Count < 2 ? response[0][1].ToInt() : command[1].ToInt();
			}
			else if (command.Matches(ConfigureTls) && response.Status == AtStatus.Ok)
			{
				if (command.Values.Count < 2)
				{
					IsTls = response[0][1].ToInt() == 1;
					CaCertificateName = response[0][2].ToUnquotedString();
					ClientCertificateName = response[0][3].ToUnquotedString();
					ClientPrivateKeyName = response[0][4].ToUnquotedString();
				}
				else
				{
					IsTls = command[1].ToInt() == 1;
					// As in the parameters case: a plain TLS-off command has no names at indices
					// 2 to 4, which read as empty and blank them.
					CaCertificateName = command[2].ToUnquotedString();
					ClientCertificateName = command[3].ToUnquotedString();
					ClientPrivateKeyName = command[4].ToUnquotedString();
				}
			}
			else if (command.Matches(LastWillTestament) && response.Status == AtStatus.Ok)
			{
				if (command.Values.Count < 2)
				{
					LastWillTopic = response[0][1].ToUnquotedString();
					LastWillMessage = response[0][2].ToUnquotedString();
					// Response and command alike place QoS at index 3 and retain at index 4.
					LastWillRetain = response[0][4].ToInt() == 1;
					LastWillQualityOfService = ValueToQuality(response[0][3]);
				}
				else
				{
					LastWillTopic = command[1].ToUnquotedString();
					LastWillMessage = command[2].ToUnquotedString();
					LastWillRetain = command[4].ToInt() == 1;
					LastWillQualityOfService = ValueToQuality(command[3]);
				}
			}
			else if (command.Matches(PublishString) && response.Status == AtStatus.Ok)
			{
				// String publishes are stored as the text's UTF-8 bytes, so they sit alongside
				// binary ones.
				GetTopic(command[3].ToUnquotedString()).PublishedMessages.Insert(0, new (TimeStamp, Utf8.GetBytes(command[4].ToUnquotedString())));
			}
			else if (command.Matches(ReadString) && response.Status == AtStatus.Ok)
			{
				var topic = GetTopic(response[0][1].ToUnquotedString());
				if (false == topic.IsSubscribed)
					topic.SetSubscribe(true);
				var timeStamp = TimeStamp;
				topic.ReceivedMessages.Insert(0, new (timeStamp, Utf8.GetBytes(response[0][2].ToUnquotedString())));
				topic.LastReceived = timeStamp;
			}
		}

		private void OnUnsolicitedResponse(Device d, UnsolicitedResponse response)
		{
			// The event carries no data; the data is fetched by a ReadBinary command.
			if (response.Name == DataAvailable)
			{
				Read();
			}
			else if (response.Name == Device.Greeting || response.Name == DisconnectEvent)
			{
				// Only local flags are cleared, with no unsubscribe sent, because SetSubscribe
				// doesn't go through the IsSubscribed setter.
				foreach (var t in Topics)
					if (t.IsSubscribed)
						t.SetSubscribe(false);
				Connected = false;
			}
			else if (response.Name == ConnectEvent)
			{
				// A blank ClientId prompts a parameter query, whose answer fills it along with
				// host, port and username.
				if (string.IsNullOrWhiteSpace(ClientId))
					GetParameters();
				Connected = true;
			}
		}

		/// <summary>
		/// Milliseconds since the Unix epoch in UTC, taken when a response is handled.
		/// </summary>
		private static long TimeStamp => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}
}
