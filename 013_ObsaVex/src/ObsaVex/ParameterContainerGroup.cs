/*
 * Attaches change handlers to server-mirrored parameters only while the group they belong to is
 * visible. ParameterVisibilityGroupManager hands out one ParameterContainerGroup per caller type
 * name. createServerMirrorParameter creates a parameter and stores its handler without attaching
 * it. parameterContainerVisibilityChanged attaches the stored handlers and calls each one once
 * when the group is shown, and detaches them when it is hidden.
 * parmeterContainerSharedVisibilityChanged lets several owner types share one group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using NetClientLib;
using NetParamLibCS;

namespace ObsaVex
{
    /// <summary>
    /// Pairs a parameter with the handlers that are attached and detached together as the group's
    /// visibility changes.
    /// </summary>
    internal class ParameterGroupEntry
    {
        private Parameter parameter;
        private List<PropertyChangedEventHandler> handlers;

        public Parameter Parameter
        {
            get { return this.parameter; }
            set { this.parameter = value; }
        }

        public List<PropertyChangedEventHandler> Handlers
        {
            get { return this.handlers; }
            set { this.handlers = value; }
        }
    }

    public class ParameterVisibilityGroupManager
    {
        static ParameterVisibilityGroupManager sInstance;
        /// <summary>
        /// The key is typeof(T).Name, so all instances of one type share a group, as do types with
        /// the same simple name in different namespaces; owner itself is not used.
        /// </summary>
        public static ParameterContainerGroup Get<T>(T owner)
        {
            if(sInstance == null)
            {
                sInstance = new ParameterVisibilityGroupManager();
            }

            string monitorer = typeof(T).Name;
            ParameterContainerGroup group = null; ;
            if (!sInstance._groups.TryGetValue(monitorer, out group))
            {
                group = new ParameterContainerGroup();
                sInstance._groups[monitorer] = group;
            }
            return group;
        }

        protected Dictionary<string, ParameterContainerGroup> _groups = new Dictionary<string, ParameterContainerGroup>();
    }

    public class ParameterContainerGroup
    {
        /// <summary>
        /// Returns null without touching the group if the parameter cannot be created.
        /// </summary>
        public Parameter createServerMirrorParameter(string parameterListName, string parameterName, ParameterType type, PropertyChangedEventHandler handler = null)
        {
            Parameter par = ParameterMaker.sGet().createServerMirrorParameter(parameterListName, parameterName, type);
            if (par == null)
                return null;

            // An entry with the same name is replaced: its handlers are detached and dropped, so
            // only the handler passed now is kept.
            ParameterGroupEntry toRemove = null;
            foreach (ParameterGroupEntry entry in mParameters)
            {
                if (entry.Parameter.Name == parameterName)
                {
                    toRemove = entry;
                }
            }

            if (toRemove != null)
            {
                mParameters.Remove(toRemove);
                foreach (PropertyChangedEventHandler phandler in toRemove.Handlers)
                {
                    remove(toRemove, phandler);
                }
                toRemove = null;
            }


            ParameterGroupEntry newGroupEntry = new ParameterGroupEntry();
            newGroupEntry.Parameter = par;
            newGroupEntry.Handlers = new List<PropertyChangedEventHandler>();
            mParameters.Add(newGroupEntry);


            // The handler is only stored here; parameterContainerVisibilityChanged attaches it on
            // a change to visible or on a call with no value.
            if (handler != null)
                newGroupEntry.Handlers.Add(handler);

            return par;
        }

        /// <summary>
        /// Registration depends on the concrete parameter type: only event parameters and value
        /// parameters of string, bool, int and double are handled, and anything else throws.
        /// </summary>
        private void add(ParameterGroupEntry d, PropertyChangedEventHandler phandler)
        {
            if (d.Parameter is ParameterDocEvent)
                (d.Parameter as ParameterDocEvent).AddEventListener(phandler);
            else if (d.Parameter is ParameterDocValue<string>)
                (d.Parameter as ParameterDocValue<string>).AddValueListener(phandler);
            else if (d.Parameter is ParameterDocValue<bool>)
                (d.Parameter as ParameterDocValue<bool>).AddValueListener(phandler);
            else if (d.Parameter is ParameterDocValue<int>)
                (d.Parameter as ParameterDocValue<int>).AddValueListener(phandler);
            else if (d.Parameter is ParameterDocValue<double>)
                (d.Parameter as ParameterDocValue<double>).AddValueListener(phandler);
            else
                throw new Exception(fa.fk.ce());
        }

        private void remove(ParameterGroupEntry d, PropertyChangedEventHandler phandler)
        {
            if (d.Parameter is ParameterDocEvent)
                (d.Parameter as ParameterDocEvent).RemoveEventListener(phandler);
            else if (d.Parameter is ParameterDocValue<string>)
                (d.Parameter as ParameterDocValue<string>).RemoveValueListener(phandler);
            else if (d.Parameter is ParameterDocValue<bool>)
                (d.Parameter as ParameterDocValue<bool>).RemoveValueListener(phandler);
            else if (d.Parameter is ParameterDocValue<int>)
                (d.Parameter as ParameterDocValue<int>).RemoveValueListener(phandler);
            else if (d.Parameter is ParameterDocValue<double>)
                (d.Parameter as ParameterDocValue<double>).RemoveValueListener(phandler);
            else
                throw new Exception(fa.fk.ce());
        }

        /// <summary>
        /// With a value, records this owner type's wish and makes the group visible if any recorded
        /// owner wants it; for example, A=true and B=false keep it visible, and a later A=false
        /// hides it. Without a value, records the current visibility for this owner and re-applies
        /// it.
        /// </summary>
        public void parmeterContainerSharedVisibilityChanged<T>(T visibilityOwner, bool? visible = null)
        {
            string visibilityOwnerTypeName = typeof(T).Name;

            if (visible != null)
            {
                mVisibilityOwners[visibilityOwnerTypeName] = visible.Value;
                bool hasSomeVisibilityOwner = false;
                foreach (var pair in mVisibilityOwners)
                {
                    hasSomeVisibilityOwner |= pair.Value;
                }
                parameterContainerVisibilityChanged(hasSomeVisibilityOwner);
            }
            else
            {
                mVisibilityOwners[visibilityOwnerTypeName] = mIsVisible;
                parameterContainerVisibilityChanged(visible);
            }
        }

        /// <summary>
        /// A null argument re-applies the current state, attaching and firing the handlers again if
        /// the group is visible; a true or false argument does nothing when it equals the current
        /// state.
        /// </summary>
        public void parameterContainerVisibilityChanged(bool? visible = null)
        {
            bool noVisibilityGiven = visible == null;
            if (noVisibilityGiven)
                visible = mIsVisible;

            if (!noVisibilityGiven && mIsVisible == visible.Value)
                return;

            if (visible.Value)
            {
                foreach(ParameterGroupEntry entry in mParameters)
                {
                    foreach(PropertyChangedEventHandler phandler in entry.Handlers)
                    {
                        add(entry, phandler);
                    }
                }

                // Once all handlers are attached, each is called with its parameter's name so
                // listeners catch up on values that changed while the group was hidden.
                foreach(ParameterGroupEntry entry in mParameters)
                {
                    foreach(PropertyChangedEventHandler phandler in entry.Handlers)
                    {
                        phandler(entry.Parameter, new PropertyChangedEventArgs(entry.Parameter.Name));
                    }
                }
            }

            if(visible != null && visible.Value == false)
            {
                // Hiding only detaches; the handlers stay stored for the next time the group is
                // shown.
                foreach (ParameterGroupEntry entry in mParameters)
                {
                    foreach (PropertyChangedEventHandler phandler in entry.Handlers)
                    {
                        remove(entry, phandler);
                    }
                }
            }

            mIsVisible = visible.Value;
        }

        private List<ParameterGroupEntry> mParameters = new List<ParameterGroupEntry>();
        /// <summary>
        /// Starts true, so a first explicit true is ignored; handlers are first attached after a
        /// false-then-true change or by a call with no value.
        /// </summary>
        private bool mIsVisible = true;
        /// <summary>
        /// Holds the last visibility wish per owner type name; entries are never removed.
        /// </summary>
        private Dictionary<string, bool> mVisibilityOwners = new Dictionary<string, bool>();
    }


}
