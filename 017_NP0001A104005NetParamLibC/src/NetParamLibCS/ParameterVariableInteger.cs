/*
 * Parameter holding one int, serialized after the base version header as a single int. mInteger is
 * the last received value and mIntegerToSend the value the next Serialize writes. The setter
 * updates only mIntegerToSend and passes the serialized string to SetParamCall or, without one,
 * SetValue; mInteger changes only in DeserializeData. Listeners added through AddValueListener are
 * told when a received value differs from the previous one.
 */
using System;
using System.ComponentModel;
using System.IO;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    public class ParameterVariableInteger : Parameter
    {
        private int mInteger = 0;

        private int mIntegerToSend = 0;
        private int mMaxRange = 0;
        private int mMinRange = 0;

        public ParameterVariableInteger(VariantData aVariantData, SetParamCall aSetParamCall)
            : base(aVariantData, aSetParamCall)
        {
            // True skips the version check so the value already in VariantData loads; no listener
            // exists yet, so no event fires.
            var throwAway = true;
            DeserializeData(new MemoryStream(mVariantData.GetValueBytes()), ref throwAway);
            mMinRange = aVariantData.mIntegerRangeMin;
            mMaxRange = aVariantData.mIntegerRangeMax;
        }


        public override bool DeserializeData(MemoryStream data, ref bool unpackEverything)
        {
            if (!base.DeserializeData(data, ref unpackEverything) && !unpackEverything)
            {
                return false; //Version control
            }
            int l_UpdatedInteger = 0;
            try
            {
                if (!DataSerialization.GetIntFromStream(data, ref l_UpdatedInteger))
                {
                    return false;
                }
                var oldInteger = mInteger;
                mInteger = l_UpdatedInteger;
                // Any pending unsent value is overwritten by the received one.
                mIntegerToSend = mInteger;

                // Exact integer comparison, so any difference raises the event; without
                // unpackEverything the method then returns false although the value was stored.
                if (oldInteger != mInteger && ParameterValueChanged != null)
                {
                    ParameterValueChanged(this, new PropertyChangedEventArgs("Value"));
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
                DataSerialization.PushIntOntoStream(stream, mIntegerToSend);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides the base string paramValue rather than overriding it, so ParameterList and other
        /// Parameter-typed code see the serialized string, not this int.
        /// </summary>
        public int paramValue
        {
            get
            {
                return mInteger;
            }
            set
            {
                lock (this)
                {
                    // Also resends when only mIntegerToSend differs, so a value set again before
                    // it has come back goes out again.
                    if (mInteger != value || mIntegerToSend != value)
                    {
                        mIntegerToSend = value;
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

        public override string ToString()
        {
            // Uses the thread's current culture for formatting.
            return paramValue.ToString();
        }

        public int MinRange
        {
            get
            {
                return mMinRange;
            }
        }

        /// <summary>
        /// Set locally only; SerializeData never sends MinRange or MaxRange.
        /// </summary>
        public int MaxRange
        {
            get
            {
                return mMaxRange;
            }
            set
            {
                mMaxRange = value;
            }
        }


        private event PropertyChangedEventHandler ParameterValueChanged;

        public void RemoveValueListener(PropertyChangedEventHandler listener)
        {
            ParameterValueChanged -= listener;
        }

        public void AddValueListener(PropertyChangedEventHandler listener)
        {
            ParameterValueChanged -= listener;
            // Removing first keeps the listener from being registered twice.
            ParameterValueChanged += listener;
        }
    }
}
