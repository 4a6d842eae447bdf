/*
 * Ordered collection of parameters with a map from each parameter's UniqueId to its position, plus
 * packing of all values into one binary ContentsData and back. A parameter's index is its list
 * position. That index is written to or implied by the packed stream, passed to unmanaged
 * callbacks, and used to find the target when unpacking, so entries must keep their order.
 * SerializeRawData writes each parameter's string value in list order, and DeserializeRawData
 * reads entries back one at a time and applies each through Parameter.SetValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    public class ParameterList
    {
        public ParameterList(String aName)
        {
            mName = aName;
            mParameterList = new List<Parameter>();
            // Keys use the Parameter.UniqueId format: type digit, underscore, name.
            mParameterIndexMap = new SortedList<String, int>();
        }

        public int AddParameter(Parameter aParameter)
        {
            if (null == aParameter)
            {
                return -1;
            }
            // Parameter does not override Equals, so this finds the same object only; adding it
            // again returns its existing index.
            var l_ParameterIndex = mParameterList.IndexOf(aParameter);
            if (0 <= l_ParameterIndex)
            {
                return l_ParameterIndex;
            }
            lock (mParameterList)
            {
                try
                {
                    mParameterList.Add(aParameter);
                    // The indexer overwrites. A different object with the same UniqueId moves the
                    // map entry to the new index, while the older object stays in the list.
                    mParameterIndexMap[aParameter.UniqueId] = mParameterList.Count - 1;
                }
                catch (Exception e)
                {
                    ClientWarningManager.get().reportException(e);
                }
            }
            return mParameterList.IndexOf(aParameter);
        }

        public VariantData[] AddLocalParameterToManagedSubscriber(Parameter aParameter,
            ByteArrayDelegate aByteArrayDelegate)
        {
            // Each call registers the callback again, even when the parameter was already present.
            var l_ParameterIndex = AddParameter(aParameter);
            if (0 > l_ParameterIndex)
            {
                return null;
            }
            aParameter.AddOnChangeCallback(aByteArrayDelegate);
            // Returns data from the parameter's index to the end of the list. With 5 parameters
            // and this one at index 2, that is entries 2, 3 and 4.
            return GetVariantDataArray(l_ParameterIndex, mParameterList.Count - 1);
        }

        public VariantData[] AddLocalParameterToUnmanagedSubscriber(Parameter aParameter,
            ByteArrayIndexDelegate aByteArrayIndexDelegate)
        {
            var l_ParameterIndex = AddParameter(aParameter);
            if (0 > l_ParameterIndex)
            {
                return null;
            }
            aParameter.AddOnChangeCallback(aByteArrayIndexDelegate,
                mParameterList.IndexOf(aParameter));
            return GetVariantDataArray(l_ParameterIndex, mParameterList.Count - 1);
        }

        public int GetCount()
        {
            return mParameterList.Count;
        }

        public String GetName()
        {
            return mName;
        }

        public List<String> GetParameterNames()
        {
            var l_Result = new List<String>();
            foreach (var l_Param in mParameterList)
            {
                l_Result.Add(l_Param.Name);
            }
            return l_Result;
        }

        public Parameter GetParameter(int aIndex)
        {
            Parameter l_Parameter = null;
            lock (mParameterList)
            {
                if (0 <= aIndex && aIndex < mParameterList.Count)
                {
                    l_Parameter = mParameterList[aIndex];
                }
            }
            return l_Parameter;
        }

        public Parameter GetParameter(String aParameterName, ParameterType aParameterType)
        {
            // Side effect: the calling thread's culture stays invariant after this returns.
            System.Threading.Thread.CurrentThread.CurrentCulture =
                System.Globalization.CultureInfo.InvariantCulture;
            var l_UniqueId = ((char) ((int) aParameterType + 48)).ToString() + "_" + aParameterName;
            Parameter l_Parameter = null;
            lock (mParameterList)
            {
                int l_Index;
                if (false != mParameterIndexMap.TryGetValue(l_UniqueId, out l_Index))
                {
                    l_Parameter = mParameterList[l_Index];
                }
            }

            return l_Parameter;
        }

        public String GetParameterValue(String aParameterName, ParameterType aParameterType)
        {
            var l_Parameter = GetParameter(aParameterName, aParameterType);
            if (l_Parameter != null)
            {
                return l_Parameter.paramValue;
            }
            return null;
        }

        public VariantData[] GetVariantDataArray(int aFirstIndex, int aLastIndex)
        {
            // Both bounds are inclusive, so first 1 and last 3 gives 3 entries. Out-of-range or
            // reversed bounds return null.
            if (mParameterList.Count <= aLastIndex || aLastIndex < aFirstIndex || aFirstIndex < 0)
            {
                return null;
            }
            var l_ResultArray = new VariantData[1 + aLastIndex - aFirstIndex];
            for (var i = aFirstIndex; i <= aLastIndex; i++)
            {
                l_ResultArray[i - aFirstIndex] = mParameterList[i].VariantData;
            }
            return l_ResultArray;
        }

        public void SetParameterValue(byte[] aData, int aIndex)
        {
            if (0 > aIndex || aIndex >= mParameterList.Count)
            {
                return;
            }
            var l_Parameter = (Parameter) mParameterList[aIndex];
            // Bytes are decoded with the same encoding Parameter.Serialize uses. An out-of-range
            // index is ignored without any signal.
            l_Parameter.SetValue(DataSerialization.DefaultEncoding.GetString(aData));
        }

        public int SetParameterValue(String aParameterName, ParameterType aParameterType, String aNewValue)
        {
            var l_Parameter = GetParameter(aParameterName, aParameterType);
            if (l_Parameter == null)
            {
                return -1;
            }
            return l_Parameter.SetValue(aNewValue);
        }

        /// <summary>
        /// Reads one entry and returns a code: -1 if no index could be read, -3 if no string could
        /// be read, -4 if the index is within the list but no parameter was found, and 1 if the
        /// index is past the end (the entry is skipped). Otherwise it returns SetValue's result
        /// times 10.
        /// </summary>
        private int DeserializeParameterFromStream(MemoryStream aStream, LayoutKind aLayoutKind, int aIndex)
        {
            Parameter l_CurrentParameter = null;
            var aValue = "";
            int l_ReturnCode;
            UInt16 l_IndexFromStream = 0;
            // In the enhanced layout, each entry starts with a ushort index that replaces the
            // positional index passed by the caller.
            if (LayoutKind.BinaryV1Enhanced == aLayoutKind)
            {
                if (!DataSerialization.GetUShortFromStream(aStream, ref l_IndexFromStream))
                {
                    return -1;
                }
                aIndex = l_IndexFromStream;
            }

            //Move the stream to the next bytes to deserialize here, since we don't feed the stream to Deserialize
            if (!DataSerialization.GetStringFromStream(aStream, ref aValue))
            {
                return -3;
            }
            l_CurrentParameter = GetParameter(aIndex);

            if (l_CurrentParameter == null)
            {
                // We don't want to stop the loop if there is no parameter to update
                // but would like to know if the client has too many parameters
                if (aIndex < mParameterList.Count)
                {
                    return -4;
                }
                return 1;
            }

            l_ReturnCode = 0;
            try
            {
                // An InvalidOperationException is only written to the local log and leaves the
                // code at 0, so the read loop continues.
                l_ReturnCode = l_CurrentParameter.SetValue(aValue);
            }
            catch (InvalidOperationException IOe)
            {
                ClientWarningManager.get().addDataToLocalLog(
                    "DeserializeParameterFromStream: Failed with InvalidOperationException: " + IOe.Message);
                ClientWarningManager.get().addDataToLocalLog(
                    "DeserializeParameterFromStream: Stack trace: " + IOe.StackTrace);
            }
            // Parameter.SetValue returns 0 on every path, so an applied entry yields 0.
            return l_ReturnCode*10;
        }

        public long DeserializeRawData(DataPacket aPacket)
        {
            var l_Stream = new MemoryStream(aPacket.mContentsData.GetBinary());

            var l_Index = 0;
            // Entries applied before a failing one stay applied. The count returned includes
            // entries skipped past the list's end: three entries for a two-parameter list return
            // 3.
            while (l_Stream.Position < l_Stream.Length)
            {
                // Without the enhanced layout, the loop counter is the parameter index, so entries
                // must be in list order.
                var l_Result = DeserializeParameterFromStream(l_Stream, aPacket.mContentsData.mLayoutKind, l_Index);
                if (l_Result < 0)
                {
                    return -1;
                }
                l_Index++;
            }

            return l_Index;
        }

        public long SerializeRawData(ref ContentsData aContentsData)
        {
            aContentsData.mName = "SP";
            aContentsData.mType = ContentsType.BINARY;
            aContentsData.mFormatterVersion = "0";


            var stream = new MemoryStream();
            for (var i = 0; i < mParameterList.Count; i++)
            {
                var l_Parameter = mParameterList[i];
                if (LayoutKind.BinaryV1Enhanced == aContentsData.mLayoutKind)
                {
                    // i runs up to Count-1, so a list of 65,537 or more parameters throws at index
                    // 65536 instead of wrapping the ushort.
                    if (i > UInt16.MaxValue)
                    {
                        throw new ApplicationException(
                            "ParameterList.SerializeRawData found too many parameters to be contained with a ushort");
                    }
                    DataSerialization.PushUShortOntoStream(stream, (UInt16) i);
                }
                // Typed as Parameter, so this reads the base string paramValue, the serialized
                // form, even for subclasses whose own paramValue is numeric.
                DataSerialization.PushStringOntoStream(stream, l_Parameter.paramValue);
            }
            stream.Close();
            aContentsData.SetBinary(stream.ToArray());
            return 0;
        }

        private String mName;
        private SortedList<String, int> mParameterIndexMap;
        private List<Parameter> mParameterList;
    }
}
