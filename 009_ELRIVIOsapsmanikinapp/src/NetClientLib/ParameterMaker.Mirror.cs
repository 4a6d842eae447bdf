/*
 * Returns a local Parameter that mirrors one held by the server or by another host. It first looks
 * in the ParameterManager's list, and only on a miss subscribes to that list on the host,
 * registers the parameter and builds Parameter objects from the definitions the host returns. The
 * first request for the server host also adds the default subscriptions. Any exception is reported
 * to ClientWarningManager and yields null.
 */
using System;
using System.Windows.Forms;
using NetDataLib;
using NetParamLibCS;
using NetRpcLib;

namespace NetClientLib
{
    public partial class ParameterMaker
    {
        /// <summary>
        /// This flag is set before addDefaultSubscriptions runs. The default subscriptions are
        /// therefore tried once per ParameterMaker, even if that call throws.
        /// </summary>
        private bool mDefaultSubscriptionsAdded;

        /// <summary>The server parameter of a common parameter class (whose values are those of ParameterType), mirrored here.</summary>
        public Parameter createServerMirrorParameter(string aParameterListName, string aParameterName, NetCommonLib.ParameterMakerType aParameterType)
        {
            // The cast converts by numeric value to ParameterType and calls the overload that
            // takes ParameterType.
            return createServerMirrorParameter(aParameterListName, aParameterName, (ParameterType)aParameterType);
        }

        /// <summary>
        /// The parameter aParameterName of list aParameterListName on host aHostName ("Server" or a component),
        /// mirrored here: found in the ParameterManager's list, or subscribed on the host and made from the
        /// definition the host returns. Bound to aControl's property aPropertyName when a control is given.
        /// </summary>
        public Parameter createMirrorParameter(string aHostName, string aParameterListName, string aParameterName, ParameterType aParameterType, Control aControl, string aPropertyName)
        {
            try
            {
                // A null or empty host, or "server" in any casing, counts as the server. For
                // example, "SERVER" becomes "server", which gives true.
                bool lServerHost = string.IsNullOrEmpty(aHostName) || aHostName.ToLower().Equals("server");
                if (lServerHost && !mDefaultSubscriptionsAdded)
                {
                    mDefaultSubscriptionsAdded = true;
                    addDefaultSubscriptions();
                }
                NetClientManager lNetClientManager = NetClientManager.sGet();
                ParameterList lParameterList = ParameterManager.sGet().GetParameterList(aParameterListName);
                Parameter lParameter = lParameterList.GetParameter(aParameterName, aParameterType);
                if (null == lParameter)
                {
                    // One subscription is made per list name. Later parameters of the same list
                    // join it, and its raw data is fed to the list's DeserializeRawData.
                    if (!lNetClientManager.subscriptionExists(aParameterListName))
                    {
                        lNetClientManager.addSubscription(aHostName, aParameterListName, lParameterList.DeserializeRawData);
                    }
                    // Server parameters are added with a fixed last argument of 4. Parameters on
                    // any other host get the list's SetParameterValue as their callback instead.
                    VariantData[] lVariantData = lServerHost
                        ? lNetClientManager.addServerParameterToSubscription(aHostName, aParameterListName, aParameterName, (int)aParameterType, 4)
                        : lNetClientManager.addLocalParameterToSubscription(aHostName, aParameterListName, aParameterName, (int)aParameterType, lParameterList.SetParameterValue);
                    // When no definitions come back the result is null, and any subscription added
                    // above stays in place.
                    if (null == lVariantData || 0 == lVariantData.Length)
                    {
                        return null;
                    }
                    // Every definition returned is made into a parameter, but the result is the
                    // first one that is not null. For example, if definition 0 makes null and
                    // definition 1 makes P1, the method returns P1.
                    for (int lVariantIx = 0; lVariantIx < lVariantData.Length; ++lVariantIx)
                    {
                        Parameter lMade = makeParameterFromDefinitions(lVariantData[lVariantIx], aParameterListName);
                        lParameter = lParameter ?? lMade;
                    }
                }
                if (null != aControl)
                {
                    bindControlToParameter(lParameter, aControl, aPropertyName);
                }
                return lParameter;
            }
            catch (Exception anException)
            {
                // The report names the list and the parameter, and the method then returns null.
                ClientWarningManager.get().reportException(anException, "ParameterMaker::createMirrorParameter(" + aParameterListName + ", " + aParameterName + ")");
            }
            return null;
        }
    }
}
