/*
 * Represents one MQTT topic owned by an MqttManager, holding its received and published messages.
 * Subscription state has two paths. Setting IsSubscribed only sends a subscribe or unsubscribe
 * command. SetSubscribe, called by the manager once the device answers, stores the flag and raises
 * the change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	public class
		MqttTopic : INotifyPropertyChanged
	{
		private readonly MqttManager manager;

		private long lastReceived;
		private bool subscribed;

		public MqttTopic(string topic, QualityOfService qos, MqttManager manager)
		{
			Topic = topic;
			QualityOfService = qos;
			this.manager = manager;
			ReceivedMessages = new ObservableCollection<MqttMessage>();
			PublishedMessages = new ObservableCollection<MqttMessage>();
		}

		public string Topic { get; }

		public QualityOfService QualityOfService { get; }

		public bool
		IsSubscribed
		{
			get => subscribed;
			set
			{
				// The backing flag isn't written here, so the property keeps its old value until
				// the manager's response handling calls SetSubscribe.
				if (value == subscribed) return;
				if (value) manager.Subscribe(Topic, QualityOfService);
				else manager.Unsubscribe(Topic);
			}
		}

		public long
		LastReceived
		{
			get => lastReceived;
			set => Ref.Set(ref lastReceived, value, OnPropertyChanged);
		}

		public ObservableCollection<MqttMessage> ReceivedMessages { get; }

		public ObservableCollection<MqttMessage> PublishedMessages { get; }

		public void
		Publish(IList<byte> data, QualityOfService qos, bool retain = false)
		{
			manager.Publish(Topic, data, qos, retain);
		}

		public void
		Remove()
		{
			// The unsubscribe is sent before the topic leaves Topics, so its later answer finds no
			// topic and changes nothing.
			if (IsSubscribed)
				manager.Unsubscribe(Topic);
			manager.Topics.Remove(this);
		}

		public void
		SetSubscribe(bool isSubscribed)
		{
			subscribed = isSubscribed;
			OnPropertyChanged(nameof(IsSubscribed));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void
		OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new(propertyName));
		}
	}
}
