/*
 * Drives the event view model from an XML view definition, and the session log parser from an
 * event list, checking only what they expose. The first test sets the XML once and then both lists
 * the events and triggers one by id, so both come from the same parse. The raised item's own XML
 * is then handed to ValueEventFactory to get an editable value dialog. The second test publishes
 * the search keys through the static Messenger after building the view model, then reads the focus
 * back from it. The third test parses a log with no view model at all.
 */
namespace Program.Tests.ElteNoWPF
{
    using System.Collections.Generic;
    using System.Linq;
    using global::ElteNoWPF.EventViews;
    using global::ElteNoWPF.LogView;
    using global::ObsaVex;
    using Xunit;

    public class EventViewsTests
    {
        /// <summary>
        /// Three kinds of view item, each wrapped in AnyViewItem: a plain event with a description,
        /// an integer event with a 1 to 15 range defaulting to 2, and a drug event with only an id.
        /// </summary>
        private const string View =
            "<EventViews><EventView><ViewItems>"
            + "<AnyViewItem><Event Id=\"CheckAirway\" Description=\"Check airway\" /></AnyViewItem>"
            + "<AnyViewItem><IntEvent Id=\"GiveOxygen\" Key=\"7\"><MinValue>1</MinValue><MaxValue>15</MaxValue><DefaultValue>2</DefaultValue></IntEvent></AnyViewItem>"
            + "<AnyViewItem><DrugEvent Id=\"EPINEPHRINE\" /></AnyViewItem>"
            + "</ViewItems></EventView></EventViews>";

        [Fact]
        public void TheEventsOfTheViewAreSelectedByIdAndValueEventsKeepTheirLimits()
        {
            var view = new EventsView_VM();
            var occurred = new List<Event_VM>();
            // Collects each event the view raises; the one successful trigger below is expected to
            // add exactly one.
            view.EventOccurred += occurred.Add;

            view.XML = View;

            Assert.Equal(new[] { "CheckAirway", "GiveOxygen", "EPINEPHRINE" }, view.Events.Select(e => e.Id));
            Assert.True(view.TriggerEvent("GiveOxygen"));
            // An id absent from the view returns false and raises nothing, which is why Single
            // below finds only the oxygen event.
            Assert.False(view.TriggerEvent("NotInTheView"));
            var oxygen = occurred.Single();
            Assert.Equal("IntEvent", oxygen.EventType);
            Assert.True(oxygen.Checkable);
            Assert.StartsWith("<AnyViewItem>", oxygen.Xml);

            // The dialog is built from the item's XML, so its default and limits come from the
            // DefaultValue, MinValue and MaxValue elements of the view.
            var dialog = ValueEventFactory.Parse(oxygen.Xml);
            Assert.Equal("2", dialog.Value);
            Assert.True(dialog.IsUserChangeable);
            // 20 exceeds MaxValue 15 and 2.5 is not an integer, both rejected, while 15 is
            // accepted, so the upper bound is inclusive.
            dialog.Value = "20";
            Assert.False(dialog.IsValueValid);
            dialog.Value = "2.5";
            Assert.False(dialog.IsValueValid);
            dialog.Value = "15";
            Assert.True(dialog.IsValueValid);
        }

        [Fact]
        public void TheSearchKeysPutTheFocusInTheSearchBoxWithTheInstructorsSearch()
        {
            var view = new EventsView_VM { XML = View };

            Messenger.Publish(EventSearchEnum.Search); // F9
            // The search key published through Messenger reaches this view model and moves the
            // focus into its search box.
            Assert.True(view.IsSearchFocused);
            view.SearchText = "oxy";

            view.IsSearchFocused = false; // a preset comment's dialog takes the focus
            Messenger.Publish(EventSearchEnum.PreviousMatch); // ... and closes
            Assert.True(view.IsSearchFocused);
            // The text typed before the focus was lost is kept, and its filter still narrows the
            // events to GiveOxygen alone, though its case differs from oxy.
            Assert.Equal("oxy", view.SearchText);
            Assert.Equal(new[] { "GiveOxygen" }, view.Events.Select(e => e.Id));
        }

        [Fact]
        public void TheSessionLogTellsEventsDrugsAndCompositesApart()
        {
            // The three evt elements are expected to become three element types: a plain event, a
            // drug with its route, and a composite with its sub-events.
            var elements = LogElements_VM.Parse(
                "<eventList>"
                + "<evt type=\"CheckAirway\" msecs=\"61000\" caption=\"Check airway\"><param type=\"NOT_IN_SCENARIO\" value=\"true\" /></evt>"
                + "<evt type=\"EPINEPHRINE\" msecs=\"62000\"><param type=\"ROUTE\" value=\"BOLUS\" /></evt>"
                + "<evt type=\"ABC\" msecs=\"63000\"><param type=\"SUB_EVENT\" value=\"CheckAirway\" /><param type=\"SUB_EVENT\" value=\"CheckBreathing\" /></evt>"
                + "</eventList>");

            var check = Assert.IsType<LogElementEvent_VM>(elements[0]);
            Assert.True(check.IsNotInScenario);
            // 61000 ms is 61 seconds, shown as 00:01:01.
            Assert.Equal("00:01:01", check.Time);
            var drug = Assert.IsType<LogElementDrug_VM>(elements[1]);
            Assert.Equal("EPINEPHRINE", drug.DrugId);
            Assert.Equal("BOLUS", drug.RouteId);
            var composite = Assert.IsType<LogElementComposite_VM>(elements[2]);
            Assert.Equal(new[] { "CheckAirway", "CheckBreathing" }, composite.SubItems.Select(e => e.EventId));
            // The sub-events have no msecs of their own, so each takes the composite's 63000.
            Assert.All(composite.SubItems, e => Assert.Equal(63000, e.TimestampMs));
        }
    }
}
