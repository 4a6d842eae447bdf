/*
 * Holds one access point's settings as strings, filled either from the registry key of a wireless
 * network adapter or from an XML element, and written back out as XML. GetReg80211Key finds the
 * adapter's driver key by scanning numbered subkeys, and GetChannel, ReadSubsetFromRegistry,
 * GetDriverDesc and ReadSettingsFromRegistry all start from it. When no key is found, these return
 * 0, an empty dictionary or null, or change nothing. ExportCompleteProfile and ReadSettingsFromXML
 * use the same element names in the same order, so XML written by one can be read by the other.
 */
using System;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Xml;

namespace ObsaVex
{
    public class RalinkAPSettingsSubSet
    {
        /// <summary>
        /// Fields hold raw text; a value read from the registry with a default of 0 becomes the
        /// string 0 when it is absent.
        /// </summary>
        string theIsDHCPActive;
        string theDesc;
        string theRadio;
        string theMode;
        string theWLanSupport;
        string theSSID;
        string theChannel;
        string theLanIP;
        string theLanSubnet;
        string theLanGW;
        string theWanConnType;
        string theWanDHCPClient;
        string theWanStaticIP;
        string theWanStaticIPSubnet;
        string theWanStaticGw;
        string theLanMacAddr;
        string theStationMacAddr;
        string theDeviceMacAddr;
        private string theMACAddress;

        const string stationProfileLocation = "Profile\\Station\\DEFAULT";

        public RalinkAPSettingsSubSet()
        {
        }

        public string GetDeviceDescription()
        {
            return theDesc;
        }

        /// <summary>
        /// Compares the stored text, so it follows the last ReadSettingsFromRegistry or
        /// ReadSettingsFromXML call.
        /// </summary>
        public bool IsOPMode()
        {
            return theWLanSupport == fa.fk.cr();
        }

        /// <summary>
        /// Reads the channel live from the registry rather than from the stored field. Returns 0
        /// when no adapter key is found, the value is missing, or it does not parse as an unsigned
        /// integer; a missing value already reads as 0 through ReadSubsetFromRegistry's default.
        /// </summary>
        public uint GetChannel()
        {
            Dictionary<string, string> settingsDict = ReadSubsetFromRegistry(new string[] { fa.fk.cS() });
            try
            {
                string newChennel;
                if (settingsDict.TryGetValue(fa.fk.cS(), out newChennel))
                {
                    return UInt32.Parse(newChennel);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Changes only the stored field that ExportCompleteProfile writes; the registry and
        /// GetChannel are not affected.
        /// </summary>
        public void SetChannel(uint newChannel)
        {
            theChannel = newChannel.ToString();
        }

        /// <summary>
        /// The element order must match ReadSettingsFromXML, which reads elements in sequence by
        /// name.
        /// </summary>
        public void ExportCompleteProfile(XmlWriter xw)
        {
            xw.WriteStartElement(fa.fk.cs());
            xw.WriteElementString(fa.fk.cT(), theIsDHCPActive);
            xw.WriteElementString(fa.fk.ct(), theDesc);
            xw.WriteElementString(fa.fk.cU(), theRadio);
            xw.WriteElementString(fa.fk.cu(), theMode);
            xw.WriteElementString(fa.fk.cV(), theWLanSupport);
            xw.WriteElementString(fa.fk.cv(), theSSID);
            xw.WriteElementString(fa.fk.cS(), theChannel);
            xw.WriteElementString(fa.fk.cW(), theLanIP);
            xw.WriteElementString(fa.fk.cw(), theLanSubnet);
            xw.WriteElementString(fa.fk.cX(), theLanGW);
            xw.WriteElementString(fa.fk.cx(), theWanConnType);
            xw.WriteElementString(fa.fk.cY(), theWanDHCPClient);
            xw.WriteElementString(fa.fk.cy(), theWanStaticIP);
            xw.WriteElementString(fa.fk.cZ(), theWanStaticIPSubnet);
            xw.WriteElementString(fa.fk.cz(), theWanStaticGw);
            xw.WriteElementString(fa.fk.DA(), theLanMacAddr);
            xw.WriteElementString(fa.fk.Da(), theStationMacAddr);
            xw.WriteElementString(fa.fk.DB(), theDeviceMacAddr);
            xw.WriteEndElement();
        }

        public static string GetDriverDesc()
        {
            Lleap.Common.Abstractions.IRegistryKey reg80211 = GetReg80211Key();
            if (reg80211 == null) return null;
            return reg80211.GetValue(fa.fk.Db(), null) as string;
        }

        /// <summary>
        /// Subkeys are tried as 0, 1, 2 and so on, formatted with the fa.fk.DD() format, and the
        /// scan stops at the first index that does not exist. A key qualifies only if it has a
        /// value named by cW and its Dc value equals the Id of a network interface present now. The
        /// first such key is returned, otherwise null.
        /// </summary>
        private static Lleap.Common.Abstractions.IRegistryKey GetReg80211Key()
        {
            Lleap.Common.Abstractions.IRegistryKey currentControlSet = Lleap.Common.Abstractions.RegistryAccessor.LocalMachine.OpenSubKey(fa.fk.DC(), false);
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            // find the driver key in the registry that belongs to one of the present network interfaces

            int K = 0; // driver "id"
            Lleap.Common.Abstractions.IRegistryKey key;
            while ((key = currentControlSet.OpenSubKey(K.ToString(fa.fk.DD()), false)) != null)
            {
                if (key.GetValue(fa.fk.cW(), null) != null)
                {
                    string driverDesc = key.GetValue(fa.fk.Dc(), null) as string;
                    foreach (NetworkInterface item in nics)
                    {
                        if (item.Id == driverDesc)
                        {
                            return key; // located correct key to use in registry for network device.
                        }
                    }
                }
                K++;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty dictionary when no adapter key exists. A missing value becomes the
        /// string 0, and a name repeated in keys makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<string, string> ReadSubsetFromRegistry(string[] keys)
        {
            Lleap.Common.Abstractions.IRegistryKey reg80211 = GetReg80211Key();

            Dictionary<string, string> returnDict = new Dictionary<string, string>();
            if (reg80211 != null)
            {
                foreach (string item in keys)
                {
                    returnDict.Add(item, reg80211.GetValue(item, 0).ToString());
                }
            }
            return returnDict;
        }

        /// <summary>
        /// Only keyBase and writeable are used; the subkey is opened under the fixed fa.fk.Dd()
        /// name and may be null.
        /// </summary>
        private Lleap.Common.Abstractions.IRegistryKey GetAdvancedKeyIn(Lleap.Common.Abstractions.IRegistryKey keyBase, bool writeable, bool restore)
        {
            return keyBase.OpenSubKey(fa.fk.Dd(), writeable);
        }

        /// <summary>
        /// Leaves every field unchanged when no adapter key is found. The description comes from
        /// the Db value, the same one GetDriverDesc returns.
        /// </summary>
        public void ReadSettingsFromRegistry()
        {
            Lleap.Common.Abstractions.IRegistryKey reg80211 = GetReg80211Key();
            if (reg80211 == null)
            {
                return;
            }

            theIsDHCPActive = reg80211.GetValue(fa.fk.cT(), 0).ToString();
            theDesc = reg80211.GetValue(fa.fk.Db(), 0).ToString();
            theRadio = reg80211.GetValue(fa.fk.cU(), 0).ToString();
            theMode = reg80211.GetValue(fa.fk.cu(), 0).ToString();
            theWLanSupport = reg80211.GetValue(fa.fk.cV(), 0).ToString();
            theSSID = reg80211.GetValue(fa.fk.cv(), 0).ToString();
            theChannel = reg80211.GetValue(fa.fk.cS(), 0).ToString();
            theLanIP = reg80211.GetValue(fa.fk.cW(), 0).ToString();
            theLanSubnet = reg80211.GetValue(fa.fk.cw(), 0).ToString();
            theLanGW = reg80211.GetValue(fa.fk.cX(), 0).ToString();
            theWanConnType = reg80211.GetValue(fa.fk.cx(), 0).ToString();
            theWanDHCPClient = reg80211.GetValue(fa.fk.cY(), 0).ToString();
            this.theMACAddress = reg80211.GetValue(fa.fk.Dc(), null) as string;

            // When the WLan-support text equals the DE value, network values are taken from the
            // advanced subkey if it is present, each with its own default; the channel falls back
            // to the value just read from the main key.
            if (theWLanSupport == fa.fk.DE())
            {
                Lleap.Common.Abstractions.IRegistryKey adv = this.GetAdvancedKeyIn(reg80211, false, false);
                if (adv != null)
                {
                    theLanIP = adv.GetValue(fa.fk.cW(), fa.fk.c()).ToString(); // ip address
                    theWanConnType = adv.GetValue(fa.fk.cx(), 0).ToString();
                    theWanDHCPClient = adv.GetValue(fa.fk.cY(), 0).ToString();
                    theIsDHCPActive = adv.GetValue(fa.fk.cT(), 1).ToString();
                    theChannel = adv.GetValue(fa.fk.cS(), theChannel).ToString(); // the channel

                    // An empty IP is replaced with the De text, and the method returns.
                    if (theLanIP == null || theLanIP.Length == 0)
                    {
                        theLanIP = fa.fk.De();
                        return;
                    }
                }
                else
                {
                    // Without an advanced subkey, fixed fallback texts are used for the LAN IP,
                    // WAN type, DHCP flags, static IP and channel.
                    theLanIP = fa.fk.DF();
                    theWanConnType = fa.fk.DE();
                    theWanDHCPClient = fa.fk.DE();
                    theWanStaticIP = fa.fk.c();

                    theIsDHCPActive = fa.fk.cr();

                    theChannel = fa.fk.Df();
                }
            }
        }

        /// <summary>
        /// Expects the reader on the start of the wrapping element. ReadElementString throws an
        /// XmlException when the next element has a different name, so a reordered or incomplete
        /// element fails partway through, with the earlier fields already set.
        /// </summary>
        public void ReadSettingsFromXML(XmlReader xr)
        {
            xr.ReadStartElement();
            this.theIsDHCPActive = xr.ReadElementString(fa.fk.cT());
            this.theDesc = xr.ReadElementString(fa.fk.ct());
            this.theRadio = xr.ReadElementString(fa.fk.cU());
            theMode = xr.ReadElementString(fa.fk.cu());
            theWLanSupport = xr.ReadElementString(fa.fk.cV());
            this.theSSID = xr.ReadElementString(fa.fk.cv());
            this.theChannel = xr.ReadElementString(fa.fk.cS());
            this.theLanIP = xr.ReadElementString(fa.fk.cW());
            this.theLanSubnet = xr.ReadElementString(fa.fk.cw());
            this.theLanGW = xr.ReadElementString(fa.fk.cX());
            this.theWanConnType = xr.ReadElementString(fa.fk.cx());
            this.theWanDHCPClient = xr.ReadElementString(fa.fk.cY());
            this.theWanStaticIP = xr.ReadElementString(fa.fk.cy());
            this.theWanStaticIPSubnet = xr.ReadElementString(fa.fk.cZ());
            this.theWanStaticGw = xr.ReadElementString(fa.fk.cz());
            this.theLanMacAddr = xr.ReadElementString(fa.fk.DA());
            this.theStationMacAddr = xr.ReadElementString(fa.fk.Da());
            this.theDeviceMacAddr = xr.ReadElementString(fa.fk.DB());
            xr.ReadEndElement();
        }
    }
}
