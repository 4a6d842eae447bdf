/*
 * Holds one pending plugin's details and the user's chosen action for a dialog, with value
 * equality over all of its data.
 */
using ElteNo.PluginSecurity;
using Lleap.Ui.Base.Bases;

namespace InstructorApplication.Dialogs.PluginSecurity.Models
{
    public class PendingPluginDialogModel : PropertyChangedBase
    {
        public string Id { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public string VersionData { get; set; }
        public string Provider { get; set; }
        /// <summary>
        /// Starts as NoActionSelected until the user picks an action.
        /// </summary>
        public PluginActionTypeEnum SelectedPluginActionType { get; set; } = PluginActionTypeEnum.NoActionSelected;
        public string PluginPath { get; set; }
        public PluginStatusEnum Status { get; set; }

        private bool _isInstalled;
        /// <summary>
        /// Only this property raises change notification, and only when its value actually changes;
        /// the other properties update without notifying.
        /// </summary>
        public bool IsInstalled
        {
            get => _isInstalled;
            set
            {
                if (_isInstalled != value)
                {
                    _isInstalled = value;
                    NotifyPropertyChanged(nameof(IsInstalled));
                }
            }
        }

        /// <summary>
        /// Two models are equal when all nine values match, with strings compared ordinally; null
        /// or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var pendingPlugin = obj as PendingPluginDialogModel;
            if (pendingPlugin is null)
                return false;

            return Id == pendingPlugin.Id
                && FileName == pendingPlugin.FileName
                && Description == pendingPlugin.Description
                && VersionData == pendingPlugin.VersionData
                && Provider == pendingPlugin.Provider
                && SelectedPluginActionType == pendingPlugin.SelectedPluginActionType
                && PluginPath == pendingPlugin.PluginPath
                && Status == pendingPlugin.Status
                && IsInstalled == pendingPlugin.IsInstalled;
        }

        /// <summary>
        /// Hashes the same nine values as Equals, so equal models hash alike. Since all of them are
        /// mutable, a model must not change while it is a dictionary key or set member.
        /// </summary>
        public override int GetHashCode() => (Id, FileName, Description, VersionData, Provider, SelectedPluginActionType, PluginPath, Status, IsInstalled).GetHashCode();
    }
}
