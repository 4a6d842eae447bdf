/*
 * Turns session-log XML into log entry view models and shows them in a list pane. LogElements_VM
 * reads the whole-log parameter on setup, reload or language change, and the new-events parameter
 * each time it fires; both go through Append. Append parses on the calling thread, fills or
 * replaces Elements through OnUiThread, raises TriggerNeedAttention for fresh arrivals and
 * publishes a LogEventNotification. Parse picks each entry's class from its param children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Xml.Linq;
using ElteNoWPF.EventViews;

namespace ElteNoWPF.LogView
{
    /// <summary>An entry of the session log (a 007 log "evt": its type, time and caption).</summary>
    public abstract class LogElementBase_VM
    {
        public string EventId { get; set; }
        public long TimestampMs { get; set; }
        public string Text { get; set; }
        public bool IsNotInScenario { get; set; }
        /// <summary>
        /// Formats the timestamp as hours, minutes and seconds: 3,723,000 ms gives "01:02:03".
        /// </summary>
        public string Time => TimeSpan.FromMilliseconds(TimestampMs).ToString(@"hh\:mm\:ss");
    }

    public class LogElementEvent_VM : LogElementBase_VM
    {
        /// <summary>The value the event was logged with (its first parameter), or empty.</summary>
        public string Value { get; set; } = "";
    }

    public class LogElementDrug_VM : LogElementBase_VM
    {
        /// <summary>
        /// DrugId shares storage with EventId, so Element's later assignment of the evt type also
        /// sets the drug id.
        /// </summary>
        public string DrugId { get => EventId; set => EventId = value; }
        public string RouteId { get; set; } = "";
    }

    public class LogElementComposite_VM : LogElementBase_VM
    {
        /// <summary>
        /// Element fills this with one plain event per SUB_EVENT param, each stamped with the
        /// parent's time.
        /// </summary>
        public List<LogElementBase_VM> SubItems { get; } = new List<LogElementBase_VM>();
    }

    /// <summary>What the log view hands on when entries arrive: the new entries, or all after a reset.</summary>
    public class LogEventNotification
    {
        /// <summary>
        /// True when Events holds the whole log, so a subscriber drops what it had before adding
        /// them.
        /// </summary>
        public bool Reset { get; set; }
        public List<LogElementBase_VM> Events { get; } = new List<LogElementBase_VM>();
    }

    /// <summary>
    /// The session log pane's entries: the whole log read on a reload, new entries as the simulator logs them
    /// (both as 007 event lists), each arrival announced to the pane and published through ObsaVex.Messenger (StateViewModel subscribes).
    /// </summary>
    public class LogElements_VM : Base_VM
    {
        public const string RouteParam = "ROUTE", SubEventParam = "SUB_EVENT", NotInScenarioParam = "NOT_IN_SCENARIO";

        private readonly ServerParameter wholeLog;
        private readonly ServerParameter newEvents;

        /// <summary>The instructor asked to add a comment.</summary>
        public event Action AddCommentEvent;

        /// <summary>New entries arrived.</summary>
        public event Action TriggerNeedAttention;

        public LogElements_VM()
        {
            wholeLog = Parameter("SAPS_SessionLogAsXML");
            // The handler reads newEvents.Text when the event fires and appends it without reset,
            // so earlier entries stay.
            newEvents = EventParameter("SAPS_LogEventsAsXML", () => Append(newEvents.Text, false));
            AddCommentCommand = new ActionCommand(o => AddCommentEvent?.Invoke());
        }

        public ObservableCollection<LogElementBase_VM> Elements { get; } = new ObservableCollection<LogElementBase_VM>();
        public ICommand AddCommentCommand { get; }

        public void SetupParamters()
        {
            SetupParameters();
            // Loads the whole log right after setup, so the pane starts with what was already
            // logged.
            ArchiveRequestReload();
        }

        /// <summary>Reads the whole session log again.</summary>
        public void ArchiveRequestReload()
        {
            Append(wholeLog.Text, true);
        }

        public void LanguageUpdated()
        {
            // Rebuilds every entry from the whole-log parameter, replacing the shown list.
            ArchiveRequestReload();
        }

        public void UpdateGUIFromCapabilities()
        {
        }

        /// <summary>Shows the entries of a 007 event list; a reset replaces what is shown.</summary>
        public void Append(string eventListXml, bool reset)
        {
            var notification = new LogEventNotification { Reset = reset };
            // Null or empty XML yields a notification with no entries; on a reset that still
            // clears the pane.
            if (!string.IsNullOrEmpty(eventListXml))
                notification.Events.AddRange(Parse(eventListXml));
            // Parsing above runs on the caller's thread, and XDocument.Parse throws on malformed
            // XML before the UI is touched; only the collection changes go through OnUiThread.
            OnUiThread(() =>
            {
                if (reset)
                    Elements.Clear();
                foreach (var element in notification.Events)
                    Elements.Add(element);
            });
            // Only incremental arrivals with at least one entry ask for attention; reloads never
            // do.
            if (notification.Events.Count > 0 && !reset)
                TriggerNeedAttention?.Invoke();
            // Published on every call, empty or not.
            ObsaVex.Messenger.Publish(notification);
        }

        public static List<LogElementBase_VM> Parse(string eventListXml)
        {
            // Takes only the root's direct children whose local name is "evt", so namespaces are
            // ignored and other elements are skipped; document order is kept.
            return XDocument.Parse(eventListXml).Root.Elements().Where(e => e.Name.LocalName == "evt").Select(Element).ToList();
        }

        private static LogElementBase_VM Element(XElement evt)
        {
            // Each param becomes a (type, value) pair in document order, with a missing attribute
            // read as an empty string.
            var parameters = evt.Elements().Where(e => e.Name.LocalName == "param")
                .Select(p => new KeyValuePair<string, string>((string)p.Attribute("type") ?? "", (string)p.Attribute("value") ?? "")).ToList();
            // Gives the first value for a type, or null when no param has that type, because the
            // default pair's Value is null; a param present without a value attribute gives "".
            string Param(string type) => parameters.FirstOrDefault(p => p.Key == type).Value;
            LogElementBase_VM element;
            // Any SUB_EVENT makes a composite, else a ROUTE param makes a drug entry, else a plain
            // event. Example: params DOSE=10 and NOT_IN_SCENARIO=true give a plain event with
            // Value "10" and IsNotInScenario true.
            if (parameters.Any(p => p.Key == SubEventParam))
            {
                var composite = new LogElementComposite_VM();
                composite.SubItems.AddRange(parameters.Where(p => p.Key == SubEventParam)
                    .Select(p => new LogElementEvent_VM { EventId = p.Value, Text = p.Value }));
                element = composite;
            }
            else if (Param(RouteParam) != null)
                element = new LogElementDrug_VM { RouteId = Param(RouteParam) };
            else
                element = new LogElementEvent_VM { Value = parameters.Where(p => p.Key != NotInScenarioParam).Select(p => p.Value).FirstOrDefault() ?? "" };
            // Set after the class choice so it applies to all three kinds; a missing type
            // attribute gives "".
            element.EventId = (string)evt.Attribute("type") ?? "";
            // A missing or non-numeric msecs leaves ms at 0, shown as "00:00:00".
            long.TryParse((string)evt.Attribute("msecs"), NumberStyles.Integer, CultureInfo.InvariantCulture, out long ms);
            element.TimestampMs = ms;
            // Without a caption the entry shows its type id.
            element.Text = (string)evt.Attribute("caption") ?? element.EventId;
            // Only a value equal to "true", in any letter case, marks the entry; an absent or
            // other value leaves it false.
            element.IsNotInScenario = string.Equals(Param(NotInScenarioParam), "true", StringComparison.OrdinalIgnoreCase);
            foreach (var sub in (element as LogElementComposite_VM)?.SubItems ?? new List<LogElementBase_VM>())
                sub.TimestampMs = ms;
            return element;
        }
    }

    /// <summary>The session log pane: the entries (time, text) and a button to add a comment.</summary>
    public class LogView : UserControl
    {
        public LogView(LogElements_VM viewModel)
        {
            DataContext = viewModel;
            var list = new ListView();
            var grid = new GridView();
            grid.Columns.Add(new GridViewColumn { Header = "Time", DisplayMemberBinding = new Binding(nameof(LogElementBase_VM.Time)) });
            grid.Columns.Add(new GridViewColumn { Header = "Event", DisplayMemberBinding = new Binding(nameof(LogElementBase_VM.Text)) });
            list.View = grid;
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(LogElements_VM.Elements)));
            var add = new Button { Content = "Add comment", Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Right };
            add.SetBinding(Button.CommandProperty, new Binding(nameof(LogElements_VM.AddCommentCommand)));
            var panel = new DockPanel();
            // The button is docked to the bottom and added before the list, so the list, as the
            // DockPanel's last child, fills the remaining space.
            DockPanel.SetDock(add, Dock.Bottom);
            panel.Children.Add(add);
            panel.Children.Add(list);
            Content = panel;
        }
    }
}
