// Example for 002 LLEAPGattClient: a BLEManager scans while two manikins and a PC advertise
// (through the Windows Bluetooth stand-in), and prints the DeviceUpdated events.
using System;
using System.Collections.Generic;
using LLEAPGattClient;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using static LLEAPGattClient.BLEDevice;

namespace BleScan
{
	internal static class Program
	{
		private static readonly Guid PcService = Guid.Parse("00000400-d746-4092-84e7-dad34863fe4a");

		private static void Main()
		{
			using (var manager = new BLEManager(Console.WriteLine))
			{
				manager.AddProductFilter(new List<BluetoothProductID> { (BluetoothProductID)1, (BluetoothProductID)2, BluetoothProductID.PRODUCT_PC });
				manager.DeviceUpdated += (device, change) =>
					Console.WriteLine($"{change}: {device.Address:X12} product {device.ProductID} serial {device.SerialNumber} name {device.Name ?? device.BLEName}");

				// Manikin 1: status, then its serial number (ADDED), then a new status (BATTERY_OR_UPDATE_STATUS).
				Manikin(0xA1, "Manikin 1", 1, 0x50);
				Manikin(0xA1, null, 0xFF, 0x15, (byte)'S', (byte)'N', (byte)'0', (byte)'0', (byte)'1');
				Manikin(0xA1, null, 1, 0x4F);
				// Manikin 2: status, then its serial number (ADDED).
				Manikin(0xA2, "Manikin 2", 2, 0x64);
				Manikin(0xA2, null, 0xFF, 0x15, (byte)'S', (byte)'N', (byte)'0', (byte)'0', (byte)'2');
				// A PC advertises its service; its full name is read from the device (ADDED).
				BluetoothLEDevice.PutInRange(0xB1, "Instructor PC");
				var pc = new BluetoothLEAdvertisement();
				pc.ServiceUuids.Add(PcService);
				BluetoothLEAdvertisementWatcher.Broadcast(new BluetoothLEAdvertisementReceivedEventArgs(0xB1, BluetoothLEAdvertisementType.ConnectableUndirected, pc));
			}
		}

		private static void Manikin(ulong address, string localName, params byte[] data)
		{
			var advertisement = new BluetoothLEAdvertisement { LocalName = localName };
			advertisement.ManufacturerData.Add(new BluetoothLEManufacturerData { CompanyId = 0x1CA, Data = new Windows.Storage.Streams.Buffer(data) });
			BluetoothLEAdvertisementWatcher.Broadcast(new BluetoothLEAdvertisementReceivedEventArgs(address, BluetoothLEAdvertisementType.ScannableUndirected, advertisement));
		}
	}
}
