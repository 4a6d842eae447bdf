// ReSharper disable InconsistentNaming
namespace InstructorApplication.Misc
{
    /// <summary>
    /// Twenty simulator models. The members take implicit values in declaration order, from
    /// ALS_Simulator = 0 to Sounds_Trainer = 19, so inserting or reordering members renumbers them.
    /// </summary>
    public enum IoTSimulator
    {
        ALS_Simulator,
        Blood_Pressure_Trainer,
        MegaCode_Kelly_Advanced,
        MegaCode_Kelly_Basic,
        MegaCode_Kid,
        Nursing_Anne,
        Nursing_Anne_Simulator,
        Nursing_Baby,
        Premature_Anne,
        Resusci_Anne_Advanced_Skilltrainer,
        Resusci_Anne_QCPR,
        Resusci_Anne_Simulator,
        Resusci_Baby_QCPR_Mk_II,
        SimBaby,
        SimJunior,
        SimMan_ALS,
        SimMom,
        SimNewB,
        SimNewB_Classic,
        Sounds_Trainer
    }
}
