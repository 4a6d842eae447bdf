/*
 * Holds one typed value of a document parameter, read and written after the base class's data in
 * the same stream. T picks the wire format: int, bool and double each have their own
 * DataSerialization calls, and any other T goes through the string calls. A value received through
 * DeserializeData becomes both the held value and the value to send, and a change raises the
 * private ParameterValueChanged event. Setting paramValue serializes the new value and hands it to
 * the SetParamCall delegate or to SetValue. Doubles are compared within their serialized
 * precision, so differences below it neither raise events nor trigger a send.
 */
using System;
using System.ComponentModel;
using System.IO;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    /// <summary>A document parameter with a value (int, bool, double or string) after its show/enabled state.</summary>
    public class ParameterDocValue<T> : ParameterDoc where T : IComparable<T>
    {
        /// <summary>
        /// mValue is the last value read; mValueToSend is what SerializeData writes, set by the
        /// paramValue setter and reset to mValue after each successful read.
        /// </summary>
        private T mValue;
        private T mValueToSend;

        public ParameterDocValue(VariantData aVariantData, SetParamCall aSetParamCall)
            : base(aVariantData, aSetParamCall)
        {
            // For string, both fields start at "" rather than null, so the held string is "" even
            // if the first read fails.
            if (typeof(T) == typeof(string))
            {
                mValue = mValueToSend = (T)(object)"";
            }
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
                // Read into a local first, so a failed read leaves mValue and mValueToSend
                // unchanged.
                var l_UpdatedValue = default(T);
                if (!ReadValue(data, ref l_UpdatedValue))
                {
                    return false;
                }
                var oldValue = mValue;
                mValue = l_UpdatedValue;
                mValueToSend = mValue;
                // Example: with 2.5 held, receiving 2.5 plus a difference below the serialized
                // precision counts as the same and raises nothing. With unpackEverything false, a
                // raised event returns false after the value is stored.
                if (!IsSame(oldValue, mValue) && ParameterValueChanged != null)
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
                // Writes the pending value, so the Serialize call in the setter carries the value
                // just assigned.
                WriteValue(stream, mValueToSend);
            }
            catch (Exception e)
            {
                ClientWarningManager.get().reportException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides the base member with a typed property; code holding a base-class reference reaches
        /// the base member instead.
        /// </summary>
        public new T paramValue
        {
            get
            {
                return mValue;
            }
            set
            {
                lock (this)
                {
                    // Sends when the new value differs from either the held or the pending value.
                    // Example: with 3 held and 5 pending, setting 3 sends 3; with both at 3,
                    // setting 3 sends nothing.
                    if (!IsSame(mValue, value) || !IsSame(mValueToSend, value))
                    {
                        // This setter itself leaves mValue unchanged.
                        mValueToSend = value;
                        String l_StreamedString = Serialize();
                        if (l_StreamedString.Length == 0)
                        {
                            return;
                        }
                        // A delegate with subscribers sends the value to the owning host;
                        // otherwise the value is passed to SetValue here.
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
            // Convert.ToString turns a null string value into "".
            return Convert.ToString(mValue);
        }

        private event PropertyChangedEventHandler ParameterValueChanged;

        public void RemoveValueListener(PropertyChangedEventHandler listener)
        {
            ParameterValueChanged -= listener;
        }

        public void AddValueListener(PropertyChangedEventHandler listener)
        {
            ParameterValueChanged -= listener;
            // Removing the listener first keeps it from being added twice, so it is called once
            // per change.
            ParameterValueChanged += listener;
        }

        private static bool IsSame(T aFirst, T aSecond)
        {
            // For double the tolerance compare is used; otherwise null equals only null, and
            // non-null values are equal when CompareTo gives 0.
            if (aFirst is double)
            {
                return DataSerialization.IsDoubleSameWithinSerializedPrecision((double)(object)aFirst, (double)(object)aSecond);
            }
            return aFirst == null ? aSecond == null : aSecond != null && aFirst.CompareTo(aSecond) == 0;
        }

        private static bool ReadValue(MemoryStream aStream, ref T aValue)
        {
            object value;
            // Branches on T itself, since no value exists yet; a failed read returns false and
            // leaves aValue as it was.
            if (typeof(T) == typeof(int))
            {
                int i = 0;
                if (!DataSerialization.GetIntFromStream(aStream, ref i)) return false;
                value = i;
            }
            else if (typeof(T) == typeof(bool))
            {
                bool b = false;
                if (!DataSerialization.GetBoolFromStream(aStream, ref b)) return false;
                value = b;
            }
            else if (typeof(T) == typeof(double))
            {
                double d = 0;
                if (!DataSerialization.GetDoubleFromStream(aStream, ref d)) return false;
                value = d;
            }
            else
            {
                string s = "";
                if (!DataSerialization.GetStringFromStream(aStream, ref s)) return false;
                value = s;
            }
            aValue = (T)value;
            return true;
        }

        private static void WriteValue(MemoryStream aStream, T aValue)
        {
            // Switches on the runtime value, so a null string falls to the default case and is
            // written as "".
            switch ((object)aValue)
            {
                case int i:
                    DataSerialization.PushIntOntoStream(aStream, i);
                    break;
                case bool b:
                    DataSerialization.PushBoolOntoStream(aStream, b);
                    break;
                case double d:
                    DataSerialization.PushDoubleOntoStream(aStream, d);
                    break;
                default:
                    DataSerialization.PushStringOntoStream(aStream, Convert.ToString(aValue));
                    break;
            }
        }
    }
}
