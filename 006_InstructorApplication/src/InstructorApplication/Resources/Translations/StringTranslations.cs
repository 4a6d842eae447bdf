using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace InstructorApplication.Translations
{
    /// <summary>
    /// Strongly typed access to the translated application texts, looked up by their English text.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class StringTranslations
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal StringTranslations()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("InstructorApplication.Resources.Translations.StringTranslations", typeof(StringTranslations).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        //Alphabetically ordered please
        internal static string _0__should_be_a_bandage_ => ResourceManager.GetString("{0} should be a bandage.", resourceCulture);
        internal static string _0__should_be_a_pressure_dressing_ => ResourceManager.GetString("{0} should be a pressure dressing.", resourceCulture);
        internal static string _0__should_be_in_use_ => ResourceManager.GetString("{0} should be in use.", resourceCulture);
        internal static string _0__should_not_be_in_use_ => ResourceManager.GetString("{0} should not be in use.", resourceCulture);
        internal static string _3_lead_ECG => ResourceManager.GetString("3-lead ECG", resourceCulture);
        internal static string ABC => ResourceManager.GetString("ABC", resourceCulture);
        internal static string Abdomen_dressing => ResourceManager.GetString("Abdomen dressing", resourceCulture);
        internal static string ABP_sensor => ResourceManager.GetString("ABP sensor", resourceCulture);
        internal static string AirwayAndBreathing => ResourceManager.GetString("AirwayAndBreathing", resourceCulture);
        internal static string AirwayBreathingMiscTabControl => ResourceManager.GetString("AirwayBreathingMiscTabControl", resourceCulture);
        internal static string AirwayStatus => ResourceManager.GetString("AirwayStatus", resourceCulture);
        internal static string airwayStatusControl => ResourceManager.GetString("airwayStatusControl", resourceCulture);
        internal static string All_available => ResourceManager.GetString("All available", resourceCulture);
        internal static string AllLearnerEvents => ResourceManager.GetString("AllLearnerEvents", resourceCulture);
        internal static string Are_you_sure_you_want_to_quit_without_saving_ => ResourceManager.GetString("Are you sure you want to quit without saving?", resourceCulture);
        internal static string AutomaticLearnerEventsAndMessages => ResourceManager.GetString("AutomaticLearnerEventsAndMessages", resourceCulture);
        internal static string Battery_empty => ResourceManager.GetString("Battery empty", resourceCulture);
        internal static string Battery_error => ResourceManager.GetString("Battery error", resourceCulture);
        internal static string Battery_low => ResourceManager.GetString("Battery low", resourceCulture);
        internal static string bodySound3dots => ResourceManager.GetString("bodySound3dots", resourceCulture);
        internal static string Bowel => ResourceManager.GetString("Bowel", resourceCulture);
        internal static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);
        internal static string Capnometer => ResourceManager.GetString("Capnometer", resourceCulture);
        internal static string cardiacControls => ResourceManager.GetString("cardiacControls", resourceCulture);
        internal static string Carotid_massage => ResourceManager.GetString("Carotid massage", resourceCulture);
        internal static string Charging_of_batteries => ResourceManager.GetString("Charging of batteries", resourceCulture);
        internal static string CirculationAndFluids => ResourceManager.GetString("CirculationAndFluids", resourceCulture);
        internal static string circulationAndFluidsStatus => ResourceManager.GetString("circulationAndFluidsStatus", resourceCulture);
        internal static string CirculationFluidsMiscTabControl => ResourceManager.GetString("CirculationFluidsMiscTabControl", resourceCulture);
        internal static string ClickForMenu => ResourceManager.GetString("ClickForMenu", resourceCulture);
        internal static string ClickMouseToScrollIntoView => ResourceManager.GetString("ClickMouseToScrollIntoView", resourceCulture);
        internal static string CommonLearnerEvents => ResourceManager.GetString("CommonLearnerEvents", resourceCulture);
        internal static string CompressionsAverageMenuItem => ResourceManager.GetString("CompressionsAverageMenuItem", resourceCulture);
        internal static string CompressionsRealtimeMenuItem => ResourceManager.GetString("CompressionsRealtimeMenuItem", resourceCulture);
        internal static string Connected_to_LAN => ResourceManager.GetString("Connected to LAN", resourceCulture);
        internal static string continuous => ResourceManager.GetString("continuous", resourceCulture);
        internal static string Cooling_blanket => ResourceManager.GetString("Cooling blanket", resourceCulture);
        internal static string CPRPerformance => ResourceManager.GetString("CPRPerformance", resourceCulture);
        internal static string Cricoid_pressure => ResourceManager.GetString("Cricoid pressure", resourceCulture);
        internal static string CTG => ResourceManager.GetString("CTG", resourceCulture);
        internal static string Custom => ResourceManager.GetString("Custom", resourceCulture);
        internal static string Default_Media_Files => ResourceManager.GetString("Default Media Files", resourceCulture);
        internal static string Default_Radiology_Files => ResourceManager.GetString("Default Radiology Files", resourceCulture);
        internal static string Direct_pressure => ResourceManager.GetString("Direct pressure", resourceCulture);
        internal static string disableSizeAndUndock => ResourceManager.GetString("disableSizeAndUndock", resourceCulture);
        internal static string Don_t_show_this_warning_again => ResourceManager.GetString("Don't show this warning again", resourceCulture);
        internal static string DoYouWantToInitiateAuscultationFocus => ResourceManager.GetString("DoYouWantToInitiateAuscultationFocus", resourceCulture);
        internal static string Dressing => ResourceManager.GetString("Dressing", resourceCulture);
        internal static string Drugs_should_be_administered_ => ResourceManager.GetString("Drugs should be administered.", resourceCulture);
        internal static string enableSizeAndUndock => ResourceManager.GetString("enableSizeAndUndock", resourceCulture);
        internal static string Error_retrieving_About_dialog_information => ResourceManager.GetString("Error retrieving About dialog information", resourceCulture);
        internal static string eyeControl => ResourceManager.GetString("eyeControl", resourceCulture);
        internal static string Eyes => ResourceManager.GetString("Eyes", resourceCulture);
        internal static string Femur_dressing => ResourceManager.GetString("Femur dressing", resourceCulture);
        internal static string File_not_found => ResourceManager.GetString("File not found", resourceCulture);
        internal static string Foot_dressing => ResourceManager.GetString("Foot dressing", resourceCulture);
        internal static string Hand_dressing => ResourceManager.GetString("Hand dressing", resourceCulture);
        internal static string Head => ResourceManager.GetString("Head", resourceCulture);
        internal static string Head_dressing => ResourceManager.GetString("Head dressing", resourceCulture);
        internal static string Head_tilt => ResourceManager.GetString("Head tilt", resourceCulture);
        internal static string hideEyesDetails => ResourceManager.GetString("hideEyesDetails", resourceCulture);
        internal static string hideMonitorButtons => ResourceManager.GetString("hideMonitorButtons", resourceCulture);
        internal static string If_the_problem_continues__please_contact_Zalrevel_support_ => ResourceManager.GetString("If the problem continues, please contact Zalrevel support.", resourceCulture);

        internal static string If_there_is_a_leakage_in_the_air_system__it_might_cause_the_compressor_to_run_continously__which_will_harm_the_compressor_ =>
            ResourceManager.GetString("If there is a leakage in the air system, it might cause the compressor to run continously, which will harm the compressor.", resourceCulture);

        internal static string INFORMATION__Charging_of_batteries_delayed => ResourceManager.GetString("INFORMATION: Charging of batteries delayed", resourceCulture);
        internal static string Inline_stab => ResourceManager.GetString("Inline stab", resourceCulture);
        internal static string InstructorPatientMonitor => ResourceManager.GetString("InstructorPatientMonitor", resourceCulture);
        internal static string Intubation => ResourceManager.GetString("Intubation", resourceCulture);
        internal static string IV_Bolus_volume__mL_ => ResourceManager.GetString("IV Bolus volume (mL)", resourceCulture);
        internal static string Jaw_thrust => ResourceManager.GetString("Jaw thrust", resourceCulture);
        internal static string Lab_results => ResourceManager.GetString("Lab results", resourceCulture);
        internal static string LayoutFilesFormatting => ResourceManager.GetString("LayoutFilesFormatting", resourceCulture);
        internal static string Left_arm => ResourceManager.GetString("Left arm", resourceCulture);
        internal static string Left_chest_tube => ResourceManager.GetString("Left chest tube", resourceCulture);
        internal static string Left_leg => ResourceManager.GetString("Left leg", resourceCulture);

        internal static string License_check_failed__Manikin_type_is_not_yet_known__cannot_check_license_ =>
            ResourceManager.GetString("License check failed. Manikin type is not yet known, cannot check license!", resourceCulture);

        internal static string License_check_failed__The_software_is_not_licensed_to_run_a__0__manikin =>
            ResourceManager.GetString("License check failed. The software is not licensed to run a {0} manikin", resourceCulture);

        internal static string License_check_failed__There_is_no_valid_license_for_any_type_of_SimMan_manikin_ =>
            ResourceManager.GetString("License check failed. There is no valid license for any type of SimMan manikin!", resourceCulture);

        internal static string Lower_arm_dressing => ResourceManager.GetString("Lower arm dressing", resourceCulture);
        internal static string Lower_leg_dressing => ResourceManager.GetString("Lower leg dressing", resourceCulture);
        internal static string Manikin_batteries => ResourceManager.GetString("Manikin batteries", resourceCulture);
        internal static string Manikin_compressor => ResourceManager.GetString("Manikin compressor", resourceCulture);

        internal static string Manikin_statistics_cannot_be_retrieved_while_in_pause_mode__please_start_resume_the_session_and_try_again_ =>
            ResourceManager.GetString("Manikin statistics cannot be retrieved while in pause mode, please start/resume the session and try again.", resourceCulture);

        internal static string Manikin_status_is_not_correct_ => ResourceManager.GetString("Manikin status is not correct.", resourceCulture);
        internal static string Medication => ResourceManager.GetString("Medication", resourceCulture);
        internal static string Miscellaneous => ResourceManager.GetString("Miscellaneous", resourceCulture);
        internal static string ModifyEFMText => ResourceManager.GetString("ModifyEFMText", resourceCulture);
        internal static string Mouth_and_nose => ResourceManager.GetString("Mouth and nose", resourceCulture);
        internal static string Multimedia => ResourceManager.GetString("Multimedia", resourceCulture);
        internal static string mySavedSession => ResourceManager.GetString("mySavedSession", resourceCulture);
        internal static string Neck => ResourceManager.GetString("Neck", resourceCulture);
        internal static string Neck_dressing => ResourceManager.GetString("Neck dressing", resourceCulture);
        internal static string Need_to_restart_LLEAP => ResourceManager.GetString("Need to restart LLEAP", resourceCulture);
        internal static string No => ResourceManager.GetString("No", resourceCulture);
        internal static string No_drugs_should_be_administered_ => ResourceManager.GetString("No drugs should be administered.", resourceCulture);
        internal static string PAP_sensor => ResourceManager.GetString("PAP sensor", resourceCulture);
        internal static string Patient_case => ResourceManager.GetString("Patient case", resourceCulture);
        internal static string patientMonitorControl => ResourceManager.GetString("patientMonitorControl", resourceCulture);
        internal static string PAUSE => ResourceManager.GetString("PAUSE", resourceCulture);
        internal static string Pause_session => ResourceManager.GetString("Pause session", resourceCulture);
        internal static string Pause_simulation => ResourceManager.GetString("Pause simulation", resourceCulture);
        internal static string PauseSessionMenuItem => ResourceManager.GetString("PauseSessionMenuItem", resourceCulture);
        internal static string Pelvis => ResourceManager.GetString("Pelvis", resourceCulture);
        internal static string Pelvis_dressing => ResourceManager.GetString("Pelvis dressing", resourceCulture);

        internal static string Please_note_the_error_code_and_contact_Zalrevel_support_about_this_problem_ =>
            ResourceManager.GetString("Please note the error code and contact Zalrevel support about this problem.", resourceCulture);

        internal static string Please_wait___ => ResourceManager.GetString("Please wait...", resourceCulture);
        internal static string Pliers_forceps => ResourceManager.GetString("Pliers/forceps", resourceCulture);

        internal static string PRESS_SPACEBAR_OR__START_SESSION__BUTTON_TO_RESUME_SESSION =>
            ResourceManager.GetString("PRESS SPACEBAR OR 'START SESSION' BUTTON TO RESUME SESSION", resourceCulture);

        internal static string Radiology => ResourceManager.GetString("Radiology", resourceCulture);
        internal static string Register => ResourceManager.GetString("Register", resourceCulture);
        internal static string Register_method_and_bleeding_rate_ => ResourceManager.GetString("Register method and bleeding rate.", resourceCulture);
        internal static string Remove => ResourceManager.GetString("Remove", resourceCulture);
        internal static string Remove_method_and_register_new_bleeding_rate_ => ResourceManager.GetString("Remove method and register new bleeding rate.", resourceCulture);
        internal static string removed => ResourceManager.GetString("removed", resourceCulture);
        internal static string Request => ResourceManager.GetString("Request", resourceCulture);
        internal static string Resulting_bleeding_rate => ResourceManager.GetString("Resulting bleeding rate", resourceCulture);
        internal static string Resume_session => ResourceManager.GetString("Resume session", resourceCulture);
        internal static string Resume_simulation => ResourceManager.GetString("Resume simulation", resourceCulture);
        internal static string ResumeSessionMenuItem => ResourceManager.GetString("ResumeSessionMenuItem", resourceCulture);
        internal static string Right_arm => ResourceManager.GetString("Right arm", resourceCulture);
        internal static string Right_chest_tube => ResourceManager.GetString("Right chest tube", resourceCulture);
        internal static string Right_leg => ResourceManager.GetString("Right leg", resourceCulture);
        internal static string Running_on_AC => ResourceManager.GetString("Running on AC", resourceCulture);
        internal static string SAPSSavedSessionFilesFormatting => ResourceManager.GetString("SAPSSavedSessionFilesFormatting", resourceCulture);
        internal static string Select_method => ResourceManager.GetString("Select method", resourceCulture);
        internal static string Session_is_being_restored_ => ResourceManager.GetString("Session is being restored.", resourceCulture);
        internal static string SetupEFMText => ResourceManager.GetString("SetupEFMText", resourceCulture);
        internal static string showEyesDetails => ResourceManager.GetString("showEyesDetails", resourceCulture);
        internal static string showMonitorButtons => ResourceManager.GetString("showMonitorButtons", resourceCulture);
        internal static string SimulationControl => ResourceManager.GetString("SimulationControl", resourceCulture);

        internal static string Sorry__something_went_wrong_and_you_need_to_restart_LLEAP_If_the_problem_continues__please_contact_Zalrevel_support_ =>
            ResourceManager.GetString("Sorry, something went wrong and you need to restart LLEAP.If the problem continues, please contact Zalrevel support.", resourceCulture);

        internal static string Sounds => ResourceManager.GetString("Sounds", resourceCulture);
        internal static string SoundsMiscTabControl => ResourceManager.GetString("SoundsMiscTabControl", resourceCulture);
        internal static string SpO2_sensor => ResourceManager.GetString("SpO2 sensor", resourceCulture);
        internal static string Start_session => ResourceManager.GetString("Start session", resourceCulture);
        internal static string Start_simulation => ResourceManager.GetString("Start simulation", resourceCulture);
        internal static string StartOrEditText => ResourceManager.GetString("StartOrEditText", resourceCulture);
        internal static string StartOrEditWaitConfigPerformedText => ResourceManager.GetString("StartOrEditWaitConfigPerformedText", resourceCulture);
        internal static string StartOrEditWaitConfigText => ResourceManager.GetString("StartOrEditWaitConfigText", resourceCulture);
        internal static string StartOrEditWaitConfigText_old => ResourceManager.GetString("StartOrEditWaitConfigText_old", resourceCulture);
        internal static string StartSessionMenuItem => ResourceManager.GetString("StartSessionMenuItem", resourceCulture);
        internal static string Stop_bleeding => ResourceManager.GetString("Stop bleeding", resourceCulture);
        internal static string StopLowerBleedingDirectPressure => ResourceManager.GetString("StopLowerBleedingDirectPressure", resourceCulture);
        internal static string StopLowerBleedingDressing => ResourceManager.GetString("StopLowerBleedingDressing", resourceCulture);
        internal static string StopLowerBleedingPliers => ResourceManager.GetString("StopLowerBleedingPliers", resourceCulture);
        internal static string StopLowerBleedingTourniquet => ResourceManager.GetString("StopLowerBleedingTourniquet", resourceCulture);
        internal static string StopUpperBleedingDirectPressure => ResourceManager.GetString("StopUpperBleedingDirectPressure", resourceCulture);
        internal static string StopUpperBleedingDressing => ResourceManager.GetString("StopUpperBleedingDressing", resourceCulture);
        internal static string StopUpperBleedingPliers => ResourceManager.GetString("StopUpperBleedingPliers", resourceCulture);
        internal static string StopUpperBleedingTourniquet => ResourceManager.GetString("StopUpperBleedingTourniquet", resourceCulture);
        internal static string Summary_of_vital_signs => ResourceManager.GetString("Summary of vital signs", resourceCulture);
        internal static string SwapScreen => ResourceManager.GetString("SwapScreen", resourceCulture);
        internal static string TechnicalStatus => ResourceManager.GetString("TechnicalStatus", resourceCulture);
        internal static string test => ResourceManager.GetString("test", resourceCulture);

        internal static string The_blood_drain_measurement_has_not_been_reset_yet___the_system_can_not_estimate_blood_tank_level_ =>
            ResourceManager.GetString("The blood drain measurement has not been reset yet - the system can not estimate blood tank level.", resourceCulture);

        internal static string The_following_exception_occurred => ResourceManager.GetString("The following exception occurred", resourceCulture);

        internal static string The_internal_temperature_in_the_batteries_will_soon_reach_the_maximum_running_temperature__To_keep_the_simulation_running__please_change_the_batteries__or_connect_the_manikin_to_a_power_outlet_ =>
            ResourceManager.GetString("The internal temperature in the batteries will soon reach the maximum running temperature. To keep the simulation running, please change the batteries, or connect the manikin to a power outlet.", resourceCulture);

        internal static string The_manikin_batteries_are_empty__Please_connect_the_manikin_to_an_AC_outlet_immediately_or_the_simulator_will_shut_down_ =>
            ResourceManager.GetString("The manikin batteries are empty. Please connect the manikin to an AC outlet immediately or the simulator will shut down.", resourceCulture);

        internal static string The_manikin_batteries_returned_the_following_error_code__ =>
            ResourceManager.GetString("The manikin batteries returned the following error code: ", resourceCulture);

        internal static string The_manikin_battery_temperature_is_above_40º_C__104º_F__Battery_charging_has_been_delayed_to_cool_off_the_batteries__Once_cooled_off__the_batteries_will_automatically_start_charging_again__Simulation_will_continue_using_power_from_the_AC_outlet__No_actions_are_necessary_ =>
            ResourceManager.GetString("The manikin battery temperature is above 40º C/ 104º F. Battery charging has been delayed to cool off the batteries. Once cooled off, the batteries will automatically start charging again. Simulation will continue using power from the AC outlet. No actions are necessary.", resourceCulture);

        internal static string The_status_of_the_manikin_is_not_the_same_as_when_the_session_was_recorded__nAdjust_the_things_listed_below_and_press__Resume__when_you_are_ready_to_continue_the_session_ =>
            ResourceManager.GetString("The status of the manikin is not the same as when the session was recorded.\\nAdjust the things listed below and press 'Resume' when you are ready to continue the session.", resourceCulture);

        internal static string Thorax_dressing => ResourceManager.GetString("Thorax dressing", resourceCulture);

        internal static string To_keep_the_simulation_running__please_connect_the_manikin_to_a_power_outlet_ =>
            ResourceManager.GetString("To keep the simulation running, please connect the manikin to a power outlet.", resourceCulture);

        internal static string Torso => ResourceManager.GetString("Torso", resourceCulture);
        internal static string Tourniquet => ResourceManager.GetString("Tourniquet", resourceCulture);
        internal static string Unexpected_Error_Occurred => ResourceManager.GetString("Unexpected Error Occurred", resourceCulture);
        internal static string Upper_arm_dressing => ResourceManager.GetString("Upper arm dressing", resourceCulture);
        internal static string User_Media_Files => ResourceManager.GetString("User Media Files", resourceCulture);
        internal static string User_Radiology_Files => ResourceManager.GetString("User Radiology Files", resourceCulture);
        internal static string VentilationAverageMenuItem => ResourceManager.GetString("VentilationAverageMenuItem", resourceCulture);
        internal static string VentilationRealtimeMenuItem => ResourceManager.GetString("VentilationRealtimeMenuItem", resourceCulture);
        internal static string Version => ResourceManager.GetString("Version", resourceCulture);
        internal static string Warming_blanket => ResourceManager.GetString("Warming blanket", resourceCulture);
        internal static string Warning_ => ResourceManager.GetString("Warning!", resourceCulture);
        internal static string WARNING__Battery_empty_ => ResourceManager.GetString("WARNING: Battery empty!", resourceCulture);
        internal static string WARNING__Battery_error => ResourceManager.GetString("WARNING: Battery error", resourceCulture);
        internal static string WARNING__Battery_low => ResourceManager.GetString("WARNING: Battery low", resourceCulture);
        internal static string WARNING__Compressor_leakage => ResourceManager.GetString("WARNING: Compressor leakage", resourceCulture);
        internal static string WARNING__Temperature_in_manikin_batteries_is_too_high => ResourceManager.GetString("WARNING: Temperature in manikin batteries is too high", resourceCulture);
        internal static string Wifi_signal_strength => ResourceManager.GetString("Wifi signal strength", resourceCulture);
        internal static string Yes => ResourceManager.GetString("Yes", resourceCulture);

        internal static string You_are_about_to_start_a_patient_case_with_bleeding => ResourceManager.GetString("You are about to start a patient case with bleeding", resourceCulture);
        internal static string You_are_about_to_start_a_scenario_with_bleeding => ResourceManager.GetString("You are about to start a scenario with bleeding", resourceCulture);

        internal static string You_should_charge_the_manikin_batteries__To_keep_the_simulation_running__please_connect_the_manikin_to_a_power_outlet_ =>
            ResourceManager.GetString("You should charge the manikin batteries. To keep the simulation running, please connect the manikin to a power outlet.", resourceCulture);
    }
}
