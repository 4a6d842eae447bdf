/*
 * Hosts a QCPR history view model under the "CPRHistory" id and reports its visibility to a group
 * keyed by that view model. Parameter, pause, close and capability calls do nothing, and the GUI
 * is never locked.
 */
using static Zalrevel.ScenarioFileLib.Enumerations;
using ElteNoWPF;
using NetClientLib;
using System.Windows.Controls;
using ElteNoWPF.GenericLiveStripChart;
using ElteNoWPF.InputDialogPanel;
using ElteNoWPF.QCPR;
using Zalrevel.ManikinCapabilitiesHelper;
using ElteNoPublic;
using ObsaVex;

namespace InstructorApplication.Panes
{
  class QCPRHistoryPane : PaneBase, IParameterContainer
  {
    private QCPRHistoryViewModel _content;
    public object Content { get { return this._content; } }

    public QCPRHistoryPane() : base()
    {
      this._content = new QCPRHistoryViewModel();
      this.ContentId = "CPRHistory";
      // The as-cast yields null when the view model lacks the interface, so the handler is
      // attached only when it has it.
      var n = _content as INeedAttentionInterface;
      if (n != null)
      {
        n.NeedAttention += NeedAttentionEventHandler;
      }
    }

    public void ConnectionObtained(INetClient con)
    {
    }

    protected override void VisibilityChanged(bool isVisible)
    {
      ParameterVisibilityGroupManager.Get(_content).parameterContainerVisibilityChanged(isVisible);
    }

    public void SetupParameters()
    {
    }

    public void SetPaused(bool paused)
    {
    }

    public void PrepareToClose()
    {
    }

    public void UpdateGUIFromCapabilities()
    {
    }

    public override void UpdateGUILock()
    {
      // Unconditionally unlocks without calling the base, so base locking logic never applies to
      // this pane.
      IsGUILocked = false;
    }
  }
}
