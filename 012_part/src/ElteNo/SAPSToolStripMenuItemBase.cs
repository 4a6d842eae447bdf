/*
 * Context-menu item that carries document-link settings (component, connection, parameter, action
 * mode, custom strings and categories) alongside the usual ToolStripMenuItem state. CreateMemento
 * copies that state into a MenuItemMemento for saving and marks the item as a submenu parent when
 * its drop-down has items; SetMemento applies a loaded memento back onto a fresh item. The
 * connection type and component name are coupled: while the type is Server the name is forced to
 * "Server", so both this class and the memento set the type before the name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteNo
{
    public class SAPSToolStripMenuItemBase : ToolStripMenuItem
    {
        protected string parameterName = "";
        protected string docComponentName = "Server";
        protected ConnectionType docConnectionType;
        protected ComponentType docComponentType;
        protected ItemCategory category = ItemCategory.Default;
        protected ActionType actionActivationType;

        protected string customActivateString = "";
        protected string customDeactivateString = "";
        protected ABCCategory abcCategory;
        protected One23Category one23Category;

        /// <summary>
        /// Own copy of the visibility flag: the base ToolStripItem.Visible getter reports false
        /// whenever the item is not on screen, so this field keeps the intended state for
        /// CreateMemento.
        /// </summary>
        private bool visible = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SAPSToolStripMenuItemBase()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public virtual string ParameterName
        {
            get { return parameterName; }
            set
            {
                parameterName = value;
            }
        }

        public virtual string DocComponentName
        {
            get { return docComponentName; }
            // Ignored while the connection type is Server; set DocConnectionType to Local first or
            // the new name is lost.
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

        public virtual ConnectionType DocConnectionType
        {
            get { return docConnectionType; }
            set
            {
                this.docConnectionType = value;
                if (docConnectionType == ConnectionType.Server)
                {
                    this.docComponentName = "Server";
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

        /// <summary>
        /// Hides rather than overrides the base property, so code that holds the item as a
        /// ToolStripItem bypasses the stored flag and reads the on-screen state.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                base.Visible = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        public MenuItemMemento CreateMemento()
        {
            var memento = new MenuItemMemento();
            memento.ActionActivationType = ActionActivationType;
            memento.CustomActivateString = CustomActivateString;
            memento.CustomDeactivateString = CustomDeactivateString;
            memento.Category = Category;
            // Type before name, because the memento's name setter discards the value while its
            // type is still Server.
            memento.DocConnectionType = DocConnectionType;
            memento.DocComponentName = DocComponentName;
            memento.DocComponentType = DocComponentType;
            memento.ParameterName = ParameterName;
            memento.Text = this.Text;
            memento.Visible = Visible;
            memento.Font = this.Font;
            memento.Name = this.Name;
            memento.ABC_Category = this.ABC_Category;
            memento.One23_Category = this.One23_Category;

            // A drop-down with items marks this entry as a submenu parent; the drop-down's Name
            // becomes the file name that SapsMenuSerialization loads the submenu from.
            if (this.DropDown != null && this.DropDown.Items.Count > 0)
            {
                memento.IsAutoParent = true;
                memento.AutoMenuName = this.DropDown.Name;
            }
            else
            {
                memento.IsAutoParent = false;
            }

            memento.Tag = this.Tag;

            return memento;
        }

        public void SetMemento(MenuItemMemento memento)
        {
            ActionActivationType = memento.ActionActivationType;
            CustomActivateString = memento.CustomActivateString;
            CustomDeactivateString = memento.CustomDeactivateString;

            Category = memento.Category;
            // Order matters here too: with the item still Server and a memento of Local plus "X",
            // setting the name first would leave "Server".
            DocConnectionType = memento.DocConnectionType;
            DocComponentName = memento.DocComponentName;
            DocComponentType = memento.DocComponentType;

            ParameterName = memento.ParameterName;

            // Submenu state (IsAutoParent, AutoMenuName) is not applied here; deserializeMenu
            // attaches the drop-down itself.
            this.Text = memento.Text;
            this.Visible = memento.Visible;
            this.Font = memento.Font;

            this.Name = memento.Name;

            this.Tag = memento.Tag;

            ABC_Category = memento.ABC_Category;
            One23_Category = memento.One23_Category;
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent, then the base item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
