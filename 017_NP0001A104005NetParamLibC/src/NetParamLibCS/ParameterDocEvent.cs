/*
 * Two document parameters whose value signals events rather than state. ParameterDocEvent reads an
 * int count after the base class's data, and whenever a received count differs from the held one
 * it raises its private event to listeners added through AddEventListener. TriggerEvent serializes
 * the held count plus one and hands it to the SetParamCall delegate, or to SetValue when there is
 * no delegate. The listeners are raised only from DeserializeData. ParameterDocEventBool instead
 * turns its bool value over through ParameterDocValue's setter.
 */
using System;
using System.ComponentModel;
using System.IO;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    /// <summary>
    /// A document parameter that carries events: a running count after its show/enabled state. Triggering sends
    /// the next count; every change of the count that arrives is an event for the listeners.
    /// </summary>
    public class ParameterDocEvent : ParameterDoc
    {
        /// <summary>
        /// mEventCount is the last count received; mEventCountToSend is what SerializeData writes,
        /// and it is reset to the received count after every successful read.
        /// </summary>
        private int mEventCount;
        private int mEventCountToSend;

        public ParameterDocEvent(VariantData aVariantData, SetParamCall aSetParamCall)
            : base(aVariantData, aSetParamCall)
        {
            // Passed as true so that neither the version check nor a raised event ends this first
            // read early.
            var throwAway = true;
            DeserializeData(new MemoryStream(mVariantData.GetValueBytes()), ref throwAway);
        }

        public override bool DeserializeData(MemoryStream data, ref bool unpackEverything)
        {
            // After a failed base read, this goes on only when unpackEverything is true; otherwise
            // false tells the caller to stop.
            if (!base.DeserializeData(data, ref unpackEverything) && !unpackEverything)
            {
                return false; //Version control
            }
            try
            {
                int l_UpdatedCount = 0;
                if (!DataSerialization.GetIntFromStream(data, ref l_UpdatedCount))
                {
                    return false;
                }
                var oldCount = mEventCount;
                mEventCount = l_UpdatedCount;
                mEventCountToSend = mEventCount;
                // Example: with 4 held, receiving 5 raises "Event" once, and receiving 4 again
                // raises nothing. When unpackEverything is false, a raised event makes the method
                // return false, although the count was already stored.
                if (oldCount != mEventCount && ParameterEventTriggered != null)
                {
                    ParameterEventTriggered(this, new PropertyChangedEventArgs("Event"));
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
                // Writes the pending count rather than the held one, so the Serialize call in
                // TriggerEvent carries the raised count.
                DataSerialization.PushIntOntoStream(stream, mEventCountToSend);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        public void TriggerEvent(object sender, EventArgs args)
        {
            lock (this)
            {
                // Example: with count 7 held, 8 is sent, and mEventCount stays 7 until a count is
                // read back in.
                mEventCountToSend = mEventCount + 1;
                String l_StreamedString = Serialize();
                // An empty string from Serialize means nothing is sent.
                if (l_StreamedString.Length == 0)
                {
                    return;
                }
                // A delegate with subscribers sends the value to the owning host; otherwise the
                // value is passed to SetValue here.
                if (mSetParamCall != null && mSetParamCall.GetInvocationList().Length > 0)
                {
                    mSetParamCall(mVariantData.mHostName, mVariantData.mParameterName, mVariantData.mParameterType,
                        l_StreamedString);
                    return;
                }
                SetValue(l_StreamedString);
            }
        }

        private event PropertyChangedEventHandler ParameterEventTriggered;

        public void RemoveEventListener(PropertyChangedEventHandler listener)
        {
            ParameterEventTriggered -= listener;
        }

        public void AddEventListener(PropertyChangedEventHandler listener)
        {
            // Removing the listener first keeps it from being added twice, so it is called once
            // per event.
            ParameterEventTriggered -= listener;
            ParameterEventTriggered += listener;
        }
    }

    /// <summary>A document parameter whose bool value carries the events: triggering turns the value over.</summary>
    public class ParameterDocEventBool : ParameterDocValue<bool>
    {
        public ParameterDocEventBool(VariantData aVariantData, SetParamCall aSetParamCall)
            : base(aVariantData, aSetParamCall)
        {
        }

        public void TriggerEvent(object sender, EventArgs args)
        {
            lock (this)
            {
                // Goes through ParameterDocValue's setter, which sends the flipped value: false
                // becomes true, and true becomes false.
                paramValue = !paramValue;
            }
        }
    }
}
