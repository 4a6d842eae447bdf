/*
 * Holds local mirrors of server-side eye parameters and exposes them through typed read, write and
 * subscribe calls. Initialize must run first: it fills the dictionary by asking ParameterMaker for
 * a server mirror of each ParameterName in the eye list, tagged as either a model or a document
 * parameter. Until then every lookup misses, Contains returns false and the other calls throw
 * UnknownParameterException. Each access finds the mirror by name, then switches on its concrete
 * library type to pick the matching value field. A type the method does not handle raises
 * NotImplementedException naming the parameter and its runtime type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NetClientLib;
using NetParamLibCS;
using Parameter = NetParamLibCS.Parameter;


namespace SimulatorApi
{
    internal class SimulatorParameters : ISimulatorParameters
    {
        /// <summary>
        /// Keyed by ParameterName reference; filled only by the Mirror methods and read through
        /// FindParameter.
        /// </summary>
        private readonly Dictionary<ParameterName, Parameter> parameters = new Dictionary<ParameterName, Parameter>();

        public void Initialize()
        {
            InitEyeParameters();
        }

        /// <summary>
        /// Every name here goes into the same list, whose name ParameterList may suffix for a
        /// monitor host.
        /// </summary>
        private void InitEyeParameters()
        {
            var eyeList = ParameterList.GetListName("CL");

            // Model and document mirrors differ only in the ParameterType passed to
            // createServerMirrorParameter; the object that call returns is what the typed switches
            // below inspect.
            MirrorModelParam(eyeList, ParameterName.LightInEyes);
            MirrorModelParam(eyeList, ParameterName.BlinkingFrequenzy);
            MirrorModelParam(eyeList, ParameterName.OverrideBlinkingFrequenzy);
            MirrorModelParam(eyeList, ParameterName.BlinkingFrequenzy);

            MirrorDocParam(eyeList, ParameterName.EyesShutdown);
            MirrorDocParam(eyeList, ParameterName.SAPSResetEyesCommand);
            MirrorDocParam(eyeList, ParameterName.SAPSLinkedPupils);
            MirrorDocParam(eyeList, ParameterName.LightSensitivity);
            MirrorDocParam(eyeList, ParameterName.EyelidStatus);
            MirrorDocParam(eyeList, ParameterName.CurrentPupilSizeLeftDoc);
            MirrorDocParam(eyeList, ParameterName.CurrentPupilSizeRightDoc);

            MirrorModelParam(eyeList, ParameterName.OpenEyesLeft);
            MirrorModelParam(eyeList, ParameterName.OpenEyesRight);
            MirrorDocParam(eyeList, ParameterName.SAPSBlinkEyeCommand);
            MirrorDocParam(eyeList, ParameterName.SAPSBlinkEyeCommandLocal);
            MirrorDocParam(eyeList, ParameterName.DocOverridePupilSizeLeft);
            MirrorDocParam(eyeList, ParameterName.DocOverridePupilSizeRight);

            MirrorModelParam(eyeList, ParameterName.ResetOpenEyes);
            MirrorModelParam(eyeList, ParameterName.HalfWayOpen);
            MirrorModelParam(eyeList, ParameterName.ReducedPapillaeSpeedMode);
            MirrorDocParam(eyeList, ParameterName.NoPupilResponseLeftEye);
            MirrorDocParam(eyeList, ParameterName.NoPupilResponseRightEye);
        }

        public void Subscribe(
            ParameterName paramName,
            PropertyChangedEventHandler listener,
            bool ignoreUnknownParameter = false)
        {
            try
            {
                AddEventListener(paramName, listener);
            }
            catch (UnknownParameterException)
            {
                // Only unknown names can be suppressed; a known parameter of an unhandled type
                // still throws NotImplementedException from AddEventListener.
                if (!ignoreUnknownParameter) throw;
            }
        }

        /// <summary>
        /// True only for names mirrored by Initialize; this is a dictionary lookup and does not
        /// contact the server.
        /// </summary>
        public bool Contains(ParameterName paramName) => parameters.ContainsKey(paramName);

        /// <summary>
        /// Accepts only string document parameters; integer and enum parameters are rejected even
        /// though ReadString can format them.
        /// </summary>
        public void Write(ParameterName paramName, string paramValue)
        {
            var param = FindParameter(paramName) ?? throw new UnknownParameterException(paramName);
            if (param is ParameterDocValue<string> docValue)
            {
                docValue.paramValue = paramValue;
                return;
            }

            throw new NotImplementedException(
                $"String write access not implemented for {paramName}: {param.GetType().Name}");
        }

        /// <summary>
        /// Integer writes reach int document values and integer variables; enum variables are not
        /// writable here although ReadInt can read them.
        /// </summary>
        public void Write(ParameterName paramName, int paramValue)
        {
            var param = FindParameter(paramName) ?? throw new UnknownParameterException(paramName);
            switch (param)
            {
                case ParameterDocValue<int> docValue:
                    docValue.paramValue = paramValue;
                    break;

                case ParameterVariableInteger intValue:
                    intValue.paramValue = paramValue;
                    break;

                default:
                    throw new NotImplementedException(
                        $"Integer write access not implemented for {paramName}: {param.GetType().Name}");
            }
        }

        /// <summary>
        /// Numeric kinds are formatted with ToString, so an integer variable holding 42 reads as
        /// "42"; there is no boolean case.
        /// </summary>
        public string ReadString(ParameterName paramName)
        {
            var param = FindParameter(paramName) ?? throw new UnknownParameterException(paramName);
            switch (param)
            {
                case ParameterDocValue<string> paramDocString:
                    return paramDocString.paramValue;

                case ParameterVariableInteger paramVarInt:
                    return paramVarInt.paramValue.ToString();

                case ParameterVariableEnum paramVarEnum:
                    return paramVarEnum.paramValue.ToString();

                default:
                    throw new NotImplementedException(
                        $"String read access not implemented for {paramName}: {param.GetType().Name}");
            }
        }

        /// <summary>
        /// Enum variables come back as their numeric value; string and bool documents are not
        /// converted.
        /// </summary>
        public int ReadInt(ParameterName paramName)
        {
            var param = FindParameter(paramName) ?? throw new UnknownParameterException(paramName);
            switch (param)
            {
                case ParameterDocValue<int> paramDocInt:
                    return paramDocInt.paramValue;

                case ParameterVariableInteger paramVarInt:
                    return paramVarInt.paramValue;

                case ParameterVariableEnum paramVarEnum:
                    return paramVarEnum.paramValue;

                default:
                    throw new NotImplementedException(
                        $"Integer read access not implemented for {paramName}: {param.GetType().Name}");
            }
        }

        /// <summary>
        /// Integer sources map to bool by comparing with zero: 0 gives false, while 1, 7 or -1 give
        /// true. Enum variables and string documents are not accepted.
        /// </summary>
        public bool ReadBool(ParameterName paramName)
        {
            var param = FindParameter(paramName) ?? throw new UnknownParameterException(paramName);
            switch (param)
            {
                case ParameterDocValue<bool> paramDocBool:
                    return paramDocBool.paramValue;

                case ParameterDocValue<int> paramDocInt:
                    return paramDocInt.paramValue != 0;

                case ParameterVariableInteger paramVarInt:
                    return paramVarInt.paramValue != 0;

                default:
                    throw new NotImplementedException(
                        $"Boolean read access not implemented for {paramName}: {param.GetType().Name}");
            }
        }

        /// <summary>
        /// Returns null rather than throwing, so each public method can raise
        /// UnknownParameterException with the requested name.
        /// </summary>
        private Parameter FindParameter(ParameterName paramName) =>
            parameters.TryGetValue(paramName, out var param) ? param : null;

        /// <summary>
        /// Indexer assignment replaces any existing entry, so mirroring a name again keeps only the
        /// latest object.
        /// </summary>
        private void MirrorModelParam(string listName, ParameterName paramName)
        {
            parameters[paramName] = ParameterMaker.sGet().createServerMirrorParameter(
                listName,
                paramName.ToString(),
                ParameterType.PARAM_TYPE_MODEL);
        }

        /// <summary>
        /// Same as MirrorModelParam, but registers the name as a document parameter.
        /// </summary>
        private void MirrorDocParam(string listName, ParameterName paramName)
        {
            parameters[paramName] = ParameterMaker.sGet().createServerMirrorParameter(
                listName,
                paramName.ToString(),
                ParameterType.PARAM_TYPE_DOCUMENT);
        }

        /// <summary>
        /// Each library type exposes its own AddValueListener, so the parameter is cast to its
        /// concrete type before the listener is attached; the listener is passed through unchanged.
        /// </summary>
        private void AddEventListener(ParameterName paramName, PropertyChangedEventHandler listener)
        {
            var param = FindParameter(paramName) ?? throw new UnknownParameterException(paramName);

            switch (param)
            {
                case ParameterDocValue<int> paramDocInt:
                    paramDocInt.AddValueListener(listener);
                    break;

                case ParameterDocValue<bool> paramDocBool:
                    paramDocBool.AddValueListener(listener);
                    break;

                case ParameterDocValue<string> paramDocString:
                    paramDocString.AddValueListener(listener);
                    break;

                case ParameterVariableInteger paramVarInt:
                    paramVarInt.AddValueListener(listener);
                    break;

                case ParameterVariableEnum paramVarEnum:
                    paramVarEnum.AddValueListener(listener);
                    break;

                default:
                    throw new NotImplementedException(
                        $"Parameter type not implemented for {paramName}: {param.GetType().Name}");
            }
        }
    }
}
