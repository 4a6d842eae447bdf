/*
 * Process-wide registry of parameters. One main list holds each parameter at most once per name
 * and type, and any number of named lists, created on first request, hold references to those same
 * Parameter objects. The AddParameterListParameter overloads look a parameter up in the main list,
 * create it through ParameterFactory when missing (the subscriber overloads return null instead),
 * then add it to the named list. A parameter shared by several lists is therefore one object.
 * Named lists are packed for sending through the delegate AddServerParameterList returns, and
 * SaveParameterLists writes each non-empty list's names and types to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NetDataLib;
using NetRpcLib;

namespace NetParamLibCS
{
    public sealed class ParameterManager
    {
        /// <summary>
        /// Created when the class initializes; sGet only creates a new instance if this is ever
        /// null.
        /// </summary>
        private static ParameterManager sThis = new ParameterManager();


        //I want this one unique for each datafeed
        //per parameter list so I can have the current values on the current server side
        private SortedList<String, ParameterList> mParameterListList;

        /// <summary>
        /// Holds every parameter known to this manager; named lists only reference entries from
        /// here.
        /// </summary>
        private ParameterList mMainParameterList;

        /// <summary>
        /// Default constructor.
        /// </summary>
        private ParameterManager()
        {
            initializeParameters();
        }

        /// <summary>
        /// Public and callable again. It replaces both containers, so lists and parameters obtained
        /// earlier are no longer reachable through this manager.
        /// </summary>
        public void initializeParameters()
        {
            mMainParameterList = new ParameterList("MainList");
            mParameterListList = new SortedList<String, ParameterList>();
        }

        public List<String> GetAvailableParameterLists()
        {
            // A copy of the list names in the SortedList's key order.
            return mParameterListList.Keys.ToList();
        }

        /// <summary>
        /// Scans only the named lists, not the main list, so a parameter in two lists appears
        /// twice.
        /// </summary>
        public List<String> GetAvailableParameters()
        {
            var l_ListOfNames = new List<String>();
            foreach (var l_ParameterList in mParameterListList)
            {
                foreach (var l_Name in l_ParameterList.Value.GetParameterNames())
                {
                    l_ListOfNames.Add(l_Name);
                }
            }
            l_ListOfNames.Sort();
            return l_ListOfNames;
        }

        public int AddParameter(Parameter aParameter)
        {
            // Refuses a second parameter with the same name and type, returning -1 instead of an
            // index.
            var l_ExistingParameter = mMainParameterList.GetParameter(aParameter.Name, aParameter.Type);
            if (null != l_ExistingParameter)
            {
                return -1;
            }
            return mMainParameterList.AddParameter(aParameter);
        }

        public Parameter GetParameter(String aParameterName, ParameterType aParameterType)
        {
            return mMainParameterList.GetParameter(aParameterName, aParameterType);
        }

        /// <summary>
        /// Never returns null: a missing name creates, registers and returns an empty list, all
        /// under the lock.
        /// </summary>
        public ParameterList GetParameterList(String aParameterListName)
        {
            ParameterList l_Result;
            lock (mParameterListList)
            {
                if (!mParameterListList.TryGetValue(aParameterListName, out l_Result))
                {
                    l_Result = new ParameterList(aParameterListName);
                    mParameterListList.Add(aParameterListName, l_Result);
                }
            }
            return l_Result;
        }


        public String GetParameterValue(String aParameterName, ParameterType aParameterType)
        {
            return mMainParameterList.GetParameterValue(aParameterName, aParameterType);
        }

        public static ParameterManager sGet()
        {
            if (sThis == null)
            {
                sThis = new ParameterManager();
            }
            return sThis;
        }

        public int ResendParameterValue(String aParameterName, ParameterType aParameterType)
        {
            return -1;
        }

        public int SetParameterValue(String aParameterName, ParameterType aParameterType, String aNewValue)
        {
            return mMainParameterList.SetParameterValue(aParameterName, aParameterType, aNewValue);
        }

        ///
        /// These functions below here are actually client functions mainly set in alien code
        /// and won't be used by the server in any way, so according to the ParameterClient plan
        /// these functions belong to the ParameterCLient class
        /// 

        public int AddComponentParameterList(String aParameterListName)
        {
            // Only makes sure the named list exists; returns 0.
            var l_ParameterList = GetParameterList(aParameterListName);
            return 0;
        }

        public RetrieveContentsDataDelegate AddServerParameterList(String aParameterListName)
        {
            var l_List = GetParameterList(aParameterListName);
            // The delegate is bound to this list instance, so packing later also covers parameters
            // added after this call.
            return l_List.SerializeRawData;
        }

        public Parameter AddParameterListParameter(String aParameterListName, VariantData aVariantData,
            SetParamCall aSetParamCall)
        {
            var l_ParameterList = GetParameterList(aParameterListName);
            var l_Parameter = mMainParameterList.GetParameter(aVariantData.mParameterName,
                (ParameterType) aVariantData.mParameterType);
            if (l_Parameter == null)
            {
                // If the factory returns null, the main list rejects it with -1, the check below
                // skips the named list, and null is returned.
                l_Parameter = ParameterFactory.sGet().createParameter(aVariantData, aSetParamCall);
                mMainParameterList.AddParameter(l_Parameter);
            }
            if (l_Parameter != null)
            {
                l_ParameterList.AddParameter(l_Parameter);
            }

            return l_Parameter;
        }

        public Parameter CreateOrUpdateParameterListParameter(String aParameterListName, ParameterListEntry aEntry,
            SetParamCall aSetParamCall)
        {
            var l_ParameterList = GetParameterList(aParameterListName);
            // An existing parameter is reused as it is; aEntry.mData only seeds a newly created
            // one.
            var l_Parameter = mMainParameterList.GetParameter(aEntry.mData.mParameterName,
                (ParameterType) aEntry.mData.mParameterType);
            if (l_Parameter == null)
            {
                l_Parameter = ParameterFactory.sGet().createParameter(aEntry.mData, aSetParamCall);
                mMainParameterList.AddParameter(l_Parameter);
            }
            l_ParameterList.AddParameter(l_Parameter);
            return l_Parameter;
        }

        public Parameter AddParameterListParameter(String aParameterListName, String aParameterDescr,
            String aParameterName, ParameterType aParameterType, VariantType aVariantType)
        {
            var l_ParameterList = GetParameterList(aParameterListName);
            var l_Parameter = mMainParameterList.GetParameter(aParameterName, aParameterType);
            if (l_Parameter == null)
            {
                // No SetParamCall is given, so setting paramValue on this parameter applies the
                // value locally through SetValue.
                l_Parameter = ParameterFactory.sGet().createParameter(aParameterName, aParameterDescr, aParameterType,
                    aVariantType, null);
                mMainParameterList.AddParameter(l_Parameter);
            }
            l_ParameterList.AddParameter(l_Parameter);
            return l_Parameter;
        }

        /// <summary>
        /// Add a named Parameter to the list, if it exists otherwise return null.
        /// The aByteArrayDelegate will try it best to only send Parameters when
        /// their value has been changed.
        /// </summary>
        /// <param name="aParameterListName">The name of the ParameterList to add the found Parameter to</param>
        /// <param name="aParameterName">The name of the requested Parameter</param>
        /// <param name="aParameterType">The ParameterType of the requested Parameter</param>
        /// <param name="aByteArrayDelegate">The function that will be called when the value in the Parameter has changed.</param>
        /// <returns>The found Parameter or null if it could not be found.</returns>
        public VariantData AddParameterListParameter(String aParameterListName, String aParameterName,
            ParameterType aParameterType, ByteArrayDelegate aByteArrayDelegate)
        {
            // Unlike the overloads above, this one never creates a parameter; the parameter must
            // already be in the main list.
            var l_TempParameter = mMainParameterList.GetParameter(aParameterName, aParameterType);
            if (null == l_TempParameter)
            {
                return null;
            }
            var l_List = GetParameterList(aParameterListName);
            if (null == l_List)
            {
                return null;
            }
            // The array from the list call is discarded; only this parameter's VariantData is
            // returned.
            l_List.AddLocalParameterToManagedSubscriber(l_TempParameter, aByteArrayDelegate);
            return l_TempParameter.VariantData;
        }

        public VariantData[] AddParameterListParameter(String aParameterListName, String aParameterName,
            ParameterType aParameterType, ByteArrayIndexDelegate aByteArrayIndexDelegate)
        {
            var l_TempParameter = mMainParameterList.GetParameter(aParameterName, aParameterType);
            if (null == l_TempParameter)
            {
                return null;
            }
            var l_List = GetParameterList(aParameterListName);
            if (null == l_List)
            {
                return null;
            }
            // Returns the VariantData from the parameter's index in the named list to the end of
            // that list.
            return l_List.AddLocalParameterToUnmanagedSubscriber(l_TempParameter, aByteArrayIndexDelegate);
        }

        public void SaveParameterLists()
        {
            // One folder per entry assembly, named after it, under
            // ClientFacade.OptimizationFolder.
            var l_Path = Assembly.GetEntryAssembly().GetName().Name;
            var l_ParameterListPath = Path.Combine(ClientFacade.OptimizationFolder, l_Path);

            if (!Directory.Exists(l_ParameterListPath))
            {
                Directory.CreateDirectory(l_ParameterListPath);
            }
            Log.Info("OptimizationLists: Saving c# lists for " + l_Path);

            foreach (var l_ListName in mParameterListList.Keys)
            {
                var l_ParameterList = GetParameterList(l_ListName);
                if (l_ParameterList.GetCount() > 0)
                {
                    // Opening a StreamWriter on a path replaces any existing file, so each save
                    // rewrites the list's file.
                    using (var l_Outfile = new StreamWriter(Path.Combine(l_ParameterListPath, "csharpList_" + l_ListName)))
                    {
                        for (var l_Index = 0; l_Index < l_ParameterList.GetCount(); l_Index++)
                        {
                            var l_Parameter = l_ParameterList.GetParameter(l_Index);
                            l_Outfile.Write(l_Parameter.Name);
                            // Each line holds the name, a scissors character as separator, and
                            // then the type's integer value.
                            l_Outfile.Write('✂');
                            l_Outfile.WriteLine((int) l_Parameter.Type);
                        }
                        l_Outfile.Flush();
                        l_Outfile.Close();
                    }
                }
            }
        }
    }
}
