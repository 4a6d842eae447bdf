/*
 * Builds client-side Parameter objects that mirror server parameters and wires them to Windows
 * Forms controls, all through one lazily created shared instance. The createMirrorParameter and
 * createServerMirrorParameter overloads all funnel into a six-argument createMirrorParameter, and
 * the server variants fix the host to "Server". bindControlToParameter uses reflection to copy a
 * parameter's enabled, visible and range settings onto a control and then binds one control
 * property to the parameter's paramValue. addDefaultSubscriptions reads per-component list files,
 * subscribes each list through NetClientManager, and registers the returned definitions with
 * ParameterManager. Each registered parameter gets NetClientManager.setParameterValue as its
 * write-back call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetParamLibCS;
using System.Reflection;
using System.IO;
using NetCommonLib;
using NetDataLib;
using NetRpcLib;

namespace NetClientLib
{
    public partial class ParameterMaker : IDisposable
    {

        /// <summary>
        /// Shared instance; it stays null until the first sGet call creates it.
        /// </summary>
        private static ParameterMaker sThis = null;
        private ParameterMaker()
        {
        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; the
        /// private constructor makes this the only way to obtain one.
        /// </summary>
        public static ParameterMaker sGet()
        {
            if (null == sThis)
            {
                sThis = new ParameterMaker();
            }
            return sThis;
        }

        /// <summary>
        /// Forwards to the six-argument overload with the caller's own host name.
        /// </summary>
        public Parameter createMirrorParameter(string aHostName, string aParameterListName, string aParameterName, ParameterType aParameterType, NetParamLibCS.SendBehavior aSendBehavior, Control aControl, string aPropertyName)
        {
            return createMirrorParameter(aHostName, aParameterListName, aParameterName, aParameterType, aControl, aPropertyName);
        }

        /// <summary>
        /// The server overloads pass the fixed host "Server", the same host string
        /// addDefaultSubscriptions subscribes with; when no control or property name is given, null
        /// is passed for both.
        /// </summary>
        public Parameter createServerMirrorParameter(string aParameterListName, string aParameterName, NetParamLibCS.ParameterType aParameterType)
        {
            return createMirrorParameter("Server", aParameterListName, aParameterName, aParameterType, null, null);
        }
        public Parameter createServerMirrorParameter(string aParameterListName, string aParameterName, NetParamLibCS.ParameterType aParameterType, Control aControl, string aPropertyName)
        {
            return createMirrorParameter("Server", aParameterListName, aParameterName, aParameterType, aControl, aPropertyName);
        }
        public Parameter createServerMirrorParameter(string aParameterListName, string aParameterName, NetParamLibCS.ParameterType aParameterType, NetParamLibCS.SendBehavior aSendBehavior)
        {
            return createMirrorParameter("Server", aParameterListName, aParameterName, aParameterType, null, null);
        }
        public Parameter createServerMirrorParameter(string aParameterListName, string aParameterName, NetParamLibCS.ParameterType aParameterType, NetParamLibCS.SendBehavior aSendBehavior, Control aControl, string aPropertyName)
        {
            return createMirrorParameter("Server", aParameterListName, aParameterName, aParameterType, aControl, aPropertyName);
        }

        /// <summary>
        /// Acts only when ParameterManager already holds the name and type pair. It sets the local
        /// VariantData trace flag, then forwards the request to NetClientManager with the type cast
        /// to int. An unknown parameter is ignored and nothing is sent.
        /// </summary>
        public virtual void traceParameter(string aParameterName, NetParamLibCS.ParameterType aParameterType, bool traceOn)
        {
            NetClientManager lNetClientManager = NetClientManager.sGet();
            Parameter lParameter = ParameterManager.sGet().GetParameter(aParameterName, aParameterType);
            if (null != lParameter)
            {
                lParameter.VariantData.mTraceOn = traceOn;
                lNetClientManager.traceParameter(aParameterName, (int)aParameterType, traceOn);
            }
        }
        /// <summary>
        /// Delegates straight to ParameterManager; this class keeps no list state of its own.
        /// </summary>
        public void SaveParameterLists()
        {
            NetParamLibCS.ParameterManager.sGet().SaveParameterLists();
        }

        /// <summary>
        /// Returns 0 on success, or -1, -2 or -3 when the parameter, control or property name is
        /// null. The checks run in that order, so a call with all three null yields -1.
        /// </summary>
        protected int bindControlToParameter(Parameter aParameter, Control aControl, string aPropertyName)
        {
            if (null == aParameter)
            {
                return (-1);
            }
            if (null == aControl)
            {
                return (-2);
            }
            if (null == aPropertyName)
            {
                return (-3);
            }

            // "aControl" must have property aPropertyName for binding to work.
            Type lParameterType = aParameter.GetType();
            // Reflection lets any control type be bound; each step runs only when the control, and
            // for ranges also the parameter, exposes a property of that name.
            Type lControlType = aControl.GetType();
            // A control with an Enabled property takes the parameter's Enabled value, or true when
            // the parameter type has no such property.
            PropertyInfo lControlEnabledProperty = lControlType.GetProperty("Enabled");
            if (null != lControlEnabledProperty)
            {
                PropertyInfo lParameterEnabledProperty = lParameterType.GetProperty("Enabled");
                if (null == lParameterEnabledProperty)
                {
                    lControlEnabledProperty.SetValue(aControl, true, null);
                }
                else
                {
                    lControlEnabledProperty.SetValue(aControl, lParameterEnabledProperty.GetValue(aParameter, null), null);
                }
            }
            // Visible is driven by the parameter's Show property and likewise defaults to true.
            PropertyInfo lControlVisibleProperty = lControlType.GetProperty("Visible");
            if (null != lControlVisibleProperty)
            {
                PropertyInfo lParameterVisibleProperty = lParameterType.GetProperty("Show");
                if (null == lParameterVisibleProperty)
                {
                    lControlVisibleProperty.SetValue(aControl, true, null);
                }
                else
                {
                    lControlVisibleProperty.SetValue(aControl, lParameterVisibleProperty.GetValue(aParameter, null), null);
                }
            }
            // MinRange and MaxRange are converted with Convert.ChangeType to the type of the
            // control's Minimum and Maximum. For example, a double 2.0 becomes decimal 2 for a
            // NumericUpDown. A value that cannot be converted makes ChangeType throw, and this
            // method does not catch it.
            PropertyInfo lParameterMinRangeProperty = lParameterType.GetProperty("MinRange");
            if (null != lParameterMinRangeProperty)
            {
                PropertyInfo lControlMinimumProperty = lControlType.GetProperty("Minimum");
                if (null != lControlMinimumProperty)
                {
                    lControlMinimumProperty.SetValue(aControl, Convert.ChangeType(lParameterMinRangeProperty.GetValue(aParameter, null), lControlMinimumProperty.PropertyType), null);
                }
            }
            PropertyInfo lParameterMaxRangeProperty = lParameterType.GetProperty("MaxRange");
            if (null != lParameterMaxRangeProperty)
            {
                PropertyInfo lControlMaximumProperty = lControlType.GetProperty("Maximum");
                if (null != lControlMaximumProperty)
                {
                    lControlMaximumProperty.SetValue(aControl, Convert.ChangeType(lParameterMaxRangeProperty.GetValue(aParameter, null), lControlMaximumProperty.PropertyType), null);
                }
            }
            // Looks for a binding whose data source is this same parameter object; if there are
            // several, the loop keeps the last index, so only that one is removed.
            int lExistingBindingIx = (-1);
            for (int lBindingIx = 0; lBindingIx < aControl.DataBindings.Count; ++lBindingIx)
            {
                if (aControl.DataBindings[lBindingIx].DataSource == aParameter)
                {
                    lExistingBindingIx = lBindingIx;
                }
            }
            // Removing the earlier binding before Add means that binding the same parameter again
            // does not leave two bindings to it on the control.
            if (lExistingBindingIx > (-1))
            {
                aControl.DataBindings.RemoveAt(lExistingBindingIx);
            }

            // Every binding targets the parameter's paramValue member, whichever control property
            // is named.
            string lDataMember = "paramValue";

            // With OnPropertyChanged, each control change is pushed into the parameter at once
            // rather than on validation; formatting is turned off by the false argument.
            Binding lBinding = aControl.DataBindings.Add(aPropertyName, aParameter, lDataMember, false, DataSourceUpdateMode.OnPropertyChanged);
            return (0);
        }
        /// <summary>
        /// Registers one server-returned definition in the named list and attaches
        /// NetClientManager.setParameterValue as the callback for writes; null input returns null
        /// without touching either manager.
        /// </summary>
        private NetParamLibCS.Parameter makeParameterFromDefinitions(NetRpcLib.VariantData aVariantData, string aParameterListName)
        {
            if (null == aVariantData)
            {
                return (null);
            }
            NetClientManager lNetClientManager = NetClientManager.sGet();
            NetParamLibCS.Parameter lParameter = NetParamLibCS.ParameterManager.sGet().AddParameterListParameter(aParameterListName, aVariantData, new NetParamLibCS.SetParamCall(lNetClientManager.setParameterValue));
            return (lParameter);
        }

        /// <summary>
        /// An entry whose mData is null is skipped with a null result; any other entry goes to
        /// ParameterManager.CreateOrUpdateParameterListParameter with the same write-back callback.
        /// </summary>
        private NetParamLibCS.Parameter CreateParameterFromServerEntry(NetRpcLib.ParameterListEntry aEntry, string aParameterListName)
        {
            if (null == aEntry.mData)
            {
                return (null);
            }
            NetClientManager lNetClientManager = NetClientManager.sGet();
            return NetParamLibCS.ParameterManager.sGet().CreateOrUpdateParameterListParameter(aParameterListName, aEntry, new NetParamLibCS.SetParamCall(lNetClientManager.setParameterValue));
        }
        /// <summary>
        /// Any exception, including file, parsing or server errors, is caught and only traced. Each
        /// early return also abandons every list file not yet processed.
        /// </summary>
        private void addDefaultSubscriptions()
        {
            try
            {
                NetClientManager lNetClientManager = NetClientManager.sGet();
                ParameterManager lParameterManager = ParameterManager.sGet();
                // The entry assembly's name picks the per-component subfolder, so each executable
                // reads only its own list files.
                string lComponentName = Assembly.GetEntryAssembly().GetName().Name;
                string[] lLists = null;
                string lPath = System.IO.Path.Combine(ClientFacade.OptimizationFolder, lComponentName);
                if (Directory.Exists(lPath))
                {
                    // The preferences are stored in a directory structure that corresponds to 
                    // NDOF-S-NAME\OptimizationLists\C# component name\<multiple preferences lists> .
                    lLists = Directory.GetFiles(lPath, "csharpList_*");
                    // Files are handled in the order Directory.GetFiles returns them, which that
                    // API does not guarantee to be sorted.
                    for (int lCounter = 0; lCounter < lLists.Length; lCounter++)
                    {
                        string lParameterList = lLists[lCounter];

                        // The list name is everything after the last "csharpList_" in the full
                        // path, and 11 is that prefix's length; a file csharpList_Vitals gives the
                        // list name Vitals.
                        string lListName = lParameterList.Substring(lParameterList.LastIndexOf("csharpList_") + 11);
                        ParameterList lParameters = lParameterManager.GetParameterList(lListName);
                        Log.Info("OptimizationLists: Add default subscriptions for " + lComponentName + " (" + lListName + ")");
                        // Subscribing and mirroring existing entries happen only for a list not
                        // yet subscribed, but the file's parameters are added to the subscription
                        // in both cases.
                        if (!lNetClientManager.subscriptionExists(lListName))
                        {
                            string lHostName = "Server";
                            int lResult = lNetClientManager.addSubscription(lHostName, lListName, lParameters.DeserializeRawData);
                            // A negative result ends the whole method, not just this list.
                            if (0 > (int)lResult)
                            {
                                ClientWarningManager.get().reportTrace("ParameterMaker::addDefaultSubscriptions() - A parameter list could not be added, error code =  " + lResult);
                                return;
                            }
                            // get the param entries and add all the local entries to the pm
                            int i;
                            ParameterListEntry[] lEntries = null;
                            NetParamLibCS.Parameter lParameter;
                            // Each entry the server already holds for this list goes through
                            // CreateParameterFromServerEntry before the file's own parameters are
                            // added.
                            lEntries = lNetClientManager.getParameterListEntries(lListName);
                            if(lEntries != null) {
                                for (i = 0; i < lEntries.Length; i++)
                                {
                                    lParameter = CreateParameterFromServerEntry(lEntries[i], lListName);
                                }
                            }
                        }
                        List<ParamSubscribeInfo> lInfoList = new List<ParamSubscribeInfo>();
                        System.IO.StreamReader file = new System.IO.StreamReader(lParameterList);
                        // Each line is a name, one separator character and a type digit as the
                        // last character, so "Pulse 2" gives name Pulse and type 2. Reading stops
                        // at the first empty line or at end of file, and a non-digit last
                        // character makes int.Parse throw into the catch.
                        string line = file.ReadLine();
                        while (!System.String.IsNullOrEmpty(line))
                        {
                            ParamSubscribeInfo lInfo = new ParamSubscribeInfo();
                            lInfo.aParameterName = line.Substring(0, line.Length - 2);
                            lInfo.aParameterType = int.Parse(line.Substring(line.Length - 1));
                            lInfoList.Add(lInfo);
                            line = file.ReadLine();
                        }

                        file.Close();

                        // Copies the collected entries into the array form that
                        // addServerParametersToSubscription takes.
                        ParamSubscribeInfo[] lSubscribeList = new ParamSubscribeInfo[lInfoList.Count];

                        for (int i = 0; i < lInfoList.Count; i++)
                        {
                            lSubscribeList[i] = (ParamSubscribeInfo)lInfoList[i];
                        }

                        // A null or empty reply counts as a server failure and ends the method, so
                        // later list files are not processed.
                        VariantData[] lVariantData = lNetClientManager.addServerParametersToSubscription(lListName, lSubscribeList, 4);
                        if (null == lVariantData || 0 == lVariantData.Length)
                        {
                            ClientWarningManager.get().reportTrace("ParameterMaker::addDefaultSubscriptions() - call to server failed");
                            return;
                        }
                        // Each returned definition is registered under this list's name with the
                        // NetClientManager write-back callback.
                        for (int lVariantIx = 0; lVariantIx < lVariantData.Length; ++lVariantIx)
                        {
                            makeParameterFromDefinitions(lVariantData[lVariantIx], lListName);
                        }
                    }
                }
            }
            catch (Exception anException)
            {
                // Failures surface only as a trace, so callers get no exception and cannot tell
                // how many lists were set up.
                ClientWarningManager.get().reportTrace("ParameterMaker::addDefaultSubscriptions() - failed with exception  " + anException.ToString());
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Nothing is released on either path; the method serves as the overridable part of the
        /// standard dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (false == disposing)
            {
                return;
            }
        }

        /// <summary>
        /// Disposing does not clear the static instance, so sGet still returns this same object
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
