using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;

namespace LLEAPGattClient
{
	/// <summary>
	/// A Zalrevel Bluetooth LE device found by BLEManager: a manikin, known by its advertisements, or a PC.
	/// </summary>
	public class BLEDevice : IDisposable
	{
		/// <summary>
		/// Product byte, the first byte of the manufacturer data. 0xFF there marks a serial number or version packet;
		/// a PC is found by its service UUID instead.
		/// </summary>
		public enum BluetoothProductID : byte
		{
			PRODUCT_PC = 0xFE
		}

		/// <summary>BLEManager checks for old devices every 12 s: one not heard for as long is forgotten.</summary>
		private static readonly TimeSpan forgetAfter = TimeSpan.FromSeconds(12);

		private byte status;
		private BluetoothLEDevice gattDevice;

		public BLEDevice(ulong address, BluetoothProductID productID)
		{
			Address = address;
			ProductID = productID;
			LastSeen = DateTime.UtcNow;
		}

		public ulong Address { get; }
		public BluetoothProductID ProductID { get; private set; }
		public string BLEName { get; set; }
		public string SerialNumber { get; set; }
		public string SoftwareVersion { get; set; }
		public string Name { get; set; }

		internal DateTime LastSeen { get; set; }

		public bool ShouldBeForgotten => DateTime.UtcNow - LastSeen >= forgetAfter;

		/// <summary>Takes the battery or update status byte of an advertisement; true when it changed.</summary>
		public bool UpdateStatus(byte newStatus)
		{
			LastSeen = DateTime.UtcNow;
			bool changed = newStatus != status;
			status = newStatus;
			return changed;
		}

		/// <summary>Takes the product byte of an advertisement; true when it changed.</summary>
		public bool UpdateProductID(BluetoothProductID productID)
		{
			bool changed = productID != ProductID;
			ProductID = productID;
			return changed;
		}

		/// <summary>Reads the full device name over GATT; null when the device can't be reached.</summary>
		public async Task<string> GetFullName()
		{
			if (gattDevice == null)
			{
				gattDevice = await BluetoothLEDevice.FromBluetoothAddressAsync(Address);
			}
			return gattDevice?.Name;
		}

		public void Dispose()
		{
			gattDevice?.Dispose();
			gattDevice = null;
		}
	}
}
