/*
 * Plain, XML-serializable snapshot of one menu entry, filled by
 * SAPSToolStripMenuItemBase.CreateMemento or by SapsMenuSerialization and read back by SetMemento.
 * Besides the item's document-link settings, text, name, tag and visibility, it flags whether the
 * entry is a heading, a separator or the parent of a submenu stored under AutoMenuName.
 * XmlSerializer cannot write a Font directly, so the Font property is hidden from it and the
 * nested XmlSerializableFont carries the name, size and style instead.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace ElteNo
{
    [Serializable]
    public class MenuItemMemento
    {
        protected string parameterName = "";
        /// <summary>
        /// Starts as "Server" because docConnectionType starts at its first value, Server, and the
        /// two must agree.
        /// </summary>
        protected string docComponentName = "Server";
        protected ConnectionType docConnectionType;
        protected ComponentType docComponentType;
        protected ItemCategory category = ItemCategory.Default;
        protected ActionType actionActivationType;

        protected string customActivateString = "";
        protected string customDeactivateString = "";

        /// <summary>
        /// Defaults to false, unlike the menu item's own flag, so a memento built with new stays
        /// hidden until Visible is set.
        /// </summary>
        private bool visible;

        private string text;

        private bool isHeading;
        private bool isSeparator;

        private bool isAuto;
        private bool isAutoParent;
        private string autoMenuName;

        private string name;

        private object tag;

        /// <summary>
        /// Default font used when no font is deserialized: generic sans-serif at 8 points.
        /// </summary>
        private Font font = new Font(FontFamily.GenericSansSerif, 8);
        protected ABCCategory abcCategory;
        protected One23Category one23Category;

        public virtual string ParameterName
        {
            get { return parameterName; }
            set
            {
                parameterName = value;
            }
        }

        public virtual ConnectionType DocConnectionType
        {
            get { return docConnectionType; }
            // Switching to Server overwrites the component name with "Server"; switching to Local
            // keeps whatever name was stored.
            set
            {
                this.docConnectionType = value;
                if (docConnectionType == ConnectionType.Server)
                {
                    this.docComponentName = "Server";
                }
            }
        }

        public virtual string DocComponentName
        {
            get { return docComponentName; }
            // The value is ignored while the connection type is Server, so callers must set
            // DocConnectionType to Local first: setting "X" and then Local leaves "Server", while
            // Local and then "X" keeps "X".
            set
            {
                if (docConnectionType == ConnectionType.Server)
                {
                    this.docComponentName = "Server";
                }
                else
                {
                    docComponentName = value;
                }
            }
        }

        public virtual ComponentType DocComponentType
        {
            get { return docComponentType; }
            set
            {
                docComponentType = value;
            }
        }

        public ItemCategory Category
        {
            get { return category; }
            set { category = value; }
        }

        public ABCCategory ABC_Category
        {
            get { return abcCategory; }
            set { abcCategory = value; }
        }

        public One23Category One23_Category
        {
            get { return one23Category; }
            set { one23Category = value; }
        }

        public virtual ActionType ActionActivationType
        {
            get { return actionActivationType; }
            set { actionActivationType = value; }
        }

        public virtual string CustomActivateString
        {
            get { return customActivateString; }
            set { customActivateString = value; }
        }

        public virtual string CustomDeactivateString
        {
            get { return customDeactivateString; }
            set { customDeactivateString = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
            }
        }

        public bool IsHeading
        {
            get { return isHeading; }
            set { isHeading = value; }
        }

        public bool IsSeparator
        {
            get { return isSeparator; }
            set { isSeparator = value; }
        }

        public bool IsAuto
        {
            get { return isAuto; }
            set { isAuto = value; }
        }

        public bool IsAutoParent
        {
            get { return isAutoParent; }
            set { isAutoParent = value; }
        }

        public string AutoMenuName
        {
            get { return autoMenuName; }
            set { autoMenuName = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Font is not XML-serializable, so the serializer skips it and goes through XmlFont.
        /// </summary>
        [XmlIgnore]
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// Each read builds a new proxy from the current Font; each write replaces Font with a new
        /// Font built from the stored name, size and style.
        /// </summary>
        [XmlElement("XmlFont")]
        public XmlSerializableFont XmlFont
        {
            get { return XmlSerializableFont.FromFont(Font); }
            set { Font = value.ToFont(); }
        }

        /// <summary>
        /// A settable name, size and style are enough to rebuild a Font; other Font settings such
        /// as the unit are not kept, so ToFont relies on the constructor's default unit.
        /// </summary>
        public class XmlSerializableFont
        {
            private string m_fontName;
            private float m_fontSize;
            private FontStyle m_fontStyle;

            public string FontName
            {
                get { return m_fontName; }
                set { m_fontName = value; }
            }

            public float FontSize
            {
                get { return m_fontSize; }
                set { m_fontSize = value; }
            }

            public FontStyle FontStyle
            {
                get { return m_fontStyle; }
                set { m_fontStyle = value; }
            }

            public static XmlSerializableFont FromFont(Font font)
            {
                return new XmlSerializableFont()
                {
                    FontName = font.Name,
                    FontSize = font.Size,
                    FontStyle = font.Style
                };
            }

            public Font ToFont()
            {
                return ToFont(this);
            }

            /// <summary>
            /// If the named family is not installed, the Font constructor substitutes a default
            /// family rather than failing.
            /// </summary>
            public static Font ToFont(XmlSerializableFont xmlSerializableFont)
            {
                return new Font(xmlSerializableFont.FontName, xmlSerializableFont.FontSize, xmlSerializableFont.FontStyle);
            }
        }
    }
}
