namespace SapsCommonResources
{
    /// <summary>
    /// Names and texts the applications share: the names of the server parameters of the user, of the airway flow and of the
    /// oxygen and ventilation masks, and user messages. The parameter names are plain choices in the form of the session
    /// parameters ("SAPS_..."); the simulator defines parameters by the same names.
    /// </summary>
    public static class Languages
    {
        public static string Empty() { return ""; }

        // User
        public static string getEmptyUserId() { return ""; }
        public static string getUserIdParameterName() { return "SAPS_UserId"; }
        public static string noUserSelected() { return Translator.gettextTranslate("No user is selected", false); }
        public static string noUserSelectedOnServer() { return Translator.gettextTranslate("No user is selected on the simulator", false); }

        // Oxygen and ventilation: the parameter list, the flow, the active mask
        public static string FastIntube_MainParameterList() { return "Status"; }
        public static string FastIntube_ActiveFlow() { return "SAPS_ActiveFlow"; }
        public static string ActiveMaskFlow() { return "SAPS_ActiveMaskFlow"; }
        public static string VentilationManager_ActiveNumericMask() { return "SAPS_ActiveNumericMask"; }
        /// <summary>The text shown for a mask that has none</summary>
        public static string Saps3_NoMask() { return Translator.gettextTranslate("No mask", false); }

        // One event parameter per mask, true while the mask is on
        public static string Saps3_MaskMouthToMouth() { return "SAPS_MaskMouthToMouth"; }
        public static string Saps3_MaskPocket() { return "SAPS_MaskPocket"; }
        public static string Saps3_MaskBag() { return "SAPS_MaskBag"; }
        public static string Saps3_MaskSimple() { return "SAPS_MaskSimple"; }
        public static string Saps3_MaskVenturi24() { return "SAPS_MaskVenturi24"; }
        public static string Saps3_MaskVenturi28() { return "SAPS_MaskVenturi28"; }
        public static string Saps3_MaskVenturi36() { return "SAPS_MaskVenturi36"; }
        public static string Saps3_MaskVenturi40() { return "SAPS_MaskVenturi40"; }
        public static string Saps3_MaskVenturi60() { return "SAPS_MaskVenturi60"; }
        public static string Saps3_MaskPartialReb() { return "SAPS_MaskPartialRebreathing"; }
        public static string Saps3_MaskWithReservoir() { return "SAPS_MaskWithReservoir"; }
        public static string Saps3_MaskWithNebulizer() { return "SAPS_MaskWithNebulizer"; }
        public static string Saps3_MaskCPAP() { return "SAPS_MaskCPAP"; }
        public static string Saps3_MaskBiPAP() { return "SAPS_MaskBiPAP"; }
        public static string Saps3_MaskNasal() { return "SAPS_MaskNasal"; }
        public static string Saps3_MaskVentilator() { return "SAPS_MaskVentilator"; }
        public static string Saps3_MaskNoMask() { return "SAPS_MaskNoMask"; }
    }
}
