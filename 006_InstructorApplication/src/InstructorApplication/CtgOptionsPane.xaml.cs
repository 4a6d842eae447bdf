/*
 * Hosts the CTG options view model in a pane. The second constructor keeps the view model's
 * synched-sound list, selection and enabled flag in step with an ISoundControl, in both
 * directions. Sound-control events refresh the list or the selection. View-model events send the
 * index or the enabled flag back only when it differs from the sound control's current value.
 * Every exception in this syncing is logged, not rethrown.
 */
using System;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock;


namespace InstructorApplication
{
    class CtgOptionsPane:PaneBase, IParameterContainer, IPaneContent
    {
        CtgGUI.CtgOptions_VM viewModel;
        object content;

        public object Content
        {
            get { return content; }
        }

        public CtgOptionsPane(CtgGUI.CtgLibraryViewModel ctgLibrary)
        {
            viewModel = new CtgGUI.CtgOptions_VM(ctgLibrary);
            this.ContentId = "CTGOptions";
            content = SetAutoResize(viewModel);
        }

        /// <summary>
        /// Chaining to the first constructor creates viewModel before any handler below uses it.
        /// </summary>
        public CtgOptionsPane(CtgGUI.CtgLibraryViewModel ctgLibrary, ElteNo.ISoundControl soundControl)
        : this(ctgLibrary)
        {
            soundControl.SynchSoundListChangedEvent += () => UpdateSynchedSoundsList(soundControl);
            soundControl.SynchSoundChangedEvent += () => UpdateSynchedSound(soundControl);

            viewModel.SynchSoundSelectionChangedEvent += name =>{
                try{
                    // The index is looked up by name in the sound control's current list and
                    // applied only when it differs, so choosing the active sound again does not
                    // call ApplySynchSoundIndex.
                    int newIndex = soundControl.GetSynchSounds().IndexOf(name);
                    if(newIndex != soundControl.SynchedSoundIndex)
                        soundControl.ApplySynchSoundIndex(newIndex);
                }
                catch(Exception e){
                    ElteNoPublic.Tools.Log.Error(e, "Error when synched sound changed");
                }
            };

            viewModel.SynchSoundEnabledChangedEvent += name =>{
                try{
                    // Enabling is sent only when the view model and the sound control disagree.
                    if(viewModel.IsSynchSoundEnabled != soundControl.IsSynchSoundSelected)
                        soundControl.EnableSynchSound(viewModel.IsSynchSoundEnabled);
                }
                catch(Exception e){
                    ElteNoPublic.Tools.Log.Error(e, "Error when synched sound changed");
                }
            };

            foreach (string soundName in soundControl.GetSynchSounds()) 
                viewModel.SynchSounds.Add(soundName);

            // UpdateSynchedSoundsList clears before refilling, so the list ends with one copy of
            // each name from the sound control.
            UpdateSynchedSoundsList(soundControl);
            UpdateSynchedSound(soundControl);
        }


        private void UpdateSynchedSound(ElteNo.ISoundControl soundControl)
        {
            try {

                // An index outside the list leaves both the selection and the enabled flag
                // unchanged. For example, index -1, or index 3 with three names, returns without
                // changes.
                if (soundControl.SynchedSoundIndex >= viewModel.SynchSounds.Count || soundControl.SynchedSoundIndex < 0){
                    return;
                }
                viewModel.SelectedSynchSound = viewModel.SynchSounds[soundControl.SynchedSoundIndex];
                viewModel.IsSynchSoundEnabled = soundControl.IsSynchSoundSelected;
            }
            catch (Exception e) {
                ElteNoPublic.Tools.Log.Error(e, "Error setting syched sound");
            }
        }

        private void UpdateSynchedSoundsList(ElteNo.ISoundControl soundControl) {
            try {
                viewModel.SynchSounds.Clear();
                foreach (string soundName in soundControl.GetSynchSounds())
                    viewModel.SynchSounds.Add(soundName);
            }
            catch (Exception e) {
                ElteNoPublic.Tools.Log.Error(e, "Error setting syched sound list");
            }
        }

        public void SetPaused(bool paused)
        {
            // Only the Library part of the view model is disabled while paused.
            viewModel.Library.IsEnabled = !paused;
        }

        public void ConnectionObtained(NetClientLib.INetClient con)
        {
            
        }


        protected override void VisibilityChanged(bool isVisible)
        {
            // The view model instance itself is the key for its visibility group.
            ObsaVex.ParameterVisibilityGroupManager.Get(viewModel).parameterContainerVisibilityChanged(isVisible);
        }

        public void SetupParameters()
        {
            viewModel.SetupParameters();
        }

        public void PrepareToClose()
        {
            
        }

        public void UpdateGUIFromCapabilities()
        {
            
        }
    }
}
