// Stand-in for the simulator's RPC service (ISapsManikinService): the simulator is a host program that commands
// the manikins and can't be had, so this plain service lets the RPC client (001/009) run against this machine.
// It keeps in memory what the clients rely on: registered clients, parameters with their values and versions,
// subscriptions, each with its own parameter list (a client numbers a list's parameters in the order it adds them,
// so each subscription keeps that order), and each client's buffered parameter-list packets (for polling), alive data.
// Adding parameters names a list but no client: they go into each subscription of that list name (with one client
// per list name, the caller's). Parameter values travel as serialized parameter data whose first ushort is the
// version: each value set gets the parameter's next version, and goes to every subscription that holds the parameter.
// A client that lost its connection registers again (the same type, host and process; another number after the '-')
// and adds its jobs again by the names it gave them: a job that its former registration still holds here resumes with
// the parameters it had, in their order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using NetCommonLib;
using NetDataLib;
using NetParamLibCS;
using NetRpcLib;
using NetRpcLib.Wcf;

namespace SimulatorServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class SimulatorService : ISapsManikinService
    {
        private class ServerParameter
        {
            public VariantData Data;
            public byte[] Value;
        }

        private class Subscription
        {
            public string ClientId;
            public string Uri;
            public string JobName;
            public string ListName;
            public uint PacketNr;
            /// <summary>The subscribed parameters (keys) in the order the client added them: their indexes in its packets.</summary>
            public readonly List<string> Keys = new List<string>();
        }

        private class Client
        {
            public ClientInfo Info;
            public readonly List<DataPacket> Pending = new List<DataPacket>();
        }

        private readonly object mLock = new object();
        private readonly DateTime mStart = DateTime.Now;
        private readonly Dictionary<string, ServerParameter> mParameters = new Dictionary<string, ServerParameter>();
        private readonly List<Subscription> mSubscriptions = new List<Subscription>();
        private readonly Dictionary<string, Client> mClients = new Dictionary<string, Client>();
        private int mLastLockId;

        /// <summary>
        /// Defines a parameter with its initial value, given as plain text ("12", "1.5", "true", any string);
        /// document parameters start shown and enabled.
        /// </summary>
        public void DefineParameter(ParameterType aType, VariantType aVariantType, string aName, string aValue)
        {
            var stream = new MemoryStream();
            DataSerialization.PushUShortOntoStream(stream, 1);
            if (aType == ParameterType.Doc)
            {
                DataSerialization.PushBoolOntoStream(stream, true);
                DataSerialization.PushIntOntoStream(stream, 0);
                DataSerialization.PushBoolOntoStream(stream, true);
                DataSerialization.PushIntOntoStream(stream, 0);
            }
            switch (aVariantType)
            {
                case VariantType.Double:
                    DataSerialization.PushDoubleOntoStream(stream, double.Parse(aValue, CultureInfo.InvariantCulture));
                    break;
                case VariantType.String:
                    DataSerialization.PushStringOntoStream(stream, aValue);
                    break;
                case VariantType.Bool:
                case VariantType.EventBool:
                    if (aType == ParameterType.Doc)
                    {
                        DataSerialization.PushBoolOntoStream(stream, aValue == "1" || aValue.ToLowerInvariant() == "true");
                        break;
                    }
                    goto default;
                case VariantType.Undefined:
                    break;
                default:
                    DataSerialization.PushIntOntoStream(stream, int.Parse(aValue, CultureInfo.InvariantCulture));
                    break;
            }
            lock (mLock)
            {
                mParameters[Key(aName, (int)aType)] = new ServerParameter
                {
                    Data = new VariantData { mHostName = "Server", mParameterName = aName, mDescription = aName, mParameterType = (int)aType, mVariantType = (int)aVariantType },
                    Value = stream.ToArray()
                };
            }
        }

        /// <summary>Reads definitions, one a line: ParameterType;VariantType;name;initial value (# starts a comment).</summary>
        public void LoadDefinitions(string aPath)
        {
            foreach (var line in File.ReadAllLines(aPath).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var fields = line.Split(new[] { ';' }, 4);
                if (fields.Length < 4)
                {
                    throw new FormatException(aPath + ": expected ParameterType;VariantType;name;value in \"" + line + "\"");
                }
                DefineParameter((ParameterType)Enum.Parse(typeof(ParameterType), fields[0]), (VariantType)Enum.Parse(typeof(VariantType), fields[1]), fields[2], fields[3]);
            }
        }

        public bool IsServerConnectionOk()
        {
            return true;
        }

        public AliveData GetServerAliveData()
        {
            return new AliveData { mSender = HostNameInfo.GetBonjourAndAliveDataName(), mTimeStamp = DateTime.Now };
        }

        public string GetServerTime()
        {
            return DateTime.Now.ToString(CultureInfo.InvariantCulture);
        }

        public void registerClientInfo(ClientInfo clientInfo)
        {
            lock (mLock)
            {
                mClients[clientInfo.ClientId] = new Client { Info = clientInfo };
            }
        }

        public void removeClient(string clientId)
        {
            lock (mLock)
            {
                mClients.Remove(clientId);
                mSubscriptions.RemoveAll(s => s.ClientId == clientId);
            }
        }

        public ClientInfo[] getRegisteredClientInfos()
        {
            lock (mLock)
            {
                return mClients.Values.Select(c => c.Info).ToArray();
            }
        }

        public int GetNewLockId()
        {
            lock (mLock)
            {
                return ++mLastLockId;
            }
        }

        public long SetException(ExceptionData aException)
        {
            Console.WriteLine("Exception from " + aException.mSender + ": " + aException);
            return (long)(DateTime.Now - mStart).TotalMilliseconds;
        }

        /// <returns>0 if OK, -1 for an unknown client or no job name, -2 if the client already has the job.</returns>
        public int AddSubscription(string aClientId, string aClientListeningUri, int aFormatterType, bool aSendOnChange,
            int aSendInterval, string aJobName, string aParameterListName)
        {
            lock (mLock)
            {
                if (aClientId == null || !mClients.ContainsKey(aClientId) || string.IsNullOrEmpty(aJobName))
                {
                    return -1;
                }
                if (mSubscriptions.Any(s => s.ClientId == aClientId && s.JobName == aJobName))
                {
                    return -2;
                }
                var subscription = new Subscription { ClientId = aClientId, Uri = aClientListeningUri, JobName = aJobName, ListName = aParameterListName };
                var former = mSubscriptions.FirstOrDefault(s => s.JobName == aJobName && s.ClientId != aClientId && Registration(s.ClientId) == Registration(aClientId));
                if (former != null)
                {
                    subscription.Keys.AddRange(former.Keys);
                    mSubscriptions.Remove(former);
                }
                mSubscriptions.Add(subscription);
                return 0;
            }
        }

        public int RemoveSubscription(string aJobName, string aListeningUri)
        {
            lock (mLock)
            {
                return mSubscriptions.RemoveAll(s => s.JobName == aJobName && s.Uri == aListeningUri) > 0 ? 0 : -1;
            }
        }

        public ParameterListEntry[] GetParameterListEntries(string aParameterListName, int start, int count)
        {
            lock (mLock)
            {
                // the newest subscription of that list: the caller's, which asks right after subscribing
                var subscription = mSubscriptions.LastOrDefault(s => s.ListName == aParameterListName);
                var list = subscription != null ? subscription.Keys : new List<string>();
                return list.Skip(start).Take(count).Select((key, i) => new ParameterListEntry { mId = start + i, mData = Describe(mParameters[key]) }).ToArray();
            }
        }

        public VariantData[] AddParameterToSubscription(string aParameterListName, string aParameterName, int aParameterType, int aSendBehavior)
        {
            return AddParametersToSubscription(aParameterListName, new[] { new ParamSubscribeInfo { aParameterName = aParameterName, aParameterType = aParameterType } }, aSendBehavior);
        }

        /// <returns>The definitions of the parameters the server knows, now in the list.</returns>
        public VariantData[] AddParametersToSubscription(string aParameterListName, ParamSubscribeInfo[] aParameterList, int aSendBehavior)
        {
            lock (mLock)
            {
                var lists = mSubscriptions.Where(s => s.ListName == aParameterListName).Select(s => s.Keys).ToList();
                var added = new List<VariantData>();
                foreach (var info in aParameterList)
                {
                    var key = Key(info.aParameterName, info.aParameterType);
                    ServerParameter parameter;
                    if (!mParameters.TryGetValue(key, out parameter))
                    {
                        continue;
                    }
                    foreach (var list in lists.Where(l => !l.Contains(key)))
                    {
                        list.Add(key);
                    }
                    added.Add(Describe(parameter));
                }
                return added.ToArray();
            }
        }

        public string GetParameterValue(string aParameterName, int aParameterType)
        {
            lock (mLock)
            {
                ServerParameter parameter;
                return mParameters.TryGetValue(Key(aParameterName, aParameterType), out parameter) ? Convert.ToBase64String(parameter.Value) : "";
            }
        }

        /// <summary>Sets a value (Base64 of the serialized data); a parameter the server doesn't know yet is defined by it.</summary>
        public int SetParameterValue(string aParameterId, int aParameterType, string aParameterValue)
        {
            var value = Convert.FromBase64String(aParameterValue);
            lock (mLock)
            {
                var key = Key(aParameterId, aParameterType);
                ServerParameter parameter;
                if (!mParameters.TryGetValue(key, out parameter))
                {
                    parameter = new ServerParameter { Data = new VariantData { mHostName = "Server", mParameterName = aParameterId, mDescription = aParameterId, mParameterType = aParameterType }, Value = new byte[2] };
                    mParameters[key] = parameter;
                }
                if (value.Length >= 2)
                {
                    var version = BitConverter.GetBytes((ushort)(BitConverter.ToUInt16(parameter.Value, 0) + 1));
                    value[0] = version[0];
                    value[1] = version[1];
                }
                parameter.Value = value;
                foreach (var subscription in mSubscriptions)
                {
                    var index = subscription.Keys.IndexOf(key);
                    if (index >= 0)
                    {
                        Queue(subscription, new[] { index });
                    }
                }
            }
            return 0;
        }

        public int SetParameterValueSynchronous(string aParameterId, int aParameterType, string aParameterValue)
        {
            return SetParameterValue(aParameterId, aParameterType, aParameterValue);
        }

        public void ResendJob(string aJobName)
        {
            lock (mLock)
            {
                foreach (var subscription in mSubscriptions.Where(s => s.JobName == aJobName))
                {
                    Queue(subscription, Enumerable.Range(0, subscription.Keys.Count));
                }
            }
        }

        public void ResendParameterValue(string aParameterId, int aParameterType)
        {
            lock (mLock)
            {
                var key = Key(aParameterId, aParameterType);
                foreach (var subscription in mSubscriptions.Where(s => s.Keys.Contains(key)))
                {
                    Queue(subscription, new[] { subscription.Keys.IndexOf(key) });
                }
            }
        }

        public DataPacket[] GetParameterListUpdates(string clientId)
        {
            lock (mLock)
            {
                Client client;
                if (clientId == null || !mClients.TryGetValue(clientId, out client))
                {
                    throw new FaultException<UnknownClientException>(new UnknownClientException("Unknown client " + clientId), "Unknown client");
                }
                var packets = client.Pending.ToArray();
                client.Pending.Clear();
                return packets;
            }
        }

        public CompressedDataPacket[] GetCompressedParameterListUpdates(string clientId)
        {
            return GetParameterListUpdates(clientId).Select(p => new CompressedDataPacket(p)).ToArray();
        }

        /// <summary>A client's id without the number of its registration: its type, host and process.</summary>
        private static string Registration(string aClientId)
        {
            return aClientId.Substring(0, Math.Max(0, aClientId.LastIndexOf('-')));
        }

        private static string Key(string aName, int aType)
        {
            return aType + "_" + aName;
        }

        /// <summary>A copy of a parameter's definition with its value, Base64 as "b64_...".</summary>
        private static VariantData Describe(ServerParameter aParameter)
        {
            var data = new VariantData();
            data.Update(aParameter.Data);
            data.mValue = "b64_" + Convert.ToBase64String(aParameter.Value);
            return data;
        }

        /// <summary>Buffers, for the subscription's client, a packet with the list entries at these indexes.</summary>
        private void Queue(Subscription aSubscription, IEnumerable<int> aIndexes)
        {
            Client client;
            if (!mClients.TryGetValue(aSubscription.ClientId, out client))
            {
                return;
            }
            var list = aSubscription.Keys;
            var stream = new MemoryStream();
            foreach (var index in aIndexes)
            {
                DataSerialization.PushUShortOntoStream(stream, (ushort)index);
                DataSerialization.PushStringOntoStream(stream, DataSerialization.DefaultEncoding.GetString(mParameters[list[index]].Value));
            }
            var packet = new DataPacket();
            packet.mJobData.mName = aSubscription.JobName;
            packet.mJobData.mPacketNr = ++aSubscription.PacketNr;
            packet.mContentsData.mName = "SP";
            packet.mContentsData.mFormatterVersion = "0";
            packet.mContentsData.mLayoutKind = LayoutKind.BinaryV1Enhanced;
            packet.mContentsData.SetBinary(stream.ToArray());
            client.Pending.Add(packet);
        }
    }
}
