/*
 * Hosts the fluids control as a pane and pushes every secretion change the user makes onto the
 * shared Circulation_FluidsManager singleton. Whether secretion controls appear depends on which
 * of seven secretion responses ManikinCapabilitiesModel reports as supported for the session's
 * manikin type. The manikin type is read fresh from SessionManager on each capability check.
 * Pausing dims and disables the control. Visibility changes go to a group keyed by the fluids
 * manager rather than by this pane's control.
 */
using System.Windows.Controls;
using Zalrevel.ManikinCapabilitiesHelper;
using ElteNoWPF;
using NetClientLib;
using static Zalrevel.ScenarioFileLib.Enumerations;
using ElteNoPublic;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using ObsaVex;
using System.Collections.Generic;

namespace InstructorApplication.Panes
{
  class FluidsPane : PaneBase, IParameterContainer, IOptionalFeatures
  {
    public const string PANE_ID = "Fluids";
    private FluidsControl viewModel;
    private object content;
    public object Content { get { return content; } }

    public FluidsPane()
    {
      viewModel = new FluidsControl();
      content = SetAutoResize(viewModel);
      ContentId = PANE_ID;
      viewModel.SecretionsChanged += this.cfControl_SecretionsChanged;
    }

    /// <summary>
    /// Copies all seven values from the event args on every event, so the manager always holds the
    /// control's full current state, not just the field that changed.
    /// </summary>
    private void cfControl_SecretionsChanged(object sender, SecretionsEventArgs args)
    {
      Circulation_FluidsManager.Instance.SecretionEyes = args.SecretionEyesEnabled;
      Circulation_FluidsManager.Instance.SecretionSweatAmount = args.SweatAmount;
      Circulation_FluidsManager.Instance.SecretionEars = args.SecretionEarsEnabled;
      Circulation_FluidsManager.Instance.SecretionNose = args.SecretionNoseEnabled;
      Circulation_FluidsManager.Instance.SecretionMouth = args.SecretionMouthEnabled;
      Circulation_FluidsManager.Instance.SecretionFroth = args.SecretionFrothEnabled;
      Circulation_FluidsManager.Instance.UrineFlowType = args.UrineFlowType;
    }


    /// <summary>
    /// Returns true at the first secretion response the current manikin type supports and false
    /// only when none are supported. For example, a manikin that supports only sweat returns true
    /// on the third item.
    /// </summary>
    public static bool HasSimulatorFluids()
    {
      ManikinNameEnum t = SessionManager.get().ManikinType;
      List<AllResponsesEnum> l = new List<AllResponsesEnum>();
      l.Add(AllResponsesEnum.SecretionMouthParameter);
      l.Add(AllResponsesEnum.SecretionNoseParameter);
      l.Add(AllResponsesEnum.SecretionSweatParameter);
      l.Add(AllResponsesEnum.SecretionEyesParameter);
      l.Add(AllResponsesEnum.SecretionEarsParameter);
      l.Add(AllResponsesEnum.SecretionFrothParameter);
      l.Add(AllResponsesEnum.SecretionUrineParameter);
      foreach (AllResponsesEnum p in l)
      {
        // The capabilities model is fetched on each pass, and the loop stops at the first
        // supported response.
        ManikinCapabilitiesModel mma = ManikinCapabilitiesModel.get();
        if (mma.HasFeature(p, t)) 
        {
          return true;
        }
      }
      return false;
    }

    public void ConnectionObtained(INetClient con)
    {
    }

    protected override void VisibilityChanged(bool isVisible)
    {
      // Keys the visibility group by the fluids manager singleton, not by this pane's control, and
      // passes this pane as the container whose visibility changed.
      ParameterVisibilityGroupManager.Get(Circulation_FluidsManager.Instance).parmeterContainerSharedVisibilityChanged(this, isVisible);
    }

    public void SetupParameters()
    {
    }

    public void SetPaused(bool paused)
    {
      // Paused disables input and drops opacity to 0.3, and unpausing restores both.
      viewModel.IsEnabled = !paused;
      viewModel.Opacity = paused ? 0.3 : 1;
    }

    public void PrepareToClose()
    {
    }

    public void UpdateGUIFromCapabilities()
    {
      // Checks the same seven responses as HasSimulatorFluids: Show if any one is supported, Hide
      // only if none are.
      viewModel.SecretionControlsVisibleState = IsParameterSupported(
          AllResponsesEnum.SecretionEyesParameter) ||
          IsParameterSupported(AllResponsesEnum.SecretionEarsParameter) ||
          IsParameterSupported(AllResponsesEnum.SecretionFrothParameter) ||
          IsParameterSupported(AllResponsesEnum.SecretionMouthParameter) ||
          IsParameterSupported(AllResponsesEnum.SecretionNoseParameter) ||
          IsParameterSupported(AllResponsesEnum.SecretionSweatParameter) ||
          IsParameterSupported(AllResponsesEnum.SecretionUrineParameter) ? ControlVisibleState.Show : ControlVisibleState.Hide;

      viewModel.UpdateGUIFromCapabilities(ObsaVex.SessionManager.get().ManikinType);
    }

    private bool IsParameterSupported(AllResponsesEnum responseId)
    {
      return ManikinCapabilitiesModel.get().HasFeature(responseId, SessionManager.get().ManikinType);
    }

    /// <summary>
    /// Only forwards the manikin type, so the secretion Show/Hide state is not recomputed here.
    /// </summary>
    public void UpdateGUIDueToFeatureChange()  
    {
      this.viewModel.UpdateGUIDueToFeatureChange(SessionManager.get().ManikinType);
    }
  }
}
