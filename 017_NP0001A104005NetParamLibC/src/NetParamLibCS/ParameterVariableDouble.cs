/*
 * Parameter holding one double, serialized after the base version header as a single double.
 * mDouble is the last received value and mDoubleToSend the value the next Serialize writes. The
 * setter changes only mDoubleToSend and sends the serialized string through SetParamCall or,
 * without one, SetValue; mDouble changes only when DeserializeData reads bytes. Listeners added
 * through AddValueListener hear about received changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    public class ParameterVariableDouble : Parameter
    {
        private double mDouble = 0;

        private double mDoubleToSend = 0;
        private double mMaxRange = 0;
        private double mMinRange = 0;

        public ParameterVariableDouble(VariantData aVariantData, SetParamCall aSetParamCall)
            : base(aVariantData, aSetParamCall)
        {
            // Passing true skips the version check so the initial value always loads; no listener
            // can be attached yet, so no event fires.
            var throwAway = true;
            DeserializeData(new MemoryStream(mVariantData.GetValueBytes()), ref throwAway);
            mMaxRange = aVariantData.mRealRangeMax;
            mMinRange = aVariantData.mRealRangeMin;
        }


        public override bool DeserializeData(MemoryStream data, ref bool unpackEverything)
        {
            if (!base.DeserializeData(data, ref unpackEverything) && !unpackEverything)
            {
                return false; //Version control
            }
            double l_UpdatedDouble = 0;
            try
            {
                if (!DataSerialization.GetDoubleFromStream(data, ref l_UpdatedDouble))
                {
                    return false;
                }
                var oldDouble = mDouble;
                mDouble = l_UpdatedDouble;
                // A received value replaces any pending unsent one.
                mDoubleToSend = mDouble;

                // A difference smaller than the serialized precision counts as no change and
                // raises no event.
                if (!DataSerialization.IsDoubleSameWithinSerializedPrecision(oldDouble, mDouble) &&
                    ParameterValueChanged != null)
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
                DataSerialization.PushDoubleOntoStream(stream, mDoubleToSend);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Declared without override, so it hides the base string paramValue. Code holding a
        /// Parameter reference still reads and sets the raw serialized string.
        /// </summary>
        public double paramValue
        {
            get
            {
                return mDouble;
            }
            set
            {
                lock (this)
                {
                    // Sends again when only the pending value differs from the new one, even if
                    // the received value already matches.
                    if (mDouble != value || mDoubleToSend != value)
                    {
                        mDoubleToSend = value;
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
            // Formats with the thread's current culture, not CultureConverter's network culture.
            return paramValue.ToString();
        }

        public double MinRange
        {
            get
            {
                return mMinRange;
            }
        }

        /// <summary>
        /// Both ranges are copied from VariantData at construction. MaxRange can be changed
        /// locally, and SerializeData writes neither range.
        /// </summary>
        public double MaxRange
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
            ParameterValueChanged += listener;
        }
    }
}
