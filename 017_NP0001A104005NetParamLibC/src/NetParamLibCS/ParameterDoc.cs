/*
 * Parameter whose serialized value carries two flags, Show and Enabled, each followed by an int
 * lock id. After the base version header the layout is bool show, int show lock id, bool enabled,
 * int enabled lock id, and SerializeData and DeserializeData must keep that order. Each flag has a
 * received copy and a ToSend copy. The setters change only the ToSend copy, serialize both flags,
 * and pass the string to SetParamCall or SetValue; the received copy changes only when
 * DeserializeData reads bytes. Changes in the received flags raise private events reached through
 * the Add and Remove listener methods.
 */
using System;
using System.ComponentModel;
using System.IO;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    public class ParameterDoc : Parameter
    {
        /// <summary>
        /// Last received Enabled flag; enabledToSend holds the value the next Serialize writes.
        /// </summary>
        private bool enabled = false;
        private bool enabledToSend = false;
        /// <summary>
        /// Lock ids are read from each received value and written back unchanged; nothing here
        /// assigns them otherwise.
        /// </summary>
        private int lockId_Enabled;
        private int lockId_Show;
        private bool show = false;

        private bool showToSend = false;

        public ParameterDoc(String aName, String aDescription, SetParamCall aSetParamCall)
            : base(ParameterType.DOC, aName, aDescription, aSetParamCall)
        {
        }

        public ParameterDoc(VariantData aVariantData, SetParamCall aSetParamCall)
            : base(aVariantData, aSetParamCall)
        {
        }


        public override bool DeserializeData(MemoryStream data, ref bool unpackEverything)
        {
            // Goes on even when the base rejected the version, if unpackEverything is true; the
            // base may have just set it to true on a version jump.
            if (!base.DeserializeData(data, ref unpackEverything) && !unpackEverything)
            {
                return false; //Version control
            }
            try
            {
                // Fields are overwritten as they are read, so a read that fails part way leaves
                // the earlier fields already updated. The ToSend copies are reset to the received
                // values, which drops any unsent local change.
                var oldShow = show;
                var oldEnabled = enabled;
                if (!DataSerialization.GetBoolFromStream(data, ref show))
                {
                    return false;
                }
                showToSend = show;
                if (!DataSerialization.GetIntFromStream(data, ref lockId_Show))
                {
                    return false;
                }
                if (!DataSerialization.GetBoolFromStream(data, ref enabled))
                {
                    return false;
                }
                enabledToSend = enabled;
                if (!DataSerialization.GetIntFromStream(data, ref lockId_Enabled))
                {
                    return false;
                }
                if (oldShow != show && ParameterShowChanged != null)
                {
                    ParameterShowChanged(this, new PropertyChangedEventArgs("Show"));
                    // Without unpackEverything, returning here after the Show event skips the
                    // Enabled event for this call, even though enabled was already updated.
                    if (!unpackEverything)
                    {
                        return false;
                    }
                }
                if (oldEnabled != enabled && ParameterEnabledChanged != null)
                {
                    ParameterEnabledChanged(this, new PropertyChangedEventArgs("Enabled"));
                    if (!unpackEverything)
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        public override bool SerializeData(MemoryStream stream)
        {
            if (!base.SerializeData(stream))
            {
                return false;
            }
            try
            {
                DataSerialization.PushBoolOntoStream(stream, showToSend);
                DataSerialization.PushIntOntoStream(stream, lockId_Show);
                DataSerialization.PushBoolOntoStream(stream, enabledToSend);
                DataSerialization.PushIntOntoStream(stream, lockId_Enabled);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        public bool Show
        {
            get
            {
                return show;
            }
            set
            {
                lock (this)
                {
                    // Also sends when only the pending copy differs, so setting a value again
                    // before it has come back re-sends it.
                    if (show != value || showToSend != value)
                    {
                        showToSend = value;
                        // Writes the current pending Enabled value as well, since both flags
                        // travel in one string.
                        String l_StreamedString = Serialize();
                        if (l_StreamedString.Length == 0)
                        {
                            return;
                        }
                        if (mSetParamCall != null && mSetParamCall.GetInvocationList().Length > 0)
                        {
                            mSetParamCall(mVariantData.mHostName, mVariantData.mParameterName, mVariantData.mParameterType,
                                l_StreamedString);
                            return;
                        }
                        // On the local path, SetValue raises the change event, which runs
                        // Deserialize on the new string. Whether show and enabled take the new
                        // flags depends on that method's version check.
                        SetValue(l_StreamedString);
                    }
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                lock (this)
                {
                    if (enabled != value || enabledToSend != value)
                    {
                        enabledToSend = value;
                        String l_StreamedString = Serialize();
                        if (l_StreamedString.Length == 0)
                        {
                            return;
                        }
                        if (mSetParamCall != null && mSetParamCall.GetInvocationList().Length > 0)
                        {
                            mSetParamCall(mVariantData.mHostName, mVariantData.mParameterName, mVariantData.mParameterType,
                                l_StreamedString);
                            return;
                        }
                        SetValue(l_StreamedString);
                    }
                }
            }
        }

        private event PropertyChangedEventHandler ParameterEnabledChanged;

        public void RemoveEnabledListener(PropertyChangedEventHandler listener)
        {
            ParameterEnabledChanged -= listener;
        }

        public void AddEnabledListener(PropertyChangedEventHandler listener)
        {
            // Removing first keeps a listener from being registered twice, so it fires once per
            // change.
            ParameterEnabledChanged -= listener;
            ParameterEnabledChanged += listener;
        }

        private event PropertyChangedEventHandler ParameterShowChanged;

        public void RemoveShowListener(PropertyChangedEventHandler listener)
        {
            ParameterShowChanged -= listener;
        }

        public void AddShowListener(PropertyChangedEventHandler listener)
        {
            ParameterShowChanged -= listener;
            ParameterShowChanged += listener;
        }
    }
}
