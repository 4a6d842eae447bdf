namespace Zalrevel.ManikinCapabilitiesHelper;

/// <summary>
/// The simulator features that are checked for
/// by the ManikinCapabilitiesHelper
/// </summary>
public enum SimulatorFeaturesEnum
{
    /// <summary>
    /// Indicates that the given simulator
    /// supports a replaceable head skin.
    ///
    /// <para>This means for a given simulator
    /// that the feature must be present across
    /// all SimulatorVersions that are supported
    /// by the simulator model.</para>
    /// </summary>
    ReplaceableHeadSkin,

    /// <summary>
    /// Indicates that the given simulator
    /// supports performing deliveries
    /// <para>This means for a given simulator
    /// that the feature must be present across
    /// all SimulatorVersions that are supported
    /// by the simulator model.</para>
    /// </summary>
    Fertile,

    /// <summary>
    /// Indicates whether the given simulator
    /// supports performing deliveries with
    /// Delivery Module
    /// <para>This means for a given simulator
    /// that the feature must be present across
    /// all SimulatorVersions that are supported
    /// by the simulator model.</para>
    /// </summary>
    DeliveryModule ,

    /// <summary>
    /// Indicates whether the given simulator
    /// supports performing deliveries with
    /// Cephalic delivery type
    /// <para>This means for a given simulator
    /// that the feature must be present across
    /// all SimulatorVersions that are supported
    /// by the simulator model.</para>
    /// </summary>
    DeliveryModuleCephalic,

    /// <summary>
    /// Indicates whether the given simulator
    /// supports performing deliveries with
    /// Breech delivery type
    /// <para>This means for a given simulator
    /// that the feature must be present across
    /// all SimulatorVersions that are supported
    /// by the simulator model.</para>
    /// </summary>
    DeliveryModuleBreech,

    /// <summary>
    /// Indicates that the given simulator
    /// has a CTG (fetal heart rate and contractions)
    /// </summary>
    HasCTG,

    /// <summary>
    /// Indicates that the given simulator
    /// has palpable pulses and shockable rhythms (VFib etc.)
    /// </summary>
    HasPulseVFibEtc,

    /// <summary>
    /// Indicates that the given simulator
    /// has the automatic delivery module
    /// </summary>
    AutomaticDeliveryModule,

    /// <summary>
    /// Indicates that the given simulator
    /// is a neonate
    /// </summary>
    fNeonatal
}
