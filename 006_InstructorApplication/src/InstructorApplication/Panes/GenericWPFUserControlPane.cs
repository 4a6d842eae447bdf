/*
 * Wraps any IGenericWPFUserControl as a pane and forwards parameter setup, pausing, closing and
 * capability updates straight to it. If the control also implements INeedAttentionInterface, its
 * attention requests reach the base handler.
 */
using ElteNoWPF;
using NetClientLib;

namespace InstructorApplication.Panes
{
  class GenericWPFUserControlPane : PaneBase, IParameterContainer
  {
    private IGenericWPFUserControl _content;
    public object Content { get { return this._content; } }

    /// <summary>
    /// Leaves _content null, so the forwarding members below need content supplied through the
    /// other constructor.
    /// </summary>
    public GenericWPFUserControlPane() : base()
    {
    }

    public GenericWPFUserControlPane(IGenericWPFUserControl content, string id)
    {
      this._content = content;
      this.ContentId = id;
      // The attention hook is optional, and controls lacking the interface are hosted without it.
      var n = content as INeedAttentionInterface;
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
      // Forwards the pane's IsVisible property rather than the isVisible argument.
      _content.VisibilityChanged(this.IsVisible);
    }

    public void SetupParameters()
    {
      this._content.SetupParameters();
    }

    public void SetPaused(bool paused)
    {
      this._content.SetPaused(paused);
    }

    public void PrepareToClose()
    {
      this._content.PrepareToClose();
    }

    public void UpdateGUIFromCapabilities()
    {
      this._content.UpdateGUIFromCapabilities();
    }

    public override void UpdateGUILock()
    {
      // Input dialog panels are never locked, and all other content follows the base locking
      // rules.
      if (this._content is ElteNoWPF.InputDialogPanel.InputDialogPanelView) {
        IsGUILocked = false;
      } else {
        base.UpdateGUILock();
      }
    }
  }
}
