/*
 * Converts manikin type values to and from their integer, SimPad, display and command-line forms
 * through static methods that keep no state. The integer conversions are plain casts in both
 * directions. The SimPad conversion goes through a fixed table.
 */
using System;
using System.Net.Sockets;
using Zalrevel.ManikinCapabilitiesLib;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using SapsCommonResources;
using NetDataLib;

namespace ObsaVex
{
    public class ManikinTypeManager
    {
        public static String GetManikinDisplayName(ManikinNameEnum type)
        {
            string displayName = Strings.Empty;
            // The lookup key is the enum type name, Strings.period and the value name. The result
            // is whatever TranslatePresentation leaves in displayName, which starts as
            // Strings.Empty.
            SessionResources.Get().TranslatePresentation(typeof(ManikinNameEnum).Name + Strings.period + type.ToString(), ref displayName);
            return displayName;
        }

        public static String GetManikinTypeName(ManikinNameEnum type)
        {
            // The member name itself, unlike the translated text from GetManikinDisplayName; for a
            // value with no named member it is the number as text.
            return type.ToString();
        }

        public static ManikinNameEnum GetManikinTypeFromInt(int manikinTypeAsInt)
        {
            // There is no range check, so an integer with no named member still casts and comes
            // back as an unnamed enum value.
            return (ManikinNameEnum)manikinTypeAsInt;
        }

        public static ManikinNameEnum GetManikinTypeFromSimPadInt(int a_SimPadManikintype)
        {
            // Any integer casts to SimPadManikinType. Codes with no case, like NOT_DEFINED, fall
            // to the default target value.
            switch ((SimPadManikinType)a_SimPadManikintype)
            {
                case SimPadManikinType.P77:
                    return (ManikinNameEnum)30;
                case SimPadManikinType.SIMBABY2:
                    return (ManikinNameEnum)28;
                case SimPadManikinType.SIMNEWB2:
                    return (ManikinNameEnum)29;
                case SimPadManikinType.ALS_SIM:
                    return (ManikinNameEnum)11;
                case SimPadManikinType.MCK_BASIC:
                    return (ManikinNameEnum)14;
                case SimPadManikinType.MCK_ADULT_MALE:
                    return (ManikinNameEnum)13;
                case SimPadManikinType.MCK_ADULT_FEMALE:
                    return (ManikinNameEnum)16;
                case SimPadManikinType.MCK_CHILD:
                    return (ManikinNameEnum)15;
                case SimPadManikinType.MCK_INFANT:
                    return (ManikinNameEnum)19;
                case SimPadManikinType.RA_SIM:
                    return (ManikinNameEnum)21;
                case SimPadManikinType.SIM_JUNIOR:
                    return (ManikinNameEnum)9;
                case SimPadManikinType.SIM_MOM:
                    return (ManikinNameEnum)5;
                case SimPadManikinType.MAMA_ANNE:
                    return (ManikinNameEnum)8;
                case SimPadManikinType.SIMMAN_ALS:
                    return (ManikinNameEnum)12;
                case SimPadManikinType.ADV_SKILLTRAINER:
                    return (ManikinNameEnum)22;
                // Both SimPad codes share one target value, so the reverse direction cannot tell
                // them apart.
                case SimPadManikinType.SIM_NEW_B:
                case SimPadManikinType.SIM_NEW_B_ADV:
                    return (ManikinNameEnum)10;
                case SimPadManikinType.BP_TRAINER:
                    return (ManikinNameEnum)24;
                case SimPadManikinType.ECG_TRAINER:
                    return (ManikinNameEnum)25;
                case SimPadManikinType.SOUNDS_TRAINER:
                    return (ManikinNameEnum)23;
                case SimPadManikinType.PREMATURE_ANNE:
                    return (ManikinNameEnum)20;
                case SimPadManikinType.NOT_DEFINED:
                default:
                    return (ManikinNameEnum)32;
            }
        }

        public static int GetManikinIntFromType(ManikinNameEnum name)
        {
            // The inverse of GetManikinTypeFromInt.
            return (int)name;
        }

        public static String GetVirtualManikinTypeCommandLine(ManikinNameEnum? type)
        {
            if (type.HasValue)
            {
                // ToString on a nullable that has a value gives the underlying member name, so the
                // result is Strings.ManikinType followed by that name; null gives
                // Strings.ManikinType_NotDefined instead.
                return Strings.ManikinType + type.ToString();
            }
            return Strings.ManikinType_NotDefined;
        }
    }
}
