// Stand-in for Windows.Devices.Bluetooth.Advertisement (Windows Runtime): the machine has no Bluetooth radio.
// The watcher receives nothing by itself: Broadcast hands an advertisement to every started watcher, as the air would.
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
	public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Devices.Bluetooth.Advertisement
{
	public enum BluetoothLEScanningMode
	{
		Passive,
		Active
	}

	public enum BluetoothLEAdvertisementType
	{
		ConnectableUndirected,
		ConnectableDirected,
		ScannableUndirected,
		NonConnectableUndirected,
		ScanResponse
	}

	public class BluetoothLEManufacturerData
	{
		public ushort CompanyId { get; set; }
		public IBuffer Data { get; set; }
	}

	public class BluetoothLEAdvertisement
	{
		public string LocalName { get; set; }
		public IList<BluetoothLEManufacturerData> ManufacturerData { get; } = new List<BluetoothLEManufacturerData>();
		public IList<Guid> ServiceUuids { get; } = new List<Guid>();
	}

	public class BluetoothLEAdvertisementReceivedEventArgs
	{
		public BluetoothLEAdvertisementReceivedEventArgs(ulong bluetoothAddress, BluetoothLEAdvertisementType advertisementType, BluetoothLEAdvertisement advertisement)
		{
			BluetoothAddress = bluetoothAddress;
			AdvertisementType = advertisementType;
			Advertisement = advertisement;
		}

		public ulong BluetoothAddress { get; }
		public BluetoothLEAdvertisementType AdvertisementType { get; }
		public BluetoothLEAdvertisement Advertisement { get; }
	}

	public class BluetoothLEAdvertisementWatcher
	{
		private static readonly List<BluetoothLEAdvertisementWatcher> started = new List<BluetoothLEAdvertisementWatcher>();

		public event TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;

		/// <summary>
		/// ScanningMode is only stored here and changes nothing that is delivered, whereas on
		/// Windows an Active watcher also requests scan responses.
		/// </summary>
		public BluetoothLEScanningMode ScanningMode { get; set; }

		public void Start()
		{
			lock (started)
			{
				if (!started.Contains(this)) started.Add(this);
			}
		}

		public void Stop()
		{
			lock (started)
			{
				started.Remove(this);
			}
		}

		/// <summary>Stand-in only: sends an advertisement to every started watcher.</summary>
		public static void Broadcast(BluetoothLEAdvertisementReceivedEventArgs args)
		{
			BluetoothLEAdvertisementWatcher[] listeners;
			lock (started)
			{
				listeners = started.ToArray();
			}
			foreach (BluetoothLEAdvertisementWatcher watcher in listeners)
			{
				watcher.Received?.Invoke(watcher, args);
			}
		}
	}
}
