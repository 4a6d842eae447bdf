/*
 * Base class for a named, typed network parameter whose value is held as a string in a VariantData
 * and read by subclasses as a byte stream. A value change arrives through SetValue, which stamps
 * the time, calls each registered managed and unmanaged callback with the value bytes, then raises
 * the property-changed event. The constructor subscribes Deserialize to that event first, so
 * subclasses re-parse the new bytes before outside listeners run. Each serialized value starts
 * with a ushort version number that DeserializeData checks against the last accepted one. Setting
 * paramValue either forwards the value through the SetParamCall delegate or, with no delegate,
 * applies it locally.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    public class Parameter : INotifyPropertyChanged
    {
        /// <summary>
        /// Both subscriber lists only grow: nothing here removes entries, and a delegate added
        /// twice is called twice per change.
        /// </summary>
        private List<ByteArrayDelegate> mManagedSubscribers;
        private List<OnChangeCallback> mUnmanagedSubscribers;

        /// <summary>
        /// All Parameters with changes to anything but their value
        /// need to set this to true to get the destination done to them
        /// </summary>
        private bool canWrite = true;

        /// <summary>
        /// Backs both NotifyPropertyChanged and the explicit
        /// INotifyPropertyChanged.PropertyChanged, so Deserialize and external subscribers share
        /// one invocation list.
        /// </summary>
        protected event PropertyChangedEventHandler ParameterPropertyChanged;

        /// <summary>
        /// Raised with PropertyChanged("paramValue"): WinForms binding under Mono follows a data source through
        /// its "<property>Changed" events only, not INotifyPropertyChanged.
        /// </summary>
        public event EventHandler paramValueChanged;

        public bool CanWrite
        {
            get
            {
                return canWrite;
            }
            set
            {
                canWrite = value;
            }
        }

        protected void NotifyPropertyChanged(String info)
        {
            if (ParameterPropertyChanged != null)
            {
                ParameterPropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Ticks of the last SetValue that changed the value; 0 means it has never changed.
        /// </summary>
        protected long mTimeStamp;
        /// <summary>
        /// Version of the last accepted serialized value, used by CompareVersion and replaced
        /// whenever DeserializeData gets past its checks.
        /// </summary>
        private ushort mVersionNr = 0;
        /// <summary>
        /// When true, DeserializeData accepts a same or older version instead of rejecting it.
        /// </summary>
        internal bool mIsLocalParameter = false;
        protected VariantData mVariantData;

        private String mUniqueId;
        protected SetParamCall mSetParamCall;

        public Parameter(VariantData aVariantData, SetParamCall aSetParamCall)
        {
            mManagedSubscribers = new List<ByteArrayDelegate>();
            mUnmanagedSubscribers = new List<OnChangeCallback>();
            mSetParamCall = aSetParamCall;
            mVariantData = aVariantData;
            // Type digit plus name. For example, type 3 and name "Speed" give char 51 '3', so
            // "3_Speed"; type 10 gives ':' (char 58). ParameterList.GetParameter builds the same
            // key, so the two formats must stay in step.
            mUniqueId = ((char) (mVariantData.mParameterType + 48)).ToString() + "_" + mVariantData.mParameterName;
            mTimeStamp = 0;
            // Subscribed before any outside listener can attach, so a value change is re-parsed
            // into subclass fields before others are told.
            ParameterPropertyChanged += Deserialize;
        }

        public Parameter(ParameterType aParameterType, String aName, String aDescription, SetParamCall aSetParamCall)
        {
            mManagedSubscribers = new List<ByteArrayDelegate>();
            mUnmanagedSubscribers = new List<OnChangeCallback>();
            mSetParamCall = aSetParamCall;
            mVariantData = new VariantData();
            mVariantData.mParameterName = aName;
            mVariantData.mDescription = aDescription;
            mVariantData.mParameterType = (int) aParameterType;
            mUniqueId = ((char) ((int) aParameterType + 48)).ToString() + "_" + mVariantData.mParameterName;
            mTimeStamp = 0;
            ParameterPropertyChanged += Deserialize;
        }

        public void Deserialize(Object sender, EventArgs args)
        {
            // Parses the current string value's bytes with version checking on (unpack false), so
            // a repeated or older version is ignored for non-local parameters.
            var l_InputStream = new MemoryStream(mVariantData.GetValueBytes());
            var l_Unpack = false;
            DeserializeData(l_InputStream, ref l_Unpack);
        }

        public int AddOnChangeCallback(ByteArrayDelegate aByteArrayDelegate)
        {
            if (null == aByteArrayDelegate)
            {
                return -1;
            }
            mManagedSubscribers.Add(aByteArrayDelegate);
            return 0;
        }

        public int AddOnChangeCallback(ByteArrayIndexDelegate aByteArrayIndexDelegate, int aParameterIndex)
        {
            if (null == aByteArrayIndexDelegate)
            {
                return -1;
            }


            OnChangeCallback l_OnChangeCallback;
            l_OnChangeCallback.mFunctionPointer = aByteArrayIndexDelegate;
            l_OnChangeCallback.mParameterIndex = aParameterIndex;
            mUnmanagedSubscribers.Add(l_OnChangeCallback);
            return 0;
        }

        public long GetTimeSinceLastChange()
        {
            if (mTimeStamp <= 0)
            {
                return -1;
            }
            // Ticks are 100 ns, so dividing by 10,000 gives milliseconds: a difference of
            // 25,000,000 ticks returns 2500. The method returns -1 until the first change.
            return (DateTime.Now.Ticks - mTimeStamp)/10000;
        }

        public String Description
        {
            get
            {
                return mVariantData.mDescription;
            }
        }

        public String Name
        {
            get
            {
                return mVariantData.mParameterName;
            }
        }

        public String HostName
        {
            get
            {
                return mVariantData.mHostName;
            }
        }

        public ParameterType Type
        {
            get
            {
                return (ParameterType) mVariantData.mParameterType;
            }
        }

        public String UniqueId
        {
            get
            {
                return mUniqueId;
            }
        }

        public VariantData VariantData
        {
            get
            {
                return mVariantData;
            }
        }


        public virtual bool DeserializeData(MemoryStream data, ref bool unpackEverything)
        {
            try
            {
                UInt16 l_ReceivedVersionNr = 0;
                if (!DataSerialization.GetUShortFromStream(data, ref l_ReceivedVersionNr))
                {
                    return false;
                }
                // A caller passing unpackEverything true skips the version check entirely, as the
                // numeric subclasses do when loading their initial value.
                if (!unpackEverything)
                {
                    var compare = CompareVersion(l_ReceivedVersionNr);
                    // A same or older version is rejected unless the parameter is local. The
                    // version field has already been consumed from the stream, so a subclass that
                    // keeps reading after a false return reads its own next field.
                    if (compare <= 0 && !mIsLocalParameter)
                    {
                        return false;
                    }
                    // A jump of more than one version sets unpackEverything. The subclass
                    // overrides read this as a signal to keep reading even after a false return
                    // here, and not to stop after firing change events.
                    if (compare == 2)
                    {
                        unpackEverything = true;
                    }
                }
                // Reached for results 1 and 2, and for rejected results on local parameters. The
                // stored number becomes the base for the next comparison.
                mVersionNr = l_ReceivedVersionNr;
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        public virtual bool SerializeData(MemoryStream stream)
        {
            try
            {
                // Writes a version field of 0 as the header. Subclasses append their own fields
                // after it, in the same order their DeserializeData reads them.
                DataSerialization.PushUShortOntoStream(stream, 0);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serialize all data in to a string.
        /// </summary>
        /// <returns>A string with all the stored parameter data serialized into it.</returns>
        public String Serialize()
        {
            // An empty string is the failure signal that the subclass setters check before sending
            // anything.
            var l_MemorySrteam = new MemoryStream();
            if (!SerializeData(l_MemorySrteam))
            {
                l_MemorySrteam.Close();
                return "";
            }
            l_MemorySrteam.Close();
            // ToArray still works after Close on a MemoryStream. The bytes become text through
            // DataSerialization.DefaultEncoding, the same encoding ParameterList.SetParameterValue
            // uses to turn bytes back into text.
            return DataSerialization.DefaultEncoding.GetString(l_MemorySrteam.ToArray());
        }

        public virtual int SetValue(String aValue)
        {
            // An identical string returns early, with no timestamp, no callbacks and no change
            // events.
            if (aValue == mVariantData.mValue)
            {
                return 0;
            }

            mTimeStamp = DateTime.Now.Ticks;

            // If one callback throws, the callbacks after it are skipped, but the exception is
            // reported and the change events below still fire. Each callback gets the result of
            // its own GetValueBytes call.
            try
            {
                mVariantData.mValue = aValue;
                foreach (ByteArrayDelegate l_ByteArrayDelegate in mManagedSubscribers)
                {
                    l_ByteArrayDelegate(mVariantData.GetValueBytes());
                }
                // Inform any unmanaged code
                foreach (OnChangeCallback l_ByteArrayDelegate in mUnmanagedSubscribers)
                {
                    l_ByteArrayDelegate.mFunctionPointer(mVariantData.GetValueBytes(), l_ByteArrayDelegate.mParameterIndex);
                }
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
            }
            // Runs Deserialize (subscribed in the constructor) and then the other PropertyChanged
            // subscribers; paramValueChanged follows for binding under Mono.
            NotifyPropertyChanged(nameof(paramValue));
            paramValueChanged?.Invoke(this, EventArgs.Empty);
            return 0;
        }

        public virtual String paramValue
        {
            get
            {
                return mVariantData.mValue;
            }
            set
            {
                // With a SetParamCall, the value is handed to it together with host, name and
                // type, and the local value is not changed here. Without one, it is applied at
                // once through SetValue.
                lock (this)
                {
                    if (mSetParamCall != null)
                    {
                        mSetParamCall(mVariantData.mHostName, mVariantData.mParameterName, mVariantData.mParameterType,
                            value);
                    }
                    else
                    {
                        SetValue(value);
                    }
                }
            }
        }

        public override string ToString()
        {
            return paramValue;
        }

        /// <summary>
        /// Returns 0 for the same version and 1 for exactly the next one, with ushort wrap: stored
        /// 65535 and received 0 gives 1. It returns 2 for a newer version further ahead and -1
        /// otherwise. For example, stored 10 and received 50 gives 2; stored 50 and received 10
        /// gives -1.
        /// </summary>
        private int CompareVersion(UInt16 receivedVersionNr)
        {
            if (receivedVersionNr == mVersionNr)
                return 0;
            if (receivedVersionNr == (UInt16) (mVersionNr + 1))
                return 1;
            // A gap over half the ushort range counts as wrap-around. Stored 64000 and received
            // 100 is a gap of 63900; since 100 < 2000 and 64000 > 63000, it is newer (2). A large
            // gap outside those two bands returns -1.
            var diff = Math.Abs(mVersionNr - receivedVersionNr) > 32768;
            if ((diff && receivedVersionNr < 2000 && mVersionNr > 63000) ||
                (!diff && receivedVersionNr > mVersionNr))
                return 2;
            return -1;
        }

        #region INotifyPropertyChanged Members

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                ParameterPropertyChanged += value;
            }
            remove
            {
                ParameterPropertyChanged -= value;
            }
        }

        #endregion
    }
}
