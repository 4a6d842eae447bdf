/*
 * Enumerations shared by menu items and their saved snapshots: where a linked document component
 * lives, whether it is managed, which category an item belongs to, how its action switches, and
 * two letter-based groupings.
 */
using System;

namespace ElteNo
{
    public enum ConnectionType
    {
        Server,
        Local
    };

    public enum ComponentType
    {
        Managed,
        Unmanaged
    };

    /// <summary>
    /// When SapsMenuSerialization sorts an auto menu it keeps only Check, Drug, Intubate,
    /// Treatment, Blood and Transfer, in that order, and drops items in any other category.
    /// </summary>
    public enum ItemCategory
    {
        Check,
        Drug,
        Intubate,
        Blood,
        Treatment,
        Transfer,
        Automatic,
        Initial_Assessment,
        Airway,
        Breathing,
        Circulation,
        Disability,
        Environment,
        Medication,
        Other,
        Intubation,
        Oxygen_Therapy,
        Ecg,
        Capnometer,
        Blood_pressure,
        Blood_sample,
        Spineboard,
        Cricoid,
        Suction,
        Urinary_catheter,
        Bed,
        Marking,
        Empty,
        Default
    }

    public enum ActionType
    {
        Normal,
        Activate_Deactivate,
        On_Off,
        Start_Stop,
        Add_Remove,
        Custom
    }

    public enum ABCCategory
    {
        Initial,
        A,
        B,
        C,
        D,
        E,
        M,
        X
    }

    public enum One23Category
    {
        T,
        M,
        X
    }
}
