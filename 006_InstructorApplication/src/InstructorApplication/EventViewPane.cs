/*
 * Hosts the events view model as a pane and turns the events picked in it into network calls or
 * value dialogs. Events reach EventOccurred in two ways: from the view model's EventOccurred
 * event, and from TriggerEvent messages published through Messenger. EventOccurred then acts on
 * the event's type string. Plain events go straight to NetClientManager. Drug events either send a
 * stop-administration record or open a drug dialog. Value events are registered at once or after a
 * dialog. Most other members pass pane lifecycle calls such as session start, pause, visibility,
 * language and close on to the view model.
 */
using System;
using ElteNoWPF.EventViews;
using Zalrevel.ScenarioFileLib;
using System.Windows;
using ElteNoWPF.Controls;
using ElteNoWPF;
using ObsaVex;

namespace InstructorApplication
{
    /// <summary>
    /// Message payload asking this pane to fire an event by id. IsUnsetEvent allows a fallback to a
    /// plain network event when the view model cannot trigger the id.
    /// </summary>
    public class TriggerEvent
    {
        public string EventId { get; set; }
        public bool IsUnsetEvent { get; set; }
    }

    class EventsViewPane : PaneBase, IParameterContainer, IPaneContent
    {
        EventsView_VM content;
        
        public EventsViewPane()
        {
            // Empty or null ids are ignored. The view model's TriggerEvent is always tried first.
            // Only if it returns false and the message is flagged IsUnsetEvent is the id sent to
            // the server as an occurred event.
            Messenger.Subscribe((TriggerEvent ev) =>
            {
                if (string.IsNullOrEmpty(ev.EventId))
                    return;

                if (!content.TriggerEvent(ev.EventId) && ev.IsUnsetEvent)
                {
                    // try with the lleap variant
                    NetRpcLib.EventValue eventValue = new NetRpcLib.EventValue();
                    eventValue.eventId = ev.EventId;
                    NetClientLib.NetClientManager.sGet().eventOccurred(eventValue);
                }
            });

            content = new EventsView_VM();
            // Events the user fires in the view go through EventOccurred below.
            content.EventOccurred += new Action<Event_VM>(EventOccurred);

            content.RequestClose += new Action(vm_RequestClose);

            // The ContentId setter also loads the pane title from the "PaneName_EventsView"
            // resource and throws if that resource is missing.
            ContentId = "EventsView";
        }

        #region IPaneContent Members

        public object Content
        {
            get { return content; }
        }

        #endregion

        #region Paneeventhandling
        public void SessionStarting()
        {
            content.XML = "";
        }

        public void ReloadEvents()
        {
            content.ReloadEvents();
        }

        void vm_RequestClose()
        {
        }

        public void SetPaused(bool paused)
        {
            // Custom events are re-enabled on every call, whichever pause state is passed.
            content.IsCustomEnabled = true;
            content.IsPaused = paused;
        }

        public void ConnectionObtained(NetClientLib.INetClient con)
        {
        }

        #endregion

        #region IPaneContent Members4
        protected override void VisibilityChanged(bool isVisible)
        {
            // Visibility is reported to the parameter visibility group keyed on this pane's own
            // view model instance.
            ParameterVisibilityGroupManager.Get<EventsView_VM>(content).parameterContainerVisibilityChanged(isVisible);
        }

        public void SetupParameters()
        {
            content.SetupParameters();
        }

        #endregion //IParameterContainer

        public void PrepareToClose()
        {
            content.PrepareToClose();
        }

        public void LanguageUpdated()
        {
            content.LanguageUpdated();
        }

        /// <summary>
        /// Chooses its handling from the node's EventType string. Types not listed in the switch do
        /// nothing.
        /// </summary>
        public void EventOccurred(Event_VM eventNode)
        {
            string id = eventNode.Id;
            string type = eventNode.EventType;
            switch (type)
            {
                case "event_":
                case "Event":  // lleap-event
                {
                    NetRpcLib.EventValue eventValue = new NetRpcLib.EventValue();
                    eventValue.eventId = id;
                    
                    // Needs a nonzero Key and Checkable together to send eventChecked with that
                    // key. For example, a Checkable node with Key 0 is still sent as
                    // eventOccurred.
                    if (eventNode.Key != 0 && eventNode.Checkable) // LLEAP
                    {
                        NetClientLib.NetClientManager.sGet().eventChecked(eventNode.Key, eventValue);
                    }
                    else
                    {
                        NetClientLib.NetClientManager.sGet().eventOccurred(eventValue);
                    }
                    break;
                }
                case "DrugEvent":
                {
                    Zalrevel.ScenarioFileLib.AnyViewItemType xVar = new Zalrevel.ScenarioFileLib.AnyViewItemType();

                    ElteNoWPF.EventViews.ValueEvent_Drug_VM vm = null;

                    // A node that carries XML gets a fresh drug view model parsed from that XML.
                    // Without XML, the node itself is used if it is a drug view model.
                    if (eventNode.Xml != null)
                    {
                        xVar.FromXml(eventNode.Xml);
                        vm = new ElteNoWPF.EventViews.ValueEvent_Drug_VM(xVar.DrugEvent);
                    }
                    else if (eventNode is ElteNoWPF.EventViews.ValueEvent_Drug_VM)
                    {
                        vm = eventNode as ElteNoWPF.EventViews.ValueEvent_Drug_VM;
                    }

                    ElteNoWPF.IDialog dialog = ElteNoWPF.WindowManager.CreateDialog(vm);

                    // Stopping an administration sends a record with zero dose, empty dose text
                    // and zero cap, and shows no dialog.
                    if (vm.StopAdmin)
                    {
                        NetRpcLib.UnifiedDrugAdministration dv = new NetRpcLib.UnifiedDrugAdministration();
                        dv.drugEvent = vm.Drug;
                        // One route is used as it is. With several routes, the first
                        // MEDICINE_INFUSION or FLUID route wins, so [X, FLUID] gives FLUID. If
                        // neither is present, route stays unassigned.
                        if (vm.Routes.Count == 1)
                        {
                            dv.route = vm.Routes[0].Route;
                        }
                        else
                        {
                            foreach (var route in vm.Routes)
                            {
                                if (route.Route == "MEDICINE_INFUSION" || route.Route == "FLUID")
                                {
                                    dv.route = route.Route;
                                    break;
                                }
                            }
                        }
                        dv.isoDose = 0;
                        dv.doseAndUnitAsRegistered = "";
                        dv.capTotalSeconds = 0;
                        if (eventNode.Key != 0 && eventNode.Checkable) // LLEAP
                        {
                            NetClientLib.NetClientManager.sGet().drugEventChecked(eventNode.Key, dv);
                        }
                        else
                        {
                            NetClientLib.NetClientManager.sGet().drugEventOccurred(dv);
                        }
                    }
                    else
                    {
                        // ShowDialog blocks until RequestClose closes the dialog. The event is
                        // registered only when Result is true, so a false or unset result
                        // registers nothing.
                        vm.RequestClose += () =>
                        {
                            dialog.Close();
                            return true;
                        };
                        dialog.ShowDialog();
                        if(vm.Result == true)
                        { 
                            vm.RegisterEvent();
                        }
                    }
                    break;
                }
                case "EnumEvent":
                case "BoolEvent":
                case "CompositeViewItem":
                case "StringEvent":
                case "DoubleEvent":
                case "IntEvent":
                {
                    // Auto-set events are registered straight from the node, with no dialog.
                    if (eventNode.AutoSet)
                    {
                        eventNode.RegisterEvent();
                    }
                    else
                    {
                        // Otherwise a separate value view model is parsed from the node's XML, so
                        // edits in the dialog don't touch the node.
                        ElteNoWPF.EventViews.ValueEvent_VM vm = ElteNoWPF.EventViews.ValueEventFactory.Parse(eventNode.Xml);
                        // Setup the parameters
                        vm.SetupParameters();

                        ElteNoWPF.IDialog dlg = ElteNoWPF.WindowManager.CreateDialog(vm);
                        vm.RequestClose += () =>
                        {
                            dlg.Close();
                            return true;
                        };
                        // A value the user cannot change still has its dialog shown and closed at
                        // once. Result is then forced to true, so the parsed value is registered
                        // without waiting for input.
                        if (!vm.IsUserChangeable)
                        {
                            dlg.Show();
                            dlg.Close();
                            vm.Result = true;
                        }
                        else
                        {
                            dlg.ShowDialog();
                        }

                        if (vm.Result == true)
                        { 
                            vm.RegisterEvent();
                        }
                    }
                    break;
                }
            }
        }

        #region EventsToolbar

        public void UpdateGUIFromCapabilities()
        {
        }

        #endregion //EventsToolbar

        public void SetDynamicEventView(bool isDynamicEventView)
        {
            content.IsDynamicView = isDynamicEventView;
        }

        public override void UpdateGUILock()
        {
            // Overrides the base behaviour so the pane ignores the global GUI lock.
            IsGUILocked = false; //Always allow use of events
        }
    }
}
