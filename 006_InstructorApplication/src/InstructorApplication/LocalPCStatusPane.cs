/*
 * Hosts a LocalPCStatus view model in a pane whose ContentId is fixed as "LocalPCStatus".
 * Parameter setup, shutdown and visibility are passed to the shared Manikin_PC_StatusManager
 * instance. Pausing only switches the view model's IsEnabled. Connection and capability
 * notifications are ignored, and the pane is never GUI-locked.
 */
using ElteNo;
using ElteNoWPF.Manikin_PC_Status;
using ObsaVex;
using NetClientLib;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using Xceed.Wpf.AvalonDock.Layout;
using Colors = System.Windows.Media.Colors;
using Enum = System.Enum;

namespace InstructorApplication
{
    /// <summary>
    /// This class represents the 'Local PC' status pane
    /// </summary>
    ///
    internal class LocalPCStatusPane : PaneBase, IParameterContainer, IPaneContent
    {
        private LocalPCStatus viewModel;
        private object content;

        public object Content {
            get
            {
                return content;
            }
        }

        public LocalPCStatusPane() : base()
        {
            viewModel = new LocalPCStatus();

            ContentId = "LocalPCStatus";
            // Content holds what SetAutoResize returns, not the bare view model.
            content = SetAutoResize(viewModel);
        }

        public void ConnectionObtained(INetClient con)
        {
            
        }

        protected override void VisibilityChanged(bool isVisible)
        {
            // Unlike a single-owner pane, this one reports through the shared-visibility call and
            // passes itself, because the group belongs to the status manager singleton.
            ParameterVisibilityGroupManager.Get(Manikin_PC_StatusManager.Instance).parmeterContainerSharedVisibilityChanged(this, isVisible);
        }
        
        #region IParameterContainer Members
        public void SetupParameters()
        {
            Manikin_PC_StatusManager.Instance.SetupParameters();
        }
        
        public void SetPaused(bool paused)
        {
            viewModel.IsEnabled = !paused;
        }

        public void PrepareToClose()
        {
            // Closing this pane stops client-info polling on the shared manager.
            Manikin_PC_StatusManager.Instance.StopClientInfoPoll();
        }

        public void UpdateGUIFromCapabilities()
        {
            
        }
        #endregion

        public override void UpdateGUILock()
        {
            // The base lock logic is never called, so this pane stays unlocked.
            this.IsGUILocked = false;
        }
    }
}
