/*
 * Represents a message as an Id, a Rev and a flat map of child element names to text, converted to
 * and from a <Msg Id=... Rev=...> XML element. Parse splits a concatenated string at each "<Msg
 * Id=" marker and builds one message per piece.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Security;

namespace InstructorApplication
{
    class VcaMessage
    {
        private string _id;
        public string Id { get => _id; }

        private string _rev;
        public string Rev { get => _rev; }

        public Dictionary<string, string> Parameters { get => parameters; }

        public static List<VcaMessage> Parse(string input)
        {
            List<VcaMessage> result = new List<VcaMessage>();
            // The split removes the marker, so it is added back to each piece; empty input yields
            // an empty list.
            string[] parameterSets = input.Split(new string[] { "<Msg Id=" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string parameterSet in parameterSets)
            {
                result.Add(new VcaMessage("<Msg Id=" + parameterSet));
            }
            return result;
        }

        Dictionary<string, string> parameters = new Dictionary<string, string>();

        public VcaMessage(string msg)
        {
            Unserialize(msg);
        }

        public VcaMessage(string id, string rev)
        {
            this._id = id;
            this._rev = rev;
        }

        public bool Unserialize(string msg)
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external resources referenced by the XML are not loaded.
            xmldoc.XmlResolver = null;
            // Cleared first so a reused instance keeps no earlier entries. LoadXml throws
            // XmlException on malformed text. When the top element is not Msg, Id and Rev are left
            // unchanged and the map stays empty.
            this.parameters.Clear();

            xmldoc.LoadXml(msg);
            XmlNode topNode = xmldoc.ChildNodes[0];
            if (topNode.Name == "Msg")
            {
                _id = topNode.Attributes["Id"].Value;
                _rev = topNode.Attributes["Rev"].Value;

                foreach (XmlNode item in topNode.ChildNodes)
                {
                    // Only direct children are read; a repeated child name keeps the last value.
                    parameters[item.Name] = item.InnerText;
                }
            }
            return true;
        }

        public string Serialize()
        {
            // Id, Rev and values are escaped, while keys are written directly as element names, so
            // each key must already be a valid XML name.
            string serializedXmlString = "<Msg Id=\"" + SecurityElement.Escape(this._id) + "\" Rev=\"" + SecurityElement.Escape(this._rev) + "\">";
            foreach (var item in this.parameters)
            {
                serializedXmlString += String.Format("<{0}>{1}</{0}>", item.Key, SecurityElement.Escape(item.Value));
            }
            serializedXmlString += "</Msg>";

            return serializedXmlString;
        }
    }
}
