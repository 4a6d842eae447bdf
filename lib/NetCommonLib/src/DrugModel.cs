namespace NetCommonLib
{
    /// <summary>The administration route of a drug as the simulator's drug definitions give it.</summary>
    public enum AdminType
    {
        Null,
        Obsolete,
        IM,
        Respiratory,
        ADMIN_ROUTE_VOLATILE,
        ADMIN_ROUTE_ENFLURANE,
        ADMIN_ROUTE_ISOFLURANE,
        ADMIN_ROUTE_SEVOFLURANE,
        ADMIN_ROUTE_ADENOSINE,
        ADMIN_ROUTE_AMIODARONE,
        ADMIN_ROUTE_LIDOCAINE,
        ADMIN_ROUTE_ATROPINE,
        ADMIN_ROUTE_EPIPEN,
        ADMIN_ROUTE_PARAMEDIC
    }

    /// <summary>The picture a drug administration is shown with; the markers form one contiguous range.</summary>
    public enum FocusPictureType
    {
        FOCUS_NONE,
        FOCUS_VIAL,
        FOCUS_DRUG_VIAL,
        FOCUS_SYRINGE,
        FOCUS_CAP_TOTAL,
        FOCUS_UNIT_ML,
        FOCUS_UNIT_P,
        FOCUS_UNIT_ADIUM,
        FOCUS_PARAMEDIC_EPINEPHRINE,
        inha,
        FOCUS_MARKER,
        FOCUS_MARKER_LT,
        FOCUS_MARKER_RAP
    }
}
