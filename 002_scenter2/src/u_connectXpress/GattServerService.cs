/*
 * Models a GATT server service whose characteristics live in an observable list. Each added
 * characteristic gets wired back to the service: its Service is set, and its descriptor list and
 * property changes are hooked. Removed characteristics are unhooked. Descriptors is a flat,
 * derived list of every characteristic's descriptors, rebuilt on each change, and any
 * characteristic change is re-raised as a Characteristics change. NotActive starts true, Activate
 * clears it and FreeHandle sets it again.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	public class
	GattServerService : GattEntry
	{
		public GattServerService()
		{
			Characteristics = new ObservableCollection<GattServerCharacteristic>();
			Characteristics.CollectionChanged += Characteristics_OnCollectionChanged;
			Descriptors = new ObservableCollection<GattServerDescriptor>();
			NotActive = true;
		}

		public ObservableCollection<GattServerCharacteristic>
		Characteristics { get; }

		[JsonIgnore]
		public bool NotActive { get; private set; }

		[JsonIgnore]
		public ObservableCollection<GattServerDescriptor> Descriptors { get; }

		[JsonIgnore]
		public GattServerManager? Manager { get; set; }

		[JsonIgnore]
		public GattClientManager? Client { get; set; }

		public void Activate()
		{
			// Raises the change only on the first switch from inactive; later calls do nothing.
			if (false == NotActive)
				return;

			NotActive = false;
			OnPropertyChanged(nameof(NotActive));
		}

		public override void FreeHandle()
		{
			// Base and characteristic handles are freed on every call; only the NotActive flip and
			// its notification are skipped when already inactive.
			base.FreeHandle();
			foreach (var sc in Characteristics)
				sc.FreeHandle();
			if (true == NotActive) return;

			NotActive = true;
			OnPropertyChanged(nameof(NotActive));
		}

		private void
		Characteristics_OnCollectionChanged(object sender,
			NotifyCollectionChangedEventArgs e)
		{
			if (NotifyCollectionChangedAction.Add == e.Action
				|| NotifyCollectionChangedAction.Replace == e.Action)
			{
				// ObservableCollection raises Add and Replace for a single item, so
				// NewStartingIndex locates the item just placed.
				var c = Characteristics[e.NewStartingIndex];
				c.Service = this;
				c.Descriptors.CollectionChanged +=
					Descriptors_OnCollectionChanged;
				c.PropertyChanged += Characteristic_OnPropertyChanged;
			}

			// Replace fills OldItems too, so the replaced characteristic is unhooked after its
			// successor has been hooked.
			if (null != e.OldItems)
				foreach (var item in e.OldItems)
					if (item is GattServerCharacteristic c)
					{
						c.Descriptors.CollectionChanged -=
							Descriptors_OnCollectionChanged;
						c.PropertyChanged -=
							Characteristic_OnPropertyChanged;
						c.Service = null;
					}

			// Rebuilds the flattened Descriptors list after every change, so added
			// characteristics' descriptors show up and removed ones' go; sender and args are
			// unused there.
			Descriptors_OnCollectionChanged(null!, null!);
			OnPropertyChanged(nameof(Characteristics));
		}

		private void
		Characteristic_OnPropertyChanged(object sender,
			PropertyChangedEventArgs e)
		{
			OnPropertyChanged(nameof(Characteristics));
		}

		private void
		Descriptors_OnCollectionChanged(object sender,
			NotifyCollectionChangedEventArgs e)
		{
			// Cleared and refilled in characteristic order, so repeated changes never pile up
			// stale entries.
			Descriptors.Clear();
			foreach (var c in Characteristics)
			foreach (var d in c.Descriptors)
				Descriptors.Add(d);
		}
	}
}
