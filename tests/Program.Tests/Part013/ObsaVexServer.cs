namespace Program.Tests.Part013
{
    using System;
    using System.IO;
    using NetDataLib;
    using NetParamLibCS;
    using ObsaVex;
    using Program.Tests.SimulatorServer;
    using SapsCommonResources;

    /// <summary>
    /// The session, master, user, profile, airway, mask and drug parameters that 013's managers mirror, defined on the
    /// simulator stand-in as the simulator knows them, and their server values written and read as a client sends them.
    /// </summary>
    internal static class ObsaVexServer
    {
        public static void Define(SimulatorFixture simulator)
        {
            var s = simulator.Service;
            foreach (var name in new[] { ParameterPardoxes.MANIKIN_TYPE, ParameterPardoxes.CURRENT_SCENARIO, ParameterPardoxes.CURRENT_SIM_ID,
                ParameterPardoxes.EXECUTER_VERSION, ParameterPardoxes.GLOBAL_LICENSE, ParameterPardoxes.DEBRIEF_CONNECTED,
                NetCommonLib.NetConst.Variables.CLIENT_CONFIG_PERFORMED, fa.fk.CO(), fa.fk.CQ(), "Status.EndtidalCO2.ActiveAirwayTubeType",
                Languages.VentilationManager_ActiveNumericMask() })
            {
                s.DefineParameter(ParameterType.Doc, VariantType.Integer, name, "0");
            }
            foreach (var name in new[] { ParameterPardoxes.CURRENT_MASTER_ID, ParameterPardoxes.SESSION_LANGUAGE, ParameterPardoxes.DEBRIEFING_STATUS,
                ParameterPardoxes.STOP_SCENARIO_REASON, ParameterPardoxes.HOST_NAME, ParameterPardoxes.DEBRIEF_SYSTEM, ParameterPardoxes.SELECTED_SIMBOX,
                ParameterPardoxes.IO_T_SHARED_CONTEXT_GROUPS, fa.fk.Cn(), fa.fk.Co(), fa.fk.CP(), fa.fk.Cp(), fa.fk.Cq(), fa.fk.cG(),
                Languages.getUserIdParameterName() })
            {
                s.DefineParameter(ParameterType.Doc, VariantType.String, name, name == ParameterPardoxes.SESSION_LANGUAGE ? "en-US" : "");
            }
            foreach (var name in new[] { ParameterPardoxes.EXT_DEVICE, ParameterPardoxes.OUTCOME_IN_PROGRESS, NetCommonLib.NetConst.Variables.CLIENT_CONFIG_READY })
            {
                s.DefineParameter(ParameterType.Doc, VariantType.Bool, name, "false");
            }
            foreach (var name in new[] { ParameterPardoxes.SESSION_SWITCHING, ParameterPardoxes.DEBRIEF_INFO, ParameterPardoxes.END_DEBRIEF_SWITCH,
                "Status.EndtidalCO2.ActiveEndotracheal", "Status.EndtidalCO2.ActiveCombitube", "Status.EndtidalCO2.ActiveLma", "Status.EndtidalCO2.ActiveLmaFastrach",
                Languages.Saps3_MaskMouthToMouth(), Languages.Saps3_MaskPocket(), Languages.Saps3_MaskBag(), Languages.Saps3_MaskSimple(),
                Languages.Saps3_MaskVenturi24(), Languages.Saps3_MaskVenturi28(), Languages.Saps3_MaskVenturi36(), Languages.Saps3_MaskVenturi40(),
                Languages.Saps3_MaskVenturi60(), Languages.Saps3_MaskPartialReb(), Languages.Saps3_MaskWithReservoir(), Languages.Saps3_MaskWithNebulizer(),
                Languages.Saps3_MaskCPAP(), Languages.Saps3_MaskBiPAP(), Languages.Saps3_MaskNasal(), Languages.Saps3_MaskVentilator(), "General.Enable drug library" })
            {
                s.DefineParameter(ParameterType.Doc, VariantType.EventBool, name, name == "General.Enable drug library" ? "true" : "false");
            }
            foreach (var name in new[] { "Status.EndtidalCO2.ActiveExtubated", Languages.Saps3_MaskNoMask(), "Infusion.Drug.administer", "Nebulizer.Drug.administer", "Dermal.Drug.administer" })
            {
                s.DefineParameter(ParameterType.Doc, VariantType.Event, name, "0");
            }
            s.DefineParameter(ParameterType.Variable, VariantType.Integer, ParameterPardoxes.SAVED_TIME, "0");
            s.DefineParameter(ParameterType.Variable, VariantType.Double, Languages.FastIntube_ActiveFlow(), "0");
            s.DefineParameter(ParameterType.Doc, VariantType.Double, Languages.ActiveMaskFlow(), "0");
        }

        /// <summary>Sets a document parameter's value on the server (shown, enabled, the value).</summary>
        public static void SetDoc(SimulatorFixture simulator, string name, object value)
        {
            var stream = new MemoryStream();
            DataSerialization.PushUShortOntoStream(stream, 0);
            DataSerialization.PushBoolOntoStream(stream, true);
            DataSerialization.PushIntOntoStream(stream, 0);
            DataSerialization.PushBoolOntoStream(stream, true);
            DataSerialization.PushIntOntoStream(stream, 0);
            Push(stream, value);
            simulator.Service.SetParameterValue(name, (int)ParameterType.Doc, Convert.ToBase64String(stream.ToArray()));
        }

        /// <summary>Sets a model variable's value on the server.</summary>
        public static void SetVariable(SimulatorFixture simulator, string name, object value)
        {
            var stream = new MemoryStream();
            DataSerialization.PushUShortOntoStream(stream, 0);
            Push(stream, value);
            simulator.Service.SetParameterValue(name, (int)ParameterType.Variable, Convert.ToBase64String(stream.ToArray()));
        }

        private static void Push(MemoryStream stream, object value)
        {
            switch (value)
            {
                case int i: DataSerialization.PushIntOntoStream(stream, i); break;
                case bool b: DataSerialization.PushBoolOntoStream(stream, b); break;
                case double d: DataSerialization.PushDoubleOntoStream(stream, d); break;
                default: DataSerialization.PushStringOntoStream(stream, (string)value); break;
            }
        }

        /// <summary>A document parameter's value on the server, as the client last sent it.</summary>
        public static int GetDocInt(SimulatorFixture simulator, string name)
        {
            var stream = DocValueStream(simulator, name);
            int value = 0;
            DataSerialization.GetIntFromStream(stream, ref value);
            return value;
        }

        public static string GetDocString(SimulatorFixture simulator, string name)
        {
            var stream = DocValueStream(simulator, name);
            string value = null;
            DataSerialization.GetStringFromStream(stream, ref value);
            return value;
        }

        private static MemoryStream DocValueStream(SimulatorFixture simulator, string name)
        {
            var stream = new MemoryStream(Convert.FromBase64String(simulator.Service.GetParameterValue(name, (int)ParameterType.Doc)));
            stream.Position = 2 + 1 + 4 + 1 + 4;
            return stream;
        }
    }
}
