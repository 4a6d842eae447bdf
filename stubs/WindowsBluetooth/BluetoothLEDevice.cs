// Stand-in for Windows.Devices.Bluetooth.BluetoothLEDevice (Windows Runtime): a connection to a device in range,
// whose GATT device name is read. PutInRange tells it which devices are in range, as the radio would.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Windows.Devices.Bluetooth
{
	public class BluetoothLEDevice : IDisposable
	{
		private static readonly Dictionary<ulong, string> inRange = new Dictionary<ulong, string>();

		private BluetoothLEDevice(ulong bluetoothAddress, string name)
		{
			BluetoothAddress = bluetoothAddress;
			Name = name;
		}

		public ulong BluetoothAddress { get; }
		public string Name { get; }

		/// <summary>Stand-in only: a device with this address and GATT name is in range (null name: out of range).</summary>
		public static void PutInRange(ulong bluetoothAddress, string name)
		{
			lock (inRange)
			{
				if (name == null) inRange.Remove(bluetoothAddress);
				else inRange[bluetoothAddress] = name;
			}
		}

		/// <summary>The device at this address, or null when none is in range.</summary>
		public static Task<BluetoothLEDevice> FromBluetoothAddressAsync(ulong bluetoothAddress)
		{
			lock (inRange)
			{
				return Task.FromResult(inRange.TryGetValue(bluetoothAddress, out string name) ? new BluetoothLEDevice(bluetoothAddress, name) : null);
			}
		}

		public void Dispose()
		{
		}
	}
}
