using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using Lleap.Ui.Base.Bases;
using NetClientLib;
using NetRpcLib;
using ObsaVex;
using Zalrevel.ScenarioFileLib;

namespace ElteNoWPF.EventViews
{
    /// <summary>What a search key asks of the events view (published through ObsaVex's Messenger).</summary>
    public enum EventSearchEnum
    {
        Search,
        PreviousMatch,
    }

    /// <summary>A command that runs an action.</summary>
    public class ActionCommand : ICommand
    {
        private readonly Action<object> execute;

        public ActionCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute(parameter);
    }

    /// <summary>
    /// An event of the scenario's events view: its id, kind (the element name of the view item: Event, DrugEvent,
    /// BoolEvent, IntEvent, DoubleEvent, EnumEvent, StringEvent, CompositeViewItem), key, and its view item's XML.
    /// </summary>
    public class Event_VM : PropertyChangedBase
    {
        public static readonly string[] EventTypes = { "event_", "Event", "DrugEvent", "BoolEvent", "IntEvent", "DoubleEvent", "EnumEvent", "StringEvent", "CompositeViewItem" };

        public string Id { get; set; }
        public string EventType { get; set; }
        public string Description { get; set; }
        public uint Key { get; set; }

        /// <summary>The simulator tracks this event by its key (a checklist event).</summary>
        public bool Checkable { get; set; }

        /// <summary>The view item's XML (the AnyViewItem holding the event, or the event element).</summary>
        public string Xml { get; set; }

        /// <summary>The event has nothing to ask: it is registered as it is selected.</summary>
        public bool AutoSet { get; set; }

        public string DisplayName => string.IsNullOrEmpty(Description) ? Id : Description;

        /// <summary>Tells the simulator the event occurred (with the value chosen, if any).</summary>
        public virtual void RegisterEvent()
        {
            NetClientManager.sGet().eventOccurred(new EventValue { eventId = Id, values = new string[0] });
        }

        internal static XElement Named(XElement element, string name)
        {
            return element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        /// <summary>An attribute or child element of the item, by name.</summary>
        internal static string Read(XElement element, string name)
        {
            var attribute = element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
            if (attribute != null)
                return attribute.Value;
            var child = Named(element, name);
            return child == null ? null : child.HasElements ? string.Concat(child.Elements().Select(e => e.Value).Take(1)) : child.Value;
        }

        /// <summary>The events view item the element is, or null.</summary>
        internal static Event_VM FromElement(XElement element)
        {
            string type = element.Name.LocalName;
            string id = Read(element, "Id");
            if (!EventTypes.Contains(type) || string.IsNullOrEmpty(id))
                return null;
            var parent = element.Parent;
            bool wrapped = parent != null && parent.Parent != null && parent.Elements().Count() == 1;
            uint.TryParse(Read(element, "Key"), NumberStyles.Integer, CultureInfo.InvariantCulture, out uint key);
            return new Event_VM
            {
                Id = id,
                EventType = type,
                Key = key,
                Checkable = key != 0,
                Description = Read(element, "Description") ?? Read(element, "Alias"),
                Xml = (wrapped ? parent : element).ToString(SaveOptions.DisableFormatting),
                AutoSet = type == "Event" || type == "event_" || string.Equals(Read(element, "ShowAsSimple"), "true", StringComparison.OrdinalIgnoreCase),
            };
        }
    }

    /// <summary>
    /// The events view: the events the scenario lets the instructor log, read from the simulator's events view XML.
    /// Selecting one raises EventOccurred, which the pane turns into the event on the simulator. The search keys
    /// (EventSearchEnum: F9, and the end of a preset comment) put the keyboard focus in the search box, its text kept.
    /// </summary>
    public class EventsView_VM : Base_VM
    {
        private string xml = "";
        private bool isPaused, isCustomEnabled = true, isDynamicView, isSearchFocused;
        private string searchText = "";
        private readonly List<Event_VM> all = new List<Event_VM>();
        private readonly List<string> recent = new List<string>();

        public event Action<Event_VM> EventOccurred;
        public event Action RequestClose;

        public EventsView_VM()
        {
            EventParameter("SAPS_EventsViewChanged", ReloadEvents);
            SelectCommand = new ActionCommand(o => { if (o is Event_VM vm) Select(vm); });
            Messenger.Subscribe<EventSearchEnum>(SearchKey);
        }

        public ObservableCollection<Event_VM> Events { get; } = new ObservableCollection<Event_VM>();
        public ICommand SelectCommand { get; }

        /// <summary>The events view XML; setting it shows its events ("" shows none).</summary>
        public string XML
        {
            get => xml;
            set
            {
                xml = value ?? "";
                all.Clear();
                if (xml.Length > 0)
                {
                    var document = XDocument.Parse(xml);
                    all.AddRange(document.Descendants().Select(Event_VM.FromElement).Where(e => e != null)
                        .GroupBy(e => e.Id).Select(g => g.First()));
                }
                Show();
                NotifyPropertyChanged(nameof(XML));
            }
        }

        public bool IsPaused { get => isPaused; set { isPaused = value; NotifyPropertyChanged(nameof(IsPaused)); NotifyPropertyChanged(nameof(IsEnabled)); } }
        public bool IsCustomEnabled { get => isCustomEnabled; set { isCustomEnabled = value; NotifyPropertyChanged(nameof(IsCustomEnabled)); NotifyPropertyChanged(nameof(IsEnabled)); } }

        /// <summary>Events can be logged (while paused too when custom-enabled).</summary>
        public bool IsEnabled => IsCustomEnabled || !IsPaused;

        /// <summary>The dynamic view lists the events used last first.</summary>
        public bool IsDynamicView { get => isDynamicView; set { isDynamicView = value; Show(); NotifyPropertyChanged(nameof(IsDynamicView)); } }

        public string SearchText { get => searchText; set { searchText = value ?? ""; Show(); NotifyPropertyChanged(nameof(SearchText)); } }

        /// <summary>The search box has (or is to take) the keyboard focus; the view clears it when the box loses the focus.</summary>
        public bool IsSearchFocused { get => isSearchFocused; set { isSearchFocused = value; NotifyPropertyChanged(nameof(IsSearchFocused)); } }

        private void SearchKey(EventSearchEnum key)
        {
            // Search (F9) and PreviousMatch (a preset comment is done) alike: back into the search box, its search kept
            IsSearchFocused = false;
            IsSearchFocused = true;
        }

        private void Show()
        {
            var shown = all.Where(e => searchText.Length == 0 || e.DisplayName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
            if (isDynamicView)
                shown = shown.OrderBy(e => { int i = recent.IndexOf(e.Id); return i < 0 ? int.MaxValue : i; });
            var list = shown.ToList();
            OnUiThread(() =>
            {
                Events.Clear();
                foreach (var e in list)
                    Events.Add(e);
            });
        }

        /// <summary>Reads the events view of the session from the simulator.</summary>
        public void ReloadEvents()
        {
            XML = NetClientManager.sGet().getEventsViewAsXML() ?? "";
        }

        public override void SetupParameters()
        {
            base.SetupParameters();
            ReloadEvents();
        }

        public void LanguageUpdated()
        {
            ReloadEvents();
        }

        public void PrepareToClose()
        {
            RequestClose?.Invoke();
        }

        private void Select(Event_VM vm)
        {
            if (!IsEnabled)
                return;
            recent.Remove(vm.Id);
            recent.Insert(0, vm.Id);
            EventOccurred?.Invoke(vm);
            if (isDynamicView)
                Show();
        }

        /// <summary>Selects the event with that id, as a click would; false when the view hasn't it.</summary>
        public bool TriggerEvent(string eventId)
        {
            var vm = all.FirstOrDefault(e => e.Id == eventId);
            if (vm == null)
                return false;
            Select(vm);
            return true;
        }
    }
}
