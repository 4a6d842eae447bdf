/*
 * Represents one entry in a list of layouts and exposes a command that loads that layout through
 * the shared LayoutManager. An item built with a full name and path loads a scenario layout from
 * that path. An item built with only a name loads a user layout by that name.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using ElteNo;
using Xceed.Wpf.AvalonDock.Layout;
using System.Runtime.CompilerServices;

namespace InstructorApplication
{
    /// <summary>
    /// This class represents a single layout item. 
    /// User can use these items to switch between predefined layouts
    /// </summary>
    ///
    internal class LayoutItem
    {
        private string name;
        /// <summary>
        /// Stays null when the two-argument constructor is used, and that null picks the
        /// user-layout branch in OnLoad.
        /// </summary>
        private string fullName;
        private LayoutManager layoutManager = null;
        private RelayCommand loadCommand;

        public string Name { get { return name; } }

        public LayoutItem(LayoutManager layoutManager, string name)
        {
            this.layoutManager = layoutManager;
            this.name = name;
        }

        public LayoutItem(LayoutManager layoutManager, string name, string nameAndPath)
        {
            this.layoutManager = layoutManager;
            this.name = name;
            this.fullName = nameAndPath;
        }

        public ICommand LoadCommand
        {
            get
            {
                // The command is created on first access and cached, so every read of LoadCommand
                // returns the same instance.
                if (loadCommand == null)
                    loadCommand = new RelayCommand(p => this.OnLoad(p), null);

                return loadCommand;
            }
        }

        private void OnLoad(object parameter)
        {
            // An empty path counts as absent, so LayoutItem(m, "Default", "") loads the user
            // layout "Default".
            if (!string.IsNullOrEmpty(this.fullName))
                this.layoutManager.LoadScenarioLayout(this.fullName);
            else
                this.layoutManager.LoadUserLayout(this.name);
        }

    }
}
