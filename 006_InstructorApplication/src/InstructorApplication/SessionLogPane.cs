/*
 * Shows the session log through a LogView bound to a LogElements_VM and passes on the view model's
 * requests. A request to add a comment becomes a Messenger AddComment event, and a new-attention
 * signal sets the pane's attention flag again. Reload, language and capability updates go straight
 * to the view model.
 */
using NetClientLib;
using ElteNoWPF.LogView;
using ObsaVex;
using System.Windows;

namespace InstructorApplication
{
    class SessionLogPane : PaneBase, IParameterContainer, IPaneContent
    {
        private LogView view;
        private LogElements_VM vm;
        public object Content
        {
            get { return this.view; }
        }
        public SessionLogPane() : base()
        {
            ContentId = "SessionLog";
            vm = new LogElements_VM();
            view = new LogView(vm);
            vm.AddCommentEvent += vm_AddCommentEvent;
            vm.TriggerNeedAttention += vm_TriggerNeedAttention;
            view.DataContext = vm;
        }
        void vm_AddCommentEvent()
        {
            Messenger.Publish(EventEnum.AddComment);
        }
        /// <summary>
        /// If the flag is already set on an unselected pane, it is first cleared, so the next line
        /// changes it from false to true instead of repeating true. A selected pane instead has
        /// IsSelected set to false and then back to true.
        /// </summary>
        void vm_TriggerNeedAttention()
        {
            if (!IsSelected && NeedAttention)
            {
                NeedAttention = false;
            }
            NeedAttention = true;
            if (IsSelected)
            {
                IsSelected = false;
                IsSelected = true;
            }
        }
        public void ReloadLog()
        {
            vm.ArchiveRequestReload();
        }
        public void LanguageUpdated()
        {
            vm.LanguageUpdated();
        }
        public void ConnectionObtained(INetClient con)
        {
        }
        protected override void VisibilityChanged(bool isVisible)
        {
            // Visibility is grouped by the view model, not by the view.
            ParameterVisibilityGroupManager.Get(vm).parameterContainerVisibilityChanged(isVisible);
        }
        public void SetupParameters()
        {
            vm.SetupParamters();
        }
        public void SetPaused(bool paused)
        {
        }
        public void PrepareToClose()
        {
        }
        public void UpdateGUIFromCapabilities()
        {
            vm.UpdateGUIFromCapabilities();
        }
        public override void UpdateGUILock()
        {
            // The session log pane stays unlocked whatever the base lock logic would decide.
            IsGUILocked = false;
        }
    }
}
