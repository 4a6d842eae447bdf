using Zalrevel.ManikinCapabilitiesHelper;
using ManikinNameEnum = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;

namespace ElteNoWPF
{
    /// <summary>
    /// What the session's manikin can simulate, for the views: the manikin type is the one last handed to a view's
    /// UpdateGUIFromCapabilities(type); until one was, every feature counts as present.
    /// </summary>
    public static class Capabilities
    {
        public static ManikinNameEnum ManikinType { get; set; } = ManikinNameEnum.ManikinNone;

        public static bool Has(R response)
        {
            return ManikinType == ManikinNameEnum.ManikinNone || ManikinCapabilitiesModel.get().HasFeature(response, ManikinType);
        }
    }
}
