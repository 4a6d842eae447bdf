using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using NetClientLib;
using NetRpcLib;
using Zalrevel.ScenarioFileLib;

namespace ElteNoWPF.EventViews
{
    /// <summary>
    /// An event with a value the instructor chooses in a dialog (bool, int, double, enum, string) before it is
    /// registered; OK sets Result true, Cancel false, and both ask the dialog to close.
    /// </summary>
    public class ValueEvent_VM : Event_VM
    {
        private string value = "";
        private bool? result;

        public event Func<bool> RequestClose;

        public ValueEvent_VM()
        {
            OkCommand = new ActionCommand(o => Close(true));
            CancelCommand = new ActionCommand(o => Close(false));
        }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }

        public string Value { get => value; set { this.value = value ?? ""; NotifyPropertyChanged(nameof(Value)); } }

        /// <summary>The values to choose from (enum and bool events); empty for free values.</summary>
        public List<string> Choices { get; } = new List<string>();

        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;

        /// <summary>True when the instructor has something to choose.</summary>
        public bool IsUserChangeable { get; set; } = true;

        public bool? Result { get => result; set { result = value; NotifyPropertyChanged(nameof(Result)); } }

        /// <summary>The value is one the event takes.</summary>
        public bool IsValueValid
        {
            get
            {
                if (Choices.Count > 0)
                    return Choices.Contains(Value);
                if (EventType == "IntEvent" || EventType == "DoubleEvent" || (EventType == "DrugEvent" && Value.Length > 0))
                    return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)
                        && number >= MinValue && number <= MaxValue && (EventType != "IntEvent" || Math.Floor(number) == number);
                return true;
            }
        }

        /// <summary>Reads the defaults and limits of the value (the simulator's current values come with the XML).</summary>
        public virtual void SetupParameters()
        {
        }

        private void Close(bool ok)
        {
            if (ok && !IsValueValid)
                return;
            Result = ok;
            RequestClose?.Invoke();
        }

        public override void RegisterEvent()
        {
            if (EventType == "CompositeViewItem")
                NetClientManager.sGet().compositeEventOccurred(Id, new EventValue[0]);
            else
                NetClientManager.sGet().eventOccurred(new EventValue { eventId = Id, values = Value.Length == 0 ? new string[0] : new[] { Value } });
        }
    }

    /// <summary>Makes the value event of an events view item's XML.</summary>
    public static class ValueEventFactory
    {
        public static ValueEvent_VM Parse(string xml)
        {
            var root = XDocument.Parse(xml).Root;
            var element = root.DescendantsAndSelf().FirstOrDefault(e => Event_VM.FromElement(e) != null)
                ?? throw new ArgumentException("No event in the view item", nameof(xml));
            var item = Event_VM.FromElement(element);
            var vm = new ValueEvent_VM
            {
                Id = item.Id,
                EventType = item.EventType,
                Key = item.Key,
                Checkable = item.Checkable,
                Description = item.Description,
                Xml = xml,
                AutoSet = item.AutoSet,
            };
            double Number(string name, double otherwise) =>
                double.TryParse(Event_VM.Read(element, name), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : otherwise;
            switch (item.EventType)
            {
                case "BoolEvent":
                    vm.Choices.AddRange(new[] { "true", "false" });
                    vm.Value = (Event_VM.Read(element, "DefaultValue") ?? "true").ToLowerInvariant();
                    break;
                case "IntEvent":
                case "DoubleEvent":
                    vm.MinValue = Number("MinValue", double.MinValue);
                    vm.MaxValue = Number("MaxValue", double.MaxValue);
                    vm.Value = Number("DefaultValue", Math.Max(0, vm.MinValue)).ToString(CultureInfo.InvariantCulture);
                    break;
                case "EnumEvent":
                    vm.Choices.AddRange(element.Descendants().Where(e => e.Name.LocalName == "Value" || e.Name.LocalName == "EnumValue")
                        .Select(e => Event_VM.Read(e, "Id") ?? e.Value).Where(v => !string.IsNullOrEmpty(v)).Distinct());
                    vm.Value = Event_VM.Read(element, "DefaultValue") ?? vm.Choices.FirstOrDefault() ?? "";
                    vm.IsUserChangeable = vm.Choices.Count > 1;
                    break;
                case "StringEvent":
                    vm.Value = Event_VM.Read(element, "DefaultValue") ?? "";
                    break;
                default:
                    vm.IsUserChangeable = false;
                    break;
            }
            return vm;
        }
    }

    /// <summary>A route a drug can be given by.</summary>
    public class Route_VM
    {
        public string Route { get; set; }
        public bool StopAdmin { get; set; }
        public override string ToString() => Route;
    }

    /// <summary>
    /// A drug event: the routes it can be given by and the dose; an event that only stops an administration
    /// (StopAdmin) needs no dialog. Registering tells the simulator the drug was given.
    /// </summary>
    public class ValueEvent_Drug_VM : ValueEvent_VM
    {
        private Route_VM selectedRoute;

        public ValueEvent_Drug_VM(DrugEventType drugEvent)
        {
            Drug = drugEvent.Id;
            Id = drugEvent.Id;
            EventType = "DrugEvent";
            Description = drugEvent.Description;
            Key = drugEvent.Key;
            Checkable = drugEvent.Key != 0;
            var admins = drugEvent.DrugAdminCol.Cast<DrugAdminType>().Where(a => a.IncludeInView).ToList();
            Routes = admins.Select(a => new Route_VM { Route = a.RouteEnumId, StopAdmin = a.StopAdmin }).ToList();
            StopAdmin = Routes.Count > 0 && Routes.All(r => r.StopAdmin);
            selectedRoute = Routes.FirstOrDefault();
            MinValue = 0;
        }

        /// <summary>The drug event's id.</summary>
        public string Drug { get; }

        public List<Route_VM> Routes { get; }

        /// <summary>The event stops the drug's administration.</summary>
        public bool StopAdmin { get; }

        public Route_VM SelectedRoute { get => selectedRoute; set { selectedRoute = value; NotifyPropertyChanged(nameof(SelectedRoute)); } }

        public override void RegisterEvent()
        {
            double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double dose);
            NetClientManager.sGet().drugEventOccurred(new UnifiedDrugAdministration
            {
                drugEvent = Drug,
                route = SelectedRoute?.Route ?? "",
                isoDose = dose,
                doseAndUnitAsRegistered = Value,
                concAndUnitAsRegistered = "",
            });
        }
    }
}
