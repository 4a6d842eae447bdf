/*
 * Maps a VariantData's parameter type and variant type to a concrete parameter class and builds
 * it, through one shared instance reached by sGet. Doc parameters get a typed document class per
 * variant type, Variable parameters get a double, enum or integer class, and any other parameter
 * type gets the plain Parameter. The second overload builds a VariantData from its arguments,
 * creates the parameter through the first overload and marks it local.
 */
using NetRpcLib;

namespace NetParamLibCS
{
    /// <summary>Creates the parameter class that a definition's ParameterType and VariantType call for.</summary>
    public class ParameterFactory
    {
        /// <summary>
        /// Created once when the class is first used; sGet returns this same instance every time.
        /// </summary>
        private static ParameterFactory sThis = new ParameterFactory();

        public static ParameterFactory sGet()
        {
            return sThis;
        }

        public Parameter createParameter(VariantData aVariantData, SetParamCall aSetParamCall)
        {
            // No definition gives no parameter, so callers must handle null.
            if (aVariantData == null)
            {
                return null;
            }
            // A null value becomes "" before any constructor runs, since the parameter
            // constructors shown read the value as they are built.
            aVariantData.mValue = aVariantData.mValue ?? "";
            // The ints are cast without a range check, so a number outside the enums falls to the
            // default branches. Example: parameter type 2 with variant type 1 (Integer) gives
            // ParameterVariableInteger.
            var variantType = (VariantType)aVariantData.mVariantType;
            switch ((ParameterType)aVariantData.mParameterType)
            {
                case ParameterType.Variable:
                    switch (variantType)
                    {
                        case VariantType.Double:
                            return new ParameterVariableDouble(aVariantData, aSetParamCall);
                        case VariantType.Enum:
                            return new ParameterVariableEnum(aVariantData, aSetParamCall);
                        default:
                            return new ParameterVariableInteger(aVariantData, aSetParamCall);
                    }
                case ParameterType.Doc:
                    switch (variantType)
                    {
                        case VariantType.Integer:
                        // Enum document values are held as plain ints.
                        case VariantType.Enum:
                            return new ParameterDocValue<int>(aVariantData, aSetParamCall);
                        case VariantType.Double:
                            return new ParameterDocValue<double>(aVariantData, aSetParamCall);
                        case VariantType.Bool:
                            return new ParameterDocValue<bool>(aVariantData, aSetParamCall);
                        case VariantType.String:
                            return new ParameterDocValue<string>(aVariantData, aSetParamCall);
                        case VariantType.Event:
                            return new ParameterDocEvent(aVariantData, aSetParamCall);
                        case VariantType.EventBool:
                            return new ParameterDocEventBool(aVariantData, aSetParamCall);
                        default:
                            // Undefined and unmatched variant types keep only the base document
                            // state.
                            return new ParameterDoc(aVariantData, aSetParamCall);
                    }
                default:
                    return new Parameter(aVariantData, aSetParamCall);
            }
        }

        /// <summary>Creates a local parameter: one this program owns, so it takes every value it is given.</summary>
        public Parameter createParameter(string aName, string aDescription, ParameterType aParameterType, VariantType aVariantType, SetParamCall aSetParamCall)
        {
            var parameter = createParameter(new VariantData
            {
                mParameterName = aName,
                mDescription = aDescription,
                mParameterType = (int)aParameterType,
                mVariantType = (int)aVariantType,
                mValue = ""
            }, aSetParamCall);
            // The result can't be null here, because the VariantData passed to the first overload
            // is never null.
            parameter.mIsLocalParameter = true;
            return parameter;
        }
    }
}
