/*
 * Keeps two lists of event view items: one parsed at construction from an XML library embedded in
 * the assembly, one built up from XML passed to LoadScenarioEvents. Both loaders flatten nested
 * event view, category and view item collections, skipping null levels. An item's id comes from
 * its first set typed event slot. Scenario items take precedence: FindEvent searches them first,
 * and GetEventValueUnits writes them last so their units overwrite equal ids.
 */
using Zalrevel.ScenarioFileLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ManikinCapabilitiesHelperCsNet
{
    public class EventLibraryManager
    {
        /// <summary>
        /// Created lazily by Get; the public constructor still allows separate instances with their
        /// own lists.
        /// </summary>
        protected static EventLibraryManager instance = null;
        public static EventLibraryManager Get()
        {
            if (instance == null)
            {
                instance = new EventLibraryManager();
            }
            return instance;
        }

        public List<AnyViewItemType> StandardEventTypeList = new List<AnyViewItemType>();
        /// <summary>
        /// Grows across LoadScenarioEvents calls; an item whose id is already present replaces the
        /// earlier one.
        /// </summary>
        public List<AnyViewItemType> ScenarioEventTypeList = new List<AnyViewItemType>();

        /// <summary>
        /// Parsing happens here, so a missing embedded resource surfaces as an exception from
        /// construction or from Get.
        /// </summary>
        public EventLibraryManager()
        {
            LoadStandardEvents();
        }

        public Dictionary<string,string> GetEventValueUnits()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (AnyViewItemType evt in StandardEventTypeList)
            {
                string unit = GetUnit(evt);
                if (unit != "")
                {
                    result[GetId(evt)] = unit;
                }
            }
            // Runs second, so for an id in both lists the scenario unit wins; a scenario item
            // without a valid unit leaves the standard unit in place.
            foreach (AnyViewItemType evt in ScenarioEventTypeList)
            {
                string unit = GetUnit(evt);
                if (unit != "")
                {
                    result[GetId(evt)] = unit;
                }
            }
            return result;
        }

        /// <summary>
        /// Checks the bool, double, int and string event slots in that order and returns the first
        /// unit marked valid; drug events and event_ are not consulted, so such items yield an
        /// empty string.
        /// </summary>
        public string GetUnit(AnyViewItemType viewItem)
        {
            if (viewItem.BoolEvent != null && viewItem.BoolEvent.IsValidUnit)
            {
                return viewItem.BoolEvent.Unit;
            }
            if (viewItem.DoubleEvent != null && viewItem.DoubleEvent.IsValidUnit)
            {
                return viewItem.DoubleEvent.Unit;
            }
            if (viewItem.IntEvent != null && viewItem.IntEvent.IsValidUnit)
            {
                return viewItem.IntEvent.Unit;
            }
            if (viewItem.StringEvent != null && viewItem.StringEvent.IsValidUnit)
            {
                return viewItem.StringEvent.Unit;
            }
            return "";
        }

        /// <summary>
        /// Returns the Id of the first non-null slot in the order bool, double, int, drug, event_,
        /// string, or an empty string when all are null; an item with two slots set is known only
        /// by the earlier one.
        /// </summary>
        public string GetId(AnyViewItemType viewItem)
        {
            // Use for drug, numeric or boolean
            if (viewItem.BoolEvent != null)
            {
                return viewItem.BoolEvent.Id;
            }
            if (viewItem.DoubleEvent != null)
            {
                return viewItem.DoubleEvent.Id;
            }
            if (viewItem.IntEvent != null)
            {
                return viewItem.IntEvent.Id;
            }
            if (viewItem.DrugEvent != null)
            {
                return viewItem.DrugEvent.Id;
            }
            // Use for string
            if (viewItem.event_ != null)
            {
                return ((IViewItemType)viewItem.event_).Id;
            }
            if (viewItem.StringEvent != null)
            {
                return viewItem.StringEvent.Id;
            }
            return "";
        }

        /// <summary>
        /// Exact string match on GetId, scenario list first, so a scenario item shadows a standard
        /// one with the same id; null when neither list has it.
        /// </summary>
        public AnyViewItemType FindEvent(string eventId)
        {
            foreach (AnyViewItemType evt in ScenarioEventTypeList)
            {
                if (GetId(evt) == eventId)
                {
                    return evt;
                }
            }
            foreach (AnyViewItemType evt in StandardEventTypeList)
            {
                if (GetId(evt) == eventId)
                {
                    return evt;
                }
            }
            return null;
        }

        private void LoadStandardEvents()
        {
            ScenarioFile scenarioFile = new ScenarioFile();
            String xmlData = LoadFromEmbeddedResource("ZalrevelStandardEventLibrary.xml");
            scenarioFile.FromXml(xmlData);
            StandardEventTypeList = FillEventList(scenarioFile);
        }

        /// <summary>
        /// Scenario XML is parsed as a single event view, not a whole scenario file, so it goes
        /// through the EventViewType overload.
        /// </summary>
        public void LoadScenarioEvents(string xmlData)
        {
            EventViewType eventView = new EventViewType();
            eventView.FromXml(xmlData);

            List<AnyViewItemType> newEvents = FillEventList(eventView);
            foreach (AnyViewItemType newEvent in newEvents)
            {
                string id = GetId(newEvent);
                int i = 0;
                foreach (AnyViewItemType oldEvent in ScenarioEventTypeList)
                {
                    if (GetId(oldEvent) == id)
                    {
                        // The break right after is required: enumerating the list again after
                        // RemoveAt would throw InvalidOperationException. Only the first item with
                        // this id is removed.
                        ScenarioEventTypeList.RemoveAt(i);
                        break;
                    }
                    i++;
                }
                // Appending moves a replaced item to the end: from [A, B], loading A' gives [B,
                // A']. A repeated id within one load keeps the later item.
                ScenarioEventTypeList.Add(newEvent);
            }
        }

        /// <summary>
        /// Keeps document order; a null collection at any level contributes nothing, so a sparse
        /// view yields a shorter or empty list instead of an exception.
        /// </summary>
        private List<AnyViewItemType> FillEventList(EventViewType evt)
        {
            List<AnyViewItemType> result = new List<AnyViewItemType>();
            if (evt.Categories != null && evt.Categories.CategoryCol != null)
            {
                foreach (CategoryType category in evt.Categories.CategoryCol)
                {
                    if (category.ViewItemsCol != null)
                    {
                        foreach (ViewItemsType viewItems in category.ViewItemsCol)
                        {
                            if (viewItems.ViewItemCol != null)
                            {
                                foreach (AnyViewItemType viewItem in viewItems.ViewItemCol)
                                {
                                    result.Add(viewItem);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same flattening one level higher, concatenating the items of every event view in order.
        /// </summary>
        private List<AnyViewItemType> FillEventList(ScenarioFile file)
        {
            List<AnyViewItemType> result = new List<AnyViewItemType>();
            if (file.EventViews != null && file.EventViews.EventViewCol != null)
            {
                foreach (EventViewType eventView in file.EventViews.EventViewCol)
                {
                    if (eventView.Categories != null && eventView.Categories.CategoryCol != null)
                    {
                        foreach (CategoryType category in eventView.Categories.CategoryCol)
                        {
                            if (category.ViewItemsCol != null)
                            {
                                foreach (ViewItemsType viewItems in category.ViewItemsCol)
                                {
                                    if (viewItems.ViewItemCol != null)
                                    {
                                        foreach (AnyViewItemType viewItem in viewItems.ViewItemCol)
                                        {
                                            result.Add(viewItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The resource name is the assembly's simple name (FullName up to its first comma), a dot
        /// and resourcePath. If nothing has that name, GetManifestResourceStream returns null and
        /// the StreamReader constructor throws.
        /// </summary>
        private static String LoadFromEmbeddedResource(String resourcePath)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            String assemblyName = assembly.FullName;
            assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(","));
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(assemblyName + "." + resourcePath)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
