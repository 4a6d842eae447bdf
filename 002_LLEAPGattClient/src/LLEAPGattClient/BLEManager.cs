/*
 * Tracks nearby Bluetooth LE devices from advertisements gathered by a Windows advertisement
 * watcher that the constructor starts. Each advertisement goes through AdvertisementReceivedAsync.
 * It claims the address in devicesUnderInvestigation, then either fills in a device's name, serial
 * number, software version, status or product ID from manufacturer data with company ID 0x1CA, or
 * builds a PC device from a matching service UUID. A one-shot timer, armed for 12 seconds while
 * scanning, drops devices whose ShouldBeForgotten is true and then rearms itself. The devices lock
 * guards the shared dictionaries and the scanning flag. DeviceUpdated reports additions and
 * changes only for product IDs registered through AddProductFilter, while removals are reported
 * for any tracked device.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Storage.Streams;

namespace LLEAPGattClient
{
	public class BLEManager : IDisposable
	{
		public enum BLEDeviceChangeEnum
		{
			BLEDEVICE_ADDED,
			BLEDEVICE_REMOVED,
			BLEDEVICE_BATTERY_OR_UPDATE_STATUS,
			BLE_DEVICE_PRODUCT_ID_CHANGE
		}

		public delegate void HandleDeviceUpdated(BLEDevice device, BLEDeviceChangeEnum typeOfChange);

		/// <summary>
		/// Keyed by Bluetooth address; the dictionary also serves as the lock object for every
		/// piece of shared state here.
		/// </summary>
		internal readonly Dictionary<ulong, BLEDevice> devices;
		/// <summary>
		/// Addresses whose advertisement is being handled right now; another advertisement for the
		/// same address arriving meanwhile is dropped, so one device is never updated by two
		/// handlers at once.
		/// </summary>
		private Dictionary<ulong, bool> devicesUnderInvestigation;

		private bool isScanning = false;
		/// <summary>
		/// Acts as a set of product IDs that may raise added or changed events; only the keys are
		/// consulted.
		/// </summary>
		private Dictionary<BLEDevice.BluetoothProductID, bool> detectionFilter;
		private BluetoothLEAdvertisementWatcher watcher;
		private readonly Timer forgetTimer;
		private readonly Action<string> logger;

		public BLEManager(Action<string> logger = null)
		{
			this.devices = new Dictionary<ulong, BLEDevice>();
			this.devicesUnderInvestigation = new Dictionary<ulong, bool>();
			detectionFilter = new Dictionary<BLEDevice.BluetoothProductID, bool>();

			this.logger = logger;
			Log("BLEManager initialized");
			watcher = new BluetoothLEAdvertisementWatcher();
			watcher.Received += OnAdvertisementReceivedAsync;
			BluetoothLEManufacturerData manufacturerData = new BluetoothLEManufacturerData();
			manufacturerData.CompanyId = 0x1CA;
			watcher.ScanningMode = BluetoothLEScanningMode.Active;
			// Created disarmed; AdvertismentScan arms it.
			forgetTimer = new Timer(CheckForOldDevices, null, Timeout.Infinite, Timeout.Infinite);
			// Scanning begins during construction, so advertisements can arrive before a caller
			// subscribes to DeviceUpdated or adds filters.
			AdvertismentScan();
		}

		public event HandleDeviceUpdated DeviceUpdated;

		private void Log(string str)
		{
			if (logger != null) logger(str);
		}

		public void AddProductFilter(List<BLEDevice.BluetoothProductID> productIDs)
		{
			foreach (BLEDevice.BluetoothProductID id in productIDs)
			{
				// The indexer overwrites, so adding the same ID twice is harmless.
				detectionFilter[id] = true;
			}
		}

		/// <summary>
		/// Start scaning for Zalrevel GATT devices.
		/// https://learn.adafruit.com/introduction-to-bluetooth-low-energy/gap#phew-1560764
		/// Sample Code from the BluetoothAdvertisement
		/// Documentation //
		/// https://docs.microsoft.com/en-us/uwp/api/windows.devices.bluetooth.advertisement?view=winrt-22621//
		/// </summary>
		public void AdvertismentScan()
		{
			if (watcher != null)
			{
				// Stopping first resets the flag and timer, so calling this again restarts
				// scanning cleanly.
				this.StopScan();
			}
			lock (this.devices)
			{
				this.isScanning = true;
				// The first forget pass runs 12 seconds after scanning starts.
				forgetTimer.Change(12000, Timeout.Infinite);
				watcher.Start();
			}
		}

		/// <summary>
		/// Stop scanning
		/// </summary>
		public void StopScan()
		{
			lock (this.devices)
			{
				this.isScanning = false;
				forgetTimer.Change(Timeout.Infinite, Timeout.Infinite);

				//If the watcher object is initialized and scanning is happening already
				if (watcher != null)
				{
					watcher.Stop();
				}
			}
		}

		/// <summary>
		/// Runs on a timer thread. Addresses are collected before removal because the dictionary
		/// cannot change while it is enumerated, and devices under investigation are skipped so an
		/// entry is not removed mid-update.
		/// </summary>
		internal void CheckForOldDevices(object state)
		{
			lock (this.devices)
			{
				List<ulong> toRemove=new List<ulong>();
				foreach (BLEDevice d in this.devices.Values)
				{
					if (!this.devicesUnderInvestigation.ContainsKey(d.Address))
					{
						if (d.ShouldBeForgotten)
						{
							toRemove.Add(d.Address);
						}
					}
				}

				foreach (ulong remove in toRemove)
				{
					// The event is raised before removal and while the lock is held, so handlers
					// run inside the lock.
					DeviceUpdated?.Invoke(this.devices[remove], BLEDeviceChangeEnum.BLEDEVICE_REMOVED);
					this.devices.Remove(remove);
				}
			}
			// Rearmed outside the lock for the next 12 second pass.
			forgetTimer.Change(12000, Timeout.Infinite);
		}

		/// <summary>
		/// Called when a BLE Advertisement is received.
		/// </summary>
		/// <param name="sender">Sender obect.</param>
		/// <param name="args">Advertisement arguments object.</param>
		private async void OnAdvertisementReceivedAsync(BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementReceivedEventArgs args)
		{
			// The task is discarded, so exceptions from it are not observed here.
			_ = AdvertisementReceivedAsync(args.BluetoothAddress, args.AdvertisementType, args.Advertisement);
		}

		// only for unittest
		internal async Task AdvertisementReceivedAsync(ulong bluetoothAddress, BluetoothLEAdvertisementType advertisementType, BluetoothLEAdvertisement advertisement, Func<ulong, BLEDevice.BluetoothProductID, BLEDevice> bleDeviceFactory = null)
		{
			// The default factory builds a real BLEDevice; tests can pass their own to avoid
			// reading from a device.
			if (bleDeviceFactory == null)
				bleDeviceFactory = (address, productID) => new BLEDevice(address, productID);

			lock (this.devices)
			{
				if (!this.isScanning)
				{
					// shouldn't happen, but just in case
					Log("BLEManager advertisment received while not scanning");
					return;
				}

				if (this.devicesUnderInvestigation.ContainsKey(bluetoothAddress))
				{
					return;
				}
				// Claims the address; the early return below releases it itself, and the other
				// paths reach the release at the end.
				this.devicesUnderInvestigation[bluetoothAddress] = true;
			}
			// If a known device has no BLEName yet and this advertisement carries one, the name is
			// stored and the rest of the advertisement is ignored.
			string name = advertisement.LocalName;
			if (!string.IsNullOrEmpty(name))
			{
				if (this.devices.ContainsKey(bluetoothAddress))
				{
					if (string.IsNullOrEmpty(this.devices[bluetoothAddress].BLEName))
					{
						this.devices[bluetoothAddress].BLEName = name;
						lock (this.devices)
						{
							this.devicesUnderInvestigation.Remove(bluetoothAddress);
						}
						return;
					}
				}
			}
			IList<BluetoothLEManufacturerData> l = advertisement.ManufacturerData;
			// Only the first manufacturer record is examined.
			if (l.Count > 0)
			{
				BluetoothLEManufacturerData m = l[0];
				if (m.CompanyId == 0x1CA)
				{
					byte[] data = new byte[m.Data.Length];
					using (var reader = DataReader.FromBuffer(m.Data))
					{
						reader.ReadBytes(data);
					}

					if (data.Length > 0)
					{
						// A first byte of 0xFF marks an info record; any other first byte is taken
						// as the product ID, with the last byte as status.
						if (data[0] == 0xFF)
						{
							lock (this.devices)
							{
								//Serial number data sent as service data
								if (this.devices.ContainsKey(bluetoothAddress))
								{
									if (string.IsNullOrEmpty(this.devices[bluetoothAddress].SerialNumber) && data.Length >= 2)
									{
										//Parse serial number
										int sernumLength = (data[1] & 0x0F);
										if (data.Length >= 2 + sernumLength)
										{
											byte[] sernumBytes = new byte[sernumLength];
											System.Buffer.BlockCopy(data, 2, sernumBytes, 0, sernumLength);

											if ((data[1] & 0x10) > 0) //serial number
											{
												string SN = new System.Text.UTF8Encoding().GetString(sernumBytes);
												this.devices[bluetoothAddress].SerialNumber = SN;
											}
											else if ((data[1] & 0x20) > 0 && data.Length >= 8) //software version
											{
												string version = data[2].ToString() + "." + data[3].ToString() + ".";
												version += ((data[4] << 8) + data[5]).ToString() + ".";
												version += ((data[6] << 8) + data[7]).ToString();
												this.devices[bluetoothAddress].SoftwareVersion = version;
											};
											// This block runs only while SerialNumber was empty,
											// so ADDED fires once, when the serial number first
											// becomes known.
											if (!string.IsNullOrEmpty(this.devices[bluetoothAddress].SerialNumber) && this.detectionFilter.ContainsKey(this.devices[bluetoothAddress].ProductID))
											{
												DeviceUpdated?.Invoke(this.devices[bluetoothAddress], BLEDeviceChangeEnum.BLEDEVICE_ADDED);
											}
										}
										else
										{
											Log("BLEManager received truncated serial number data in Zalrevel device advertisement");
										}
									}
								}
							}

						}
						else
						{
							lock (this.devices)
							{
								if (!this.devices.ContainsKey(bluetoothAddress))
								{
									// A first sighting records the device without an event; ADDED
									// waits for the serial number record.
									this.devices[bluetoothAddress] = new BLEDevice(bluetoothAddress, (BLEDevice.BluetoothProductID)data[0]);
									this.devices[bluetoothAddress].UpdateStatus(data[data.Length - 1]);
									this.devices[bluetoothAddress].BLEName = advertisement.LocalName;
								}
								else if (!String.IsNullOrEmpty(this.devices[bluetoothAddress].SerialNumber) && this.detectionFilter.ContainsKey(this.devices[bluetoothAddress].ProductID))
								{
									// Updates are reported only for identified, filtered devices,
									// and only when the update call returns true.
									if (this.devices[bluetoothAddress].UpdateStatus(data[data.Length - 1]))
									{
										DeviceUpdated?.Invoke(this.devices[bluetoothAddress], BLEDeviceChangeEnum.BLEDEVICE_BATTERY_OR_UPDATE_STATUS);
									}
									if (this.devices[bluetoothAddress].UpdateProductID((BLEDevice.BluetoothProductID)data[0]))
									{
										DeviceUpdated?.Invoke(this.devices[bluetoothAddress], BLEDeviceChangeEnum.BLE_DEVICE_PRODUCT_ID_CHANGE);
									};
								};
							}
						}
					}
					else
					{
						Log("BLEManager found no manufacturer data in Zalrevel device advertisement");
					}
				}
			}
			else
			{
				// Without manufacturer data, a PC is recognized by its service UUID.
				foreach (Guid g in advertisement.ServiceUuids)
				{
					if (g == Guid.Parse("00000400-d746-4092-84e7-dad34863fe4a"))
					{
						lock (this.devices)
						{
							if (this.devices.ContainsKey(bluetoothAddress))
							{
								// A known PC only has LastSeen refreshed; its name is not re-read.
								this.devices[bluetoothAddress].LastSeen = DateTime.UtcNow;
								break;
							}
						}

						BLEDevice device = bleDeviceFactory(bluetoothAddress, BLEDevice.BluetoothProductID.PRODUCT_PC);
						// The lock is not held across the await, but the address stays claimed, so
						// no second read starts for it.
						string pcName = await device.GetFullName();

						if (String.IsNullOrEmpty(pcName))
						{
							Log("BLEManager failed to read full name from PC");
							break;
						}

						device.Name = pcName;
						// The full name serves as both Name and SerialNumber.
						device.SerialNumber = pcName;

						lock (this.devices)
						{
							this.devices[bluetoothAddress] = device;
						}
						if (this.detectionFilter.ContainsKey(this.devices[bluetoothAddress].ProductID))
						{
							DeviceUpdated?.Invoke(device, BLEDeviceChangeEnum.BLEDEVICE_ADDED);
						}
						break;
					}
				}
			}
			lock (this.devices)
			{
				// Releases the claim so later advertisements for this address are processed.
				this.devicesUnderInvestigation.Remove(bluetoothAddress);
			}
		}

		/// <summary>
		/// Devices are disposed but left in the dictionary.
		/// </summary>
		public void Dispose()
		{
			Log("Disposing BLEManager");
			this.StopScan();
			lock (this.devices)
			{
				foreach (BLEDevice device in this.devices.Values)
				{
					device.Dispose();
				}
			}
		}
	}
}
