/*
 * Menu item type that marks a heading; SapsMenuSerialization recognizes it by type and stores only
 * its text, visibility and font.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SAPSMenuItemsLib
{
    public class SAPSHeadingMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Public methods

        public SAPSHeadingMenuItem()
        {
            InitializeComponent();
        }

        public SAPSHeadingMenuItem(IContainer container)
        {
            // Registers the item with the container so it is disposed along with it.
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, then the base item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Public methods

        #region Private methods

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Private methods
    }
}
