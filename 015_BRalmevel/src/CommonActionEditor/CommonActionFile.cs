using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using static CommonActionEditor.CommonActionModel;
using SapsCommonResources;
using SapsCommonResources.DataModels;

namespace CommonActionEditor
{
    /// <summary>
    /// Tools for creating and parsing Action XML files used by Common Actions
    /// </summary>
    public static class CommonActionFile
    {

        /// <summary>
        /// Reads the common actions from file.
        /// Used for really, really old files that have Key-Value Text elements stored
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="actionList">The action list.</param>
        public static void ReadCommonActionsFromFile(string path,
            out List<CommonActionItem> actionList)
        {
            
            actionList = new List<CommonActionItem>();
            string readText = "";

            //Read the text from file, splitting the contents into texts to create CommonActionItems
            XmlTextReader reader = new XmlTextReader(path);
            reader.XmlResolver = null;
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Text)
                    {
                        readText = reader.Value.ToString();
                        actionList.Add(new CommonActionItem(readText));
                    }

                }
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(Translator.resTranslate("FailedReadFile0"), Path.GetFileName(path)), 
                    Translator.resTranslate("ErrorReadFile"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            reader.Close();

        }

        /// <summary>
        /// Reads the Common Actions from a file.
        /// If the file cannot be read or parsed, a message box shows
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="probableEventList">ProbableEvent list.</param>
        public static void ReadCommonActionsFromFile(string path, 
            out List<ProbEvent> probableEventList, CommonActionModel model)
        {
            ProbEvent probableEvent;

            probableEventList = new List<ProbEvent>();

            try
            {
                //Read the text from file and parse out Probable Events
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);

                //get all pre-defined single actions
                foreach (XmlNode eventNode in doc.SelectNodes("/Action/Event"))
                {
                    string ABCCategory = "";
                    int ABCOrderId = 0;
                    string One23Category = "";
                    int One23OrderId = 0;
                    string userCategory = "";
                    int userOrderId = 0;
                    string docParam = "";
                    string tag = "";
                    string route = "";
                    string toggleEvent = "";
                    string autoEvent = "";

                    // usage of SafeGetAttribute and default values are for handling backward compatibility
                    // that the way the XML file is trimmed. default values are from the default constructor of CommonActionItem
                    ABCCategory = SafeGetAttribute(eventNode, "ABCCategory", "");
                    ABCOrderId = int.Parse(SafeGetAttribute(eventNode, "ABCOrderId", "0"));
                    One23Category = SafeGetAttribute(eventNode, "One23Category", "");
                    One23OrderId = int.Parse(SafeGetAttribute(eventNode, "One23OrderId", "0"));
                    userCategory = SafeGetAttribute(eventNode, "userCategory", "");
                    userOrderId = int.Parse(SafeGetAttribute(eventNode, "userOrderId", "0"));
                    docParam = SafeGetAttribute(eventNode, "docParam", "");
                    tag = SafeGetAttribute(eventNode, "tag", "");
                    route = SafeGetAttribute(eventNode, "route", "");
                    toggleEvent = SafeGetAttribute(eventNode, "toggleEvent", "");
                    autoEvent = SafeGetAttribute(eventNode, "autoEvent", "");

                    probableEvent = new ProbEvent(lookupDefault(tag, route, eventNode.InnerText, model),
                        ABCCategory, ABCOrderId,                     // ABC category
                        One23Category, One23OrderId,                 // One23 category
                        userCategory, userOrderId,                        // user category
                        docParam,                     // document param
                        tag, route, toggleEvent, autoEvent, 0);   // tag
                    probableEventList.Add(probableEvent);
                }

                //get all ABC Actions
                // This is old code to read the old style (pre-release 7.2) documents - doesn't hurt to keep it in
                foreach (XmlNode category in doc.SelectNodes("/Action/ABCAction/Category"))
                {
                    string categoryString = SafeGetAttribute(category, "name", "");
                    XmlNodeList eventList = category.SelectNodes("Event");
                    int count = 0;
                    foreach (XmlNode eventNode in eventList)
                    {
                        string block = eventNode.InnerText;
                        string tag = SafeGetAttribute(eventNode, "tag", "");
                        string route = SafeGetAttribute(eventNode, "route", "");


                        probableEvent = new ProbEvent(lookupDefault(tag, route, block, model),
                            categoryString, count++,                     // default ABC category
                            "", 0,                 // default One23 category
                            "", 0,                        // default user category
                            "",                     // document param
                            tag, route, "", "", 0);   // tag
                        probableEventList.Add(probableEvent);
                    }
                }

                //get all One23 Actions
                // This is old code to read the old style (pre-release 7.2) documents - doesn't hurt to keep it in
                foreach (XmlNode category in doc.SelectNodes("/Action/One23Action/Category"))
                {
                    string categoryString = SafeGetAttribute(category, "name", "");
                    XmlNodeList eventList = category.SelectNodes("Event");
                    int count = 0;
                    foreach (XmlNode eventNode in eventList)
                    {
                        string block = eventNode.InnerText;
                        string tag = SafeGetAttribute(eventNode, "tag", "");
                        string route = SafeGetAttribute(eventNode, "route", "");

                        probableEvent = new ProbEvent(lookupDefault(tag, route, block, model),
                            "", 0,                 // default ABC category
                            categoryString, count++,                 // default One23 category
                            "", 0,                        // default user category
                            "",                     // document param
                            tag, route, "", "", 0);   // tag
                        probableEventList.Add(probableEvent);
                    }
                }
                //get all Favorite Actions
                // This is old code to read the old style (pre-release 7.2) documents - doesn't hurt to keep it in
                foreach (XmlNode category in doc.SelectNodes("/Action/UserAction/Category"))
                {
                    string categoryString = SafeGetAttribute(category, "name", "");
                    XmlNodeList eventList = category.SelectNodes("Event");
                    int count = 0;
                    foreach (XmlNode eventNode in eventList)
                    {
                        string block = eventNode.InnerText;
                        string tag = SafeGetAttribute(eventNode, "tag", "");
                        string route = SafeGetAttribute(eventNode, "route", "");

                        probableEvent = new ProbEvent(lookupDefault(tag, route, block, model),
                            "", 0,                 // default ABC category
                            "", 0,                 // default One23 category
                            categoryString, count++,                        // default user category
                            "",                     // document param
                            tag, route, "", "", 0);   // tag
                        probableEventList.Add(probableEvent);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to read or parse file " + Path.GetFileName(path), "Error reading file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the tag if the model has a default event for it.
        /// Custom action tags end with "/CustomAction"; that suffix is removed.
        /// A drug tag gives the drug's display name followed by the route.
        /// Otherwise the defaultEventName is returned.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="route">The route.</param>
        /// <param name="defaultEventName">Default name of the event.</param>
        /// <returns></returns>
        private static string lookupDefault(string tag, string route, string defaultEventName,
            CommonActionModel model)
        {
            if (model != null &&
                model.findDefaultEventElementByTag(tag) != null)
            {
                return tag;
            }
            else if (tag.EndsWith("/CustomAction"))
            {
                return tag.Substring(0, tag.Length - "/CustomAction".Length);
            }
            else
            {
                Drug drug = DrugList.GetDrugFromEnum(tag);
                if (drug != null)
                {
                    return drug.DisplayName + ", " + route;
                }
            }
            return defaultEventName;
        }

        /// <summary>
        /// Gets the attribute value, but catches the IndexOutOfRangeException
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="defaultString">Value for the attribute when it is missing or the exception is caught.</param>
        /// <returns></returns>
        private static string SafeGetAttribute(XmlNode node, string attribute, string defaultString)
        {
            try
            {
                XmlNode attr = node.Attributes[attribute];
                if (attr == null)
                {
                    return defaultString;
                }
                return attr.InnerText;

            }
            catch (IndexOutOfRangeException)
            {
                return defaultString;
            }
        }

        /// <summary>
        /// Writes the common actions to the supported XML format.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="groups"></param>
        /// <param name="actions"></param>
        /// <param name="defaultActions">Actions loaded from the default actions file</param>
        /// <param name="customActions">Items that are Custom actions. Used to determine how to save
        /// the custom action. Performance could perhaps be improved.</param>
        /// <param name="userActions">Custom actions loaded from file with default data, except custom options</param>
        public static void WriteCommonActionsToFile(string patientID, string path,
            List<List<CommonActionModel.CommonActionItem>> groups,
            List<List<List<CommonActionModel.CommonActionItem>>> actions,
            List<ProbEvent> defaultActions,
            List<CommonActionItem> customActions,  
            List<ProbEvent> userActions)
        {
            string[] tagNames = new string[] { "ABCAction", "One23Action", "UserAction" };

            //Writes a XML document with a root Element of Actions
            XmlTextWriter writer = new XmlTextWriter(path, null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteComment("Common Action list");
            writer.WriteStartElement("Action");

            //for each type, create an ABC, One23 or User element
            for (int i = 0; i < actions.Count; i++)
            {
                writer.WriteStartElement(tagNames[i]);

                //for each category, write a Category element and its subsequent EventGroup nodes
                int groupCount = 0;
                foreach (List<CommonActionItem> category in actions[i])
                {
                    string groupName = groups[i][groupCount].Key;
                        

                    writer.WriteStartElement("Category");
                    writer.WriteAttributeString("name", groupName);


                    // like the custom action file write for each event write 
                    //a tag attribute and not a Text element

                    foreach (CommonActionItem item in category)
                    {
                        writer.WriteStartElement("Event");

                        string tag;
                        ProbEvent evt = CommonActionUtils.GetProbableEventFromDefault(item.Key, defaultActions, userActions);
                        if (evt.getTag() != "")
                        {
                            tag = evt.getTag();
                            //if the tag is a drug, strip the route off
                            if (DrugList.IsDrug(tag))
                            {
                                tag = tag.Split(',')[0].Trim();
                            }
                        }
                        else if (IsCustomAction(item.Key, customActions) &&
                                item.Key.Contains("/CustomAction") == false)
                        {
                            tag = item.Key + "/CustomAction";
                        }
                        else
                        {
                            tag = item.Key;
                        }

                        writer.WriteAttributeString("tag", tag);
                        writer.WriteAttributeString("route", evt.getRoute());

                        writer.WriteEndElement();
                    }
                    groupCount++;

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }

        /// <summary>
        /// Determines whether the specified tag is a custom action.
        /// </summary>
        /// <param name="str">The key string.</param>
        /// <returns>
        ///   <c>true</c> if the specified key is a custom action; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsCustomAction(string str, List<CommonActionItem> customAction)
        {
            foreach (CommonActionItem item in customAction)
            {
                if (item.Key == str)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Merges custom actions from a lighter version of the same list of custom actions.
        /// Every user action whose tag ends with "/CustomAction" and has no matching
        /// custom action (compared without that suffix) is added to the custom actions.
        /// </summary>
        /// <param name="userActions">The user actions.</param>
        /// <param name="customActions">The custom actions.</param>
        public static void mergeCustomActionsIntoCustomActionList(List<ProbEvent> userActions,
            List<CommonActionItem> customActions)
        {
            foreach (ProbEvent item in userActions)
            {
                string tag = item.getTag();
                if (tag.EndsWith("/CustomAction"))
                {
                    //strip the "/CustomAction" extension.
                    string str = tag.Substring(0, tag.Length - "/CustomAction".Length);

                    bool found = false;
                    //try to find the item
                    foreach (CommonActionItem caction in customActions)
                    {
                        string cstr = caction.Key;
                        if (cstr.EndsWith("/CustomAction"))
                        {
                            cstr = cstr.Substring(0, cstr.Length - "/CustomAction".Length);
                        }
                        if (cstr == str)
                        {
                            found = true;
                            break;
                        }

                    }

                    //no matching custom action so add it.
                    if (found == false)
                    {
                        customActions.Add(new CommonActionItem(tag));
                    }
                }
            }
        }

        /// <summary>
        /// Writes the common actions to the supported XML format.
        /// </summary>
        /// <param name="path">The path to write to</param>
        /// <param name="actionList">The actions</param>
        public static void WriteCommonActionsToFile(string patientID, string path,
            List<CommonActionItem> actionList)
        {
            //Writes a XML document with a root Element of Actions
            XmlTextWriter writer = new XmlTextWriter(path, null);
            writer.WriteStartDocument();
            writer.WriteWhitespace("\n");
            writer.WriteComment("Custom Action list");
            writer.WriteWhitespace("\n");
            writer.WriteStartElement("Action");
            writer.WriteWhitespace("\n");

            foreach (CommonActionItem action in actionList)
            {
                writer.WriteStartElement("Action");
                string actionStr = action.Key;
                if (actionStr.EndsWith("/CustomAction"))
                {
                    actionStr = actionStr.Substring(0, actionStr.IndexOf("/CustomAction"));
                }

                writer.WriteString(actionStr);
                writer.WriteEndElement();
                writer.WriteWhitespace("\n");
            }

            writer.WriteEndDocument();
            writer.Close();
        }
    }
}
