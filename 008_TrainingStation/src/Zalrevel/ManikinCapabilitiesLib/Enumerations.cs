/*
 * Converts between four enumerations and the exact text used for them in XML, and defines four
 * classes that hold manikin capability data for reading and writing through the LiquidTechnologies
 * runtime. Each XxxToString method maps a member to its text and each XxxFromString maps text
 * back; both throw LtInvalidValueException for anything their switch does not list. Each XxxNames
 * method builds the list of all text forms by passing every value from Enum.GetValues through the
 * matching ToString. Each class has two constructors that set the element name and then call Init,
 * which creates the child collections and defaults; attributes on the properties describe the XML
 * shape to the runtime, and Clone makes a deep copy. DependentSettingsGroupType holds
 * DependentSettingsType children, which in turn hold a mandatory SettingsType and two settings
 * collections, while EnumRangeType and EventsType hold a string list and an event list.
 */
using Zalrevel.ManikinCapabilities;
using LiquidTechnologies.Runtime;
using System;
using System.Collections.Specialized;
namespace Zalrevel.ManikinCapabilitiesLib
{
  /// <summary>
  /// Keeps the nested enums together with their text conversions. Most text forms equal the member
  /// names, but some do not, so code that reads or writes these values as text should use these
  /// helpers rather than Enum.ToString or Enum.Parse.
  /// </summary>
  public class Enumerations
  {
    /// <summary>
    /// Returns the XML text for a PlatformTypeA member. Only SimSWFullStopauto differs from its
    /// name; it becomes "SimSW.auto". A value cast from an undefined integer, such as
    /// (PlatformTypeA)3, matches no case and throws LtInvalidValueException with "3" in brackets,
    /// so the method never returns null.
    /// </summary>
    public static string PlatformTypeAToString( Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformTypeA enumValue )
    {
      // This null never reaches the caller, because every case overwrites it and the default
      // branch throws.
      string result = null ;
      switch( enumValue ) {
        case PlatformTypeA.SimSW: {
      result = "SimSW" ;
      break ;
    }
        case PlatformTypeA.SimSWFullStopauto: {
      // The text contains a dot, which no C# identifier can hold, so the member name and its text
      // differ here. PlatformTypeAFromString has the matching reverse entry, and the two strings
      // must change together or round trips break.
      result = "SimSW.auto" ;
      break ;
    }
        case PlatformTypeA.VS2: {
      result = "VS2" ;
      break ;
    }
        default: {
      // An enum variable can hold any integer of its underlying type, so values outside the three
      // members reach this branch.
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformTypeA [" + enumValue.ToString() + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Parses XML text into a PlatformTypeA. A C# string switch compares ordinally and is
    /// case-sensitive, so "SimSW.auto" gives SimSWFullStopauto, while "simsw", " SimSW" and the
    /// member name "SimSWFullStopauto" all throw. For each member x,
    /// PlatformTypeAFromString(PlatformTypeAToString(x)) returns x.
    /// </summary>
    public static Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformTypeA PlatformTypeAFromString( string enumValue )
    {
      // Needs no initial value: each case assigns it and the default throws, so the compiler sees
      // it as definitely assigned at the return.
      Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformTypeA result ;
      switch( enumValue ) {
        case "SimSW": {
      result = PlatformTypeA.SimSW ;
      break ;
    }
        case "SimSW.auto": {
      result = PlatformTypeA.SimSWFullStopauto ;
      break ;
    }
        case "VS2": {
      result = PlatformTypeA.VS2 ;
      break ;
    }
        default: {
      // A null argument matches no case and lands here. String concatenation turns the null into
      // an empty string, so the message ends in "[]" and no NullReferenceException is raised.
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformTypeA [" + enumValue + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Builds the text forms of all PlatformTypeA members: SimSW, SimSW.auto, VS2. Enum.GetValues
    /// orders members by underlying value, which here is declaration order because no member has an
    /// explicit value. Each of the three members has a case in PlatformTypeAToString, so this loop
    /// does not throw. A member added without a case would make this method throw.
    /// </summary>
    public static StringCollection PlatformTypeANames()
    {
      // A new collection is made on each call, so a caller may change the result without affecting
      // later calls.
      StringCollection names = new StringCollection() ;
      foreach( Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformTypeA enumValue in Enum.GetValues( typeof( PlatformTypeA ) ) ) {
        names.Add( PlatformTypeAToString( enumValue ) ) ;
      }
      return names ;
    }
    /// <summary>
    /// Works like PlatformTypeAToString for the wider PlatformNameEnum. Its first three members use
    /// the same text as PlatformTypeA, including "SimSW.auto", and it adds Any, ALL and
    /// HscBleClient. Undefined integer values throw LtInvalidValueException.
    /// </summary>
    public static string PlatformNameEnumToString( Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum enumValue )
    {
      string result = null ;
      switch( enumValue ) {
        case PlatformNameEnum.SimSW: {
      result = "SimSW" ;
      break ;
    }
        // SimSW, SimSWFullStopauto and VS2 have the same underlying values 0, 1 and 2 here as in
        // PlatformTypeA, and the same text forms.
        case PlatformNameEnum.SimSWFullStopauto: {
      result = "SimSW.auto" ;
      break ;
    }
        case PlatformNameEnum.VS2: {
      result = "VS2" ;
      break ;
    }
        // Any and ALL are separate members with separate text. Matching in
        // PlatformNameEnumFromString is exact, so it rejects "All" or "any".
        case PlatformNameEnum.Any: {
      result = "Any" ;
      break ;
    }
        case PlatformNameEnum.ALL: {
      result = "ALL" ;
      break ;
    }
        case PlatformNameEnum.HscBleClient: {
      result = "HscBleClient" ;
      break ;
    }
        default: {
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum [" + enumValue.ToString() + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Inverse of PlatformNameEnumToString with ordinal, case-sensitive matching. For example,
    /// "ALL" returns PlatformNameEnum.ALL, while "All" falls to the default and throws, as does a
    /// null argument.
    /// </summary>
    public static Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum PlatformNameEnumFromString( string enumValue )
    {
      Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum result ;
      switch( enumValue ) {
        case "SimSW": {
      result = PlatformNameEnum.SimSW ;
      break ;
    }
        case "SimSW.auto": {
      result = PlatformNameEnum.SimSWFullStopauto ;
      break ;
    }
        case "VS2": {
      result = PlatformNameEnum.VS2 ;
      break ;
    }
        case "Any": {
      result = PlatformNameEnum.Any ;
      break ;
    }
        case "ALL": {
      result = PlatformNameEnum.ALL ;
      break ;
    }
        case "HscBleClient": {
      result = PlatformNameEnum.HscBleClient ;
      break ;
    }
        default: {
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum [" + enumValue + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Returns the six text forms in declaration order: SimSW, SimSW.auto, VS2, Any, ALL,
    /// HscBleClient. The list comes from PlatformNameEnumToString, so it shows the dotted form and
    /// not the member name.
    /// </summary>
    public static StringCollection PlatformNameEnumNames()
    {
      StringCollection names = new StringCollection() ;
      foreach( Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum enumValue in Enum.GetValues( typeof( PlatformNameEnum ) ) ) {
        names.Add( PlatformNameEnumToString( enumValue ) ) ;
      }
      return names ;
    }
    /// <summary>
    /// Maps a ResponseTypeEnum member to its XML text. Three members differ from their names:
    /// bool_, double_ and string_ become "Bool", "Double" and "String", while Integer, SomeEnum and
    /// Action keep their names. So ResponseTypeEnum.bool_.ToString() gives "bool_", which
    /// ResponseTypeEnumFromString rejects, whereas this method gives "Bool", which it accepts.
    /// </summary>
    public static string ResponseTypeEnumToString( Zalrevel.ManikinCapabilitiesLib.Enumerations.ResponseTypeEnum enumValue )
    {
      string result = null ;
      switch( enumValue ) {
        // bool is a C# keyword, so the member name carries a trailing underscore. The text drops
        // the underscore and capitalises the first letter; the same pattern applies to double_ and
        // string_.
        case ResponseTypeEnum.bool_: {
      result = "Bool" ;
      break ;
    }
        case ResponseTypeEnum.Integer: {
      result = "Integer" ;
      break ;
    }
        case ResponseTypeEnum.double_: {
      result = "Double" ;
      break ;
    }
        case ResponseTypeEnum.string_: {
      result = "String" ;
      break ;
    }
        case ResponseTypeEnum.SomeEnum: {
      result = "SomeEnum" ;
      break ;
    }
        case ResponseTypeEnum.Action: {
      result = "Action" ;
      break ;
    }
        default: {
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.ResponseTypeEnum [" + enumValue.ToString() + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Parses response type text and accepts only the capitalised forms. "Bool" gives bool_, but
    /// "bool", "bool_", "BOOL" and null all reach the default and throw LtInvalidValueException.
    /// </summary>
    public static Zalrevel.ManikinCapabilitiesLib.Enumerations.ResponseTypeEnum ResponseTypeEnumFromString( string enumValue )
    {
      Zalrevel.ManikinCapabilitiesLib.Enumerations.ResponseTypeEnum result ;
      switch( enumValue ) {
        case "Bool": {
      result = ResponseTypeEnum.bool_ ;
      break ;
    }
        case "Integer": {
      result = ResponseTypeEnum.Integer ;
      break ;
    }
        case "Double": {
      result = ResponseTypeEnum.double_ ;
      break ;
    }
        case "String": {
      result = ResponseTypeEnum.string_ ;
      break ;
    }
        case "SomeEnum": {
      result = ResponseTypeEnum.SomeEnum ;
      break ;
    }
        case "Action": {
      result = ResponseTypeEnum.Action ;
      break ;
    }
        default: {
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.ResponseTypeEnum [" + enumValue + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Lists Bool, Integer, Double, String, SomeEnum and Action in that order. The list is built
    /// through ResponseTypeEnumToString, not from the member names.
    /// </summary>
    public static StringCollection ResponseTypeEnumNames()
    {
      StringCollection names = new StringCollection() ;
      foreach( Zalrevel.ManikinCapabilitiesLib.Enumerations.ResponseTypeEnum enumValue in Enum.GetValues( typeof( ResponseTypeEnum ) ) ) {
        names.Add( ResponseTypeEnumToString( enumValue ) ) ;
      }
      return names ;
    }
    /// <summary>
    /// Maps a ManikinNameEnum member to its text. The enum has 82 members and this switch has 82
    /// cases, and C# rejects duplicate case labels, so every member is covered. Each text form here
    /// equals its member name exactly, including underscores and letter case. Only a value outside
    /// the defined range reaches the default and throws.
    /// </summary>
    public static string ManikinNameEnumToString( Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum enumValue )
    {
      string result = null ;
      switch( enumValue ) {
        case ManikinNameEnum.SimMan3G: {
      result = "SimMan3G" ;
      break ;
    }
        case ManikinNameEnum.SimMan3GTrauma: {
      result = "SimMan3GTrauma" ;
      break ;
    }
        case ManikinNameEnum.SimMan3GMystic: {
      result = "SimMan3GMystic" ;
      break ;
    }
        case ManikinNameEnum.SimMan3GEssential: {
      result = "SimMan3GEssential" ;
      break ;
    }
        case ManikinNameEnum.SimMan3GEssentialBleeding: {
      result = "SimMan3GEssentialBleeding" ;
      break ;
    }
        case ManikinNameEnum.SimMomGroup: {
      result = "SimMomGroup" ;
      break ;
    }
        case ManikinNameEnum.SimMomManualDelivery: {
      result = "SimMomManualDelivery" ;
      break ;
    }
        case ManikinNameEnum.SimMomAutomaticDelivery: {
      result = "SimMomAutomaticDelivery" ;
      break ;
    }
        case ManikinNameEnum.SimJunior: {
      result = "SimJunior" ;
      break ;
    }
        case ManikinNameEnum.MamaAnne: {
      result = "MamaAnne" ;
      break ;
    }
        case ManikinNameEnum.SimNewB: {
      result = "SimNewB" ;
      break ;
    }
        case ManikinNameEnum.ALS: {
      result = "ALS" ;
      break ;
    }
        case ManikinNameEnum.SimManALS: {
      result = "SimManALS" ;
      break ;
    }
        case ManikinNameEnum.MCKellyAdv: {
      result = "MCKellyAdv" ;
      break ;
    }
        case ManikinNameEnum.MCKellyBasic: {
      result = "MCKellyBasic" ;
      break ;
    }
        case ManikinNameEnum.MCKid: {
      result = "MCKid" ;
      break ;
    }
        case ManikinNameEnum.NursingAnne: {
      result = "NursingAnne" ;
      break ;
    }
        case ManikinNameEnum.NursingKelly: {
      result = "NursingKelly" ;
      break ;
    }
        case ManikinNameEnum.NursingKid: {
      result = "NursingKid" ;
      break ;
    }
        case ManikinNameEnum.NursingBaby: {
      result = "NursingBaby" ;
      break ;
    }
        case ManikinNameEnum.PrematureAnne: {
      result = "PrematureAnne" ;
      break ;
    }
        case ManikinNameEnum.RASim: {
      result = "RASim" ;
      break ;
    }
        case ManikinNameEnum.RAAdvSkillTrainer: {
      result = "RAAdvSkillTrainer" ;
      break ;
    }
        case ManikinNameEnum.SoundsTrainer: {
      result = "SoundsTrainer" ;
      break ;
    }
        case ManikinNameEnum.BPTrainer: {
      result = "BPTrainer" ;
      break ;
    }
        case ManikinNameEnum.ECGTrainer: {
      result = "ECGTrainer" ;
      break ;
    }
        case ManikinNameEnum.StandardizedPatient: {
      result = "StandardizedPatient" ;
      break ;
    }
        case ManikinNameEnum.TaskTrainer: {
      result = "TaskTrainer" ;
      break ;
    }
        case ManikinNameEnum.SimBaby2: {
      result = "SimBaby2" ;
      break ;
    }
        case ManikinNameEnum.SimNewB2: {
      result = "SimNewB2" ;
      break ;
    }
        case ManikinNameEnum.P77: {
      result = "P77" ;
      break ;
    }
        case ManikinNameEnum.RAQCPR2: {
      result = "RAQCPR2" ;
      break ;
    }
        // UnknownManikin is an ordinary member with its own text. Nothing here substitutes it for
        // unrecognised input; such input throws instead.
        case ManikinNameEnum.UnknownManikin: {
      result = "UnknownManikin" ;
      break ;
    }
        case ManikinNameEnum.Ambu_SimBaby2: {
      result = "Ambu_SimBaby2" ;
      break ;
    }
        case ManikinNameEnum.Ambu_SimJr: {
      result = "Ambu_SimJr" ;
      break ;
    }
        case ManikinNameEnum.Ambu_SimMan: {
      result = "Ambu_SimMan" ;
      break ;
    }
        case ManikinNameEnum.Ambu_SimNewB: {
      result = "Ambu_SimNewB" ;
      break ;
    }
        case ManikinNameEnum.BradOnly: {
      result = "BradOnly" ;
      break ;
    }
        case ManikinNameEnum.Bx_AAR: {
      result = "Bx_AAR" ;
      break ;
    }
        case ManikinNameEnum.Hal: {
      result = "Hal" ;
      break ;
    }
        case ManikinNameEnum.Laryngoscopy_Trainer: {
      result = "Laryngoscopy_Trainer" ;
      break ;
    }
        case ManikinNameEnum.Leo: {
      result = "Leo" ;
      break ;
    }
        case ManikinNameEnum.MAN_NEO_HR: {
      result = "MAN_NEO_HR" ;
      break ;
    }
        case ManikinNameEnum.ManikinNone: {
      result = "ManikinNone" ;
      break ;
    }
        case ManikinNameEnum.MegaCode_Kelly_Adult_Advanced: {
      result = "MegaCode_Kelly_Adult_Advanced" ;
      break ;
    }
        case ManikinNameEnum.MegaCode_Kelly_Adult_Basic: {
      result = "MegaCode_Kelly_Adult_Basic" ;
      break ;
    }
        case ManikinNameEnum.MegaCode_Kid: {
      result = "MegaCode_Kid" ;
      break ;
    }
        case ManikinNameEnum.NewGen_AAR: {
      result = "NewGen_AAR" ;
      break ;
    }
        case ManikinNameEnum.Nursing_Anne: {
      result = "Nursing_Anne" ;
      break ;
    }
        case ManikinNameEnum.Nursing_Anne_Head: {
      result = "Nursing_Anne_Head" ;
      break ;
    }
        case ManikinNameEnum.Nursing_Baby: {
      result = "Nursing_Baby" ;
      break ;
    }
        case ManikinNameEnum.PatientSim2G_1: {
      result = "PatientSim2G_1" ;
      break ;
    }
        case ManikinNameEnum.PinkLilly: {
      result = "PinkLilly" ;
      break ;
    }
        case ManikinNameEnum.Premature_Anne: {
      result = "Premature_Anne" ;
      break ;
    }
        case ManikinNameEnum.ResusciAnne: {
      result = "ResusciAnne" ;
      break ;
    }
        case ManikinNameEnum.ResusciAnneMulti: {
      result = "ResusciAnneMulti" ;
      break ;
    }
        case ManikinNameEnum.ResusciAnneOneHip: {
      result = "ResusciAnneOneHip" ;
      break ;
    }
        case ManikinNameEnum.ResusciBaby: {
      result = "ResusciBaby" ;
      break ;
    }
        case ManikinNameEnum.ResusciSim_StandngCPR_no_UUID: {
      result = "ResusciSim_StandngCPR_no_UUID" ;
      break ;
    }
        case ManikinNameEnum.ResusciSim_StandngCPR_no_UUID_unlabeled: {
      result = "ResusciSim_StandngCPR_no_UUID_unlabeled" ;
      break ;
    }
        case ManikinNameEnum.ResusciSim_StandngCPR_w_UUID: {
      result = "ResusciSim_StandngCPR_w_UUID" ;
      break ;
    }
        case ManikinNameEnum.Resusci_Anne_Advanced_AED: {
      result = "Resusci_Anne_Advanced_AED" ;
      break ;
    }
        case ManikinNameEnum.Resusci_Anne_QCPR: {
      result = "Resusci_Anne_QCPR" ;
      break ;
    }
        case ManikinNameEnum.SimBaby: {
      result = "SimBaby" ;
      break ;
    }
        case ManikinNameEnum.SimFL: {
      result = "SimFL" ;
      break ;
    }
        case ManikinNameEnum.SimJunior_BLE: {
      result = "SimJunior_BLE" ;
      break ;
    }
        case ManikinNameEnum.SimJunior_RC: {
      result = "SimJunior_RC" ;
      break ;
    }
        case ManikinNameEnum.SimJunior_RC_BLE: {
      result = "SimJunior_RC_BLE" ;
      break ;
    }
        case ManikinNameEnum.SimMan3GPlus: {
      result = "SimMan3GPlus" ;
      break ;
    }
        case ManikinNameEnum.SimMan3GWifi: {
      result = "SimMan3GWifi" ;
      break ;
    }
        // SimManAlS, SimManALS and SimMan_ALS are three separate members. Because matching is
        // exact, each text parses only to its own member and never to the others.
        case ManikinNameEnum.SimManAlS: {
      result = "SimManAlS" ;
      break ;
    }
        case ManikinNameEnum.SimManEssential: {
      result = "SimManEssential" ;
      break ;
    }
        case ManikinNameEnum.SimManWithFeedBack: {
      result = "SimManWithFeedBack" ;
      break ;
    }
        case ManikinNameEnum.SimMan_ALS: {
      result = "SimMan_ALS" ;
      break ;
    }
        case ManikinNameEnum.SimMan_RC: {
      result = "SimMan_RC" ;
      break ;
    }
        case ManikinNameEnum.SimMan_RC_BLE: {
      result = "SimMan_RC_BLE" ;
      break ;
    }
        case ManikinNameEnum.SimMom: {
      result = "SimMom" ;
      break ;
    }
        case ManikinNameEnum.SimNewB_Classic: {
      result = "SimNewB_Classic" ;
      break ;
    }
        case ManikinNameEnum.SimStatUS_Base_BLE: {
      result = "SimStatUS_Base_BLE" ;
      break ;
    }
        case ManikinNameEnum.Simulation_Anne_Head: {
      result = "Simulation_Anne_Head" ;
      break ;
    }
        case ManikinNameEnum.Sounds_Trainer: {
      result = "Sounds_Trainer" ;
      break ;
    }
        case ManikinNameEnum.Uniqpro: {
      result = "Uniqpro" ;
      break ;
    }
        default: {
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum [" + enumValue.ToString() + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Parses manikin text with exact, case-sensitive matching. For example, "Nursing_Anne" gives
    /// Nursing_Anne and "NursingAnne" gives NursingAnne, two different members with underlying
    /// values 48 and 16. Text that matches no case, including null, throws LtInvalidValueException.
    /// </summary>
    public static Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum ManikinNameEnumFromString( string enumValue )
    {
      Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum result ;
      switch( enumValue ) {
        case "SimMan3G": {
      result = ManikinNameEnum.SimMan3G ;
      break ;
    }
        case "SimMan3GTrauma": {
      result = ManikinNameEnum.SimMan3GTrauma ;
      break ;
    }
        case "SimMan3GMystic": {
      result = ManikinNameEnum.SimMan3GMystic ;
      break ;
    }
        case "SimMan3GEssential": {
      result = ManikinNameEnum.SimMan3GEssential ;
      break ;
    }
        case "SimMan3GEssentialBleeding": {
      result = ManikinNameEnum.SimMan3GEssentialBleeding ;
      break ;
    }
        case "SimMomGroup": {
      result = ManikinNameEnum.SimMomGroup ;
      break ;
    }
        case "SimMomManualDelivery": {
      result = ManikinNameEnum.SimMomManualDelivery ;
      break ;
    }
        case "SimMomAutomaticDelivery": {
      result = ManikinNameEnum.SimMomAutomaticDelivery ;
      break ;
    }
        // MamaAnne appears before SimJunior here, the reverse of ManikinNameEnumToString. This has
        // no effect, because a switch selects by value, not by position.
        case "MamaAnne": {
      result = ManikinNameEnum.MamaAnne ;
      break ;
    }
        case "SimJunior": {
      result = ManikinNameEnum.SimJunior ;
      break ;
    }
        case "SimNewB": {
      result = ManikinNameEnum.SimNewB ;
      break ;
    }
        case "ALS": {
      result = ManikinNameEnum.ALS ;
      break ;
    }
        case "SimManALS": {
      result = ManikinNameEnum.SimManALS ;
      break ;
    }
        case "MCKellyAdv": {
      result = ManikinNameEnum.MCKellyAdv ;
      break ;
    }
        case "MCKellyBasic": {
      result = ManikinNameEnum.MCKellyBasic ;
      break ;
    }
        case "MCKid": {
      result = ManikinNameEnum.MCKid ;
      break ;
    }
        case "NursingAnne": {
      result = ManikinNameEnum.NursingAnne ;
      break ;
    }
        case "NursingKelly": {
      result = ManikinNameEnum.NursingKelly ;
      break ;
    }
        case "NursingKid": {
      result = ManikinNameEnum.NursingKid ;
      break ;
    }
        case "NursingBaby": {
      result = ManikinNameEnum.NursingBaby ;
      break ;
    }
        case "PrematureAnne": {
      result = ManikinNameEnum.PrematureAnne ;
      break ;
    }
        case "RASim": {
      result = ManikinNameEnum.RASim ;
      break ;
    }
        case "RAAdvSkillTrainer": {
      result = ManikinNameEnum.RAAdvSkillTrainer ;
      break ;
    }
        case "SoundsTrainer": {
      result = ManikinNameEnum.SoundsTrainer ;
      break ;
    }
        case "BPTrainer": {
      result = ManikinNameEnum.BPTrainer ;
      break ;
    }
        case "ECGTrainer": {
      result = ManikinNameEnum.ECGTrainer ;
      break ;
    }
        case "StandardizedPatient": {
      result = ManikinNameEnum.StandardizedPatient ;
      break ;
    }
        case "TaskTrainer": {
      result = ManikinNameEnum.TaskTrainer ;
      break ;
    }
        case "SimBaby2": {
      result = ManikinNameEnum.SimBaby2 ;
      break ;
    }
        case "SimNewB2": {
      result = ManikinNameEnum.SimNewB2 ;
      break ;
    }
        case "P77": {
      result = ManikinNameEnum.P77 ;
      break ;
    }
        case "RAQCPR2": {
      result = ManikinNameEnum.RAQCPR2 ;
      break ;
    }
        case "UnknownManikin": {
      result = ManikinNameEnum.UnknownManikin ;
      break ;
    }
        case "Ambu_SimBaby2": {
      result = ManikinNameEnum.Ambu_SimBaby2 ;
      break ;
    }
        case "Ambu_SimJr": {
      result = ManikinNameEnum.Ambu_SimJr ;
      break ;
    }
        case "Ambu_SimMan": {
      result = ManikinNameEnum.Ambu_SimMan ;
      break ;
    }
        case "Ambu_SimNewB": {
      result = ManikinNameEnum.Ambu_SimNewB ;
      break ;
    }
        case "BradOnly": {
      result = ManikinNameEnum.BradOnly ;
      break ;
    }
        case "Bx_AAR": {
      result = ManikinNameEnum.Bx_AAR ;
      break ;
    }
        case "Hal": {
      result = ManikinNameEnum.Hal ;
      break ;
    }
        case "Laryngoscopy_Trainer": {
      result = ManikinNameEnum.Laryngoscopy_Trainer ;
      break ;
    }
        case "Leo": {
      result = ManikinNameEnum.Leo ;
      break ;
    }
        case "MAN_NEO_HR": {
      result = ManikinNameEnum.MAN_NEO_HR ;
      break ;
    }
        case "ManikinNone": {
      result = ManikinNameEnum.ManikinNone ;
      break ;
    }
        case "MegaCode_Kelly_Adult_Advanced": {
      result = ManikinNameEnum.MegaCode_Kelly_Adult_Advanced ;
      break ;
    }
        case "MegaCode_Kelly_Adult_Basic": {
      result = ManikinNameEnum.MegaCode_Kelly_Adult_Basic ;
      break ;
    }
        case "MegaCode_Kid": {
      result = ManikinNameEnum.MegaCode_Kid ;
      break ;
    }
        case "NewGen_AAR": {
      result = ManikinNameEnum.NewGen_AAR ;
      break ;
    }
        case "Nursing_Anne": {
      result = ManikinNameEnum.Nursing_Anne ;
      break ;
    }
        case "Nursing_Anne_Head": {
      result = ManikinNameEnum.Nursing_Anne_Head ;
      break ;
    }
        case "Nursing_Baby": {
      result = ManikinNameEnum.Nursing_Baby ;
      break ;
    }
        case "PatientSim2G_1": {
      result = ManikinNameEnum.PatientSim2G_1 ;
      break ;
    }
        case "PinkLilly": {
      result = ManikinNameEnum.PinkLilly ;
      break ;
    }
        case "Premature_Anne": {
      result = ManikinNameEnum.Premature_Anne ;
      break ;
    }
        case "ResusciAnne": {
      result = ManikinNameEnum.ResusciAnne ;
      break ;
    }
        case "ResusciAnneMulti": {
      result = ManikinNameEnum.ResusciAnneMulti ;
      break ;
    }
        case "ResusciAnneOneHip": {
      result = ManikinNameEnum.ResusciAnneOneHip ;
      break ;
    }
        case "ResusciBaby": {
      result = ManikinNameEnum.ResusciBaby ;
      break ;
    }
        case "ResusciSim_StandngCPR_no_UUID": {
      result = ManikinNameEnum.ResusciSim_StandngCPR_no_UUID ;
      break ;
    }
        case "ResusciSim_StandngCPR_no_UUID_unlabeled": {
      result = ManikinNameEnum.ResusciSim_StandngCPR_no_UUID_unlabeled ;
      break ;
    }
        case "ResusciSim_StandngCPR_w_UUID": {
      result = ManikinNameEnum.ResusciSim_StandngCPR_w_UUID ;
      break ;
    }
        case "Resusci_Anne_Advanced_AED": {
      result = ManikinNameEnum.Resusci_Anne_Advanced_AED ;
      break ;
    }
        case "Resusci_Anne_QCPR": {
      result = ManikinNameEnum.Resusci_Anne_QCPR ;
      break ;
    }
        case "SimBaby": {
      result = ManikinNameEnum.SimBaby ;
      break ;
    }
        case "SimFL": {
      result = ManikinNameEnum.SimFL ;
      break ;
    }
        case "SimJunior_BLE": {
      result = ManikinNameEnum.SimJunior_BLE ;
      break ;
    }
        case "SimJunior_RC": {
      result = ManikinNameEnum.SimJunior_RC ;
      break ;
    }
        case "SimJunior_RC_BLE": {
      result = ManikinNameEnum.SimJunior_RC_BLE ;
      break ;
    }
        case "SimMan3GPlus": {
      result = ManikinNameEnum.SimMan3GPlus ;
      break ;
    }
        case "SimMan3GWifi": {
      result = ManikinNameEnum.SimMan3GWifi ;
      break ;
    }
        case "SimManAlS": {
      result = ManikinNameEnum.SimManAlS ;
      break ;
    }
        case "SimManEssential": {
      result = ManikinNameEnum.SimManEssential ;
      break ;
    }
        case "SimManWithFeedBack": {
      result = ManikinNameEnum.SimManWithFeedBack ;
      break ;
    }
        case "SimMan_ALS": {
      result = ManikinNameEnum.SimMan_ALS ;
      break ;
    }
        case "SimMan_RC": {
      result = ManikinNameEnum.SimMan_RC ;
      break ;
    }
        case "SimMan_RC_BLE": {
      result = ManikinNameEnum.SimMan_RC_BLE ;
      break ;
    }
        case "SimMom": {
      result = ManikinNameEnum.SimMom ;
      break ;
    }
        case "SimNewB_Classic": {
      result = ManikinNameEnum.SimNewB_Classic ;
      break ;
    }
        case "SimStatUS_Base_BLE": {
      result = ManikinNameEnum.SimStatUS_Base_BLE ;
      break ;
    }
        case "Simulation_Anne_Head": {
      result = ManikinNameEnum.Simulation_Anne_Head ;
      break ;
    }
        case "Sounds_Trainer": {
      result = ManikinNameEnum.Sounds_Trainer ;
      break ;
    }
        case "Uniqpro": {
      result = ManikinNameEnum.Uniqpro ;
      break ;
    }
        default: {
      throw new LiquidTechnologies.Runtime.LtInvalidValueException( "Unknown enumeration value for Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum [" + enumValue + "]" ) ;
    }
      }
      return result ;
    }
    /// <summary>
    /// Returns all 82 manikin text forms ordered by underlying value, from SimMan3G at 0 to Uniqpro
    /// at 81. The loop never throws, because ManikinNameEnumToString covers every member.
    /// </summary>
    public static StringCollection ManikinNameEnumNames()
    {
      StringCollection names = new StringCollection() ;
      foreach( Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum enumValue in Enum.GetValues( typeof( ManikinNameEnum ) ) ) {
        names.Add( ManikinNameEnumToString( enumValue ) ) ;
      }
      return names ;
    }
    /// <summary>
    /// The members take the implicit values 0, 1 and 2. Their XML text comes from
    /// PlatformTypeAToString, not from the member names.
    /// </summary>
    public enum PlatformTypeA
    {
      SimSW,
      SimSWFullStopauto,
      VS2,
    }
    /// <summary>
    /// Implicit values 0 to 5. Inserting a member shifts the values of those after it and changes
    /// the order PlatformNameEnumNames returns.
    /// </summary>
    public enum PlatformNameEnum
    {
      SimSW,
      SimSWFullStopauto,
      VS2,
      Any,
      ALL,
      HscBleClient,
    }
    /// <summary>
    /// Underlying values run from 0 to 5 in declaration order. Inserting a member shifts the values
    /// of those after it and changes the order from ResponseTypeEnumNames, but not the text forms.
    /// </summary>
    public enum ResponseTypeEnum
    {
      bool_,
      Integer,
      double_,
      string_,
      SomeEnum,
      Action,
    }
    /// <summary>
    /// 82 members with implicit values 0 to 81. Several pairs differ only in underscores or letter
    /// case, such as SoundsTrainer and Sounds_Trainer. A new member needs a case in both conversion
    /// methods. Without the ToString case, ManikinNameEnumToString and ManikinNameEnumNames throw
    /// for it; without the FromString case, its text cannot be read back.
    /// </summary>
    public enum ManikinNameEnum
    {
      SimMan3G,
      SimMan3GTrauma,
      SimMan3GMystic,
      SimMan3GEssential,
      SimMan3GEssentialBleeding,
      SimMomGroup,
      SimMomManualDelivery,
      SimMomAutomaticDelivery,
      MamaAnne,
      SimJunior,
      SimNewB,
      ALS,
      SimManALS,
      MCKellyAdv,
      MCKellyBasic,
      MCKid,
      NursingAnne,
      NursingKelly,
      NursingKid,
      NursingBaby,
      PrematureAnne,
      RASim,
      RAAdvSkillTrainer,
      SoundsTrainer,
      BPTrainer,
      ECGTrainer,
      StandardizedPatient,
      TaskTrainer,
      SimBaby2,
      SimNewB2,
      P77,
      RAQCPR2,
      UnknownManikin,
      Ambu_SimBaby2,
      Ambu_SimJr,
      Ambu_SimMan,
      Ambu_SimNewB,
      BradOnly,
      Bx_AAR,
      Hal,
      Laryngoscopy_Trainer,
      Leo,
      MAN_NEO_HR,
      ManikinNone,
      MegaCode_Kelly_Adult_Advanced,
      MegaCode_Kelly_Adult_Basic,
      MegaCode_Kid,
      NewGen_AAR,
      Nursing_Anne,
      Nursing_Anne_Head,
      Nursing_Baby,
      PatientSim2G_1,
      PinkLilly,
      Premature_Anne,
      ResusciAnne,
      ResusciAnneMulti,
      ResusciAnneOneHip,
      ResusciBaby,
      ResusciSim_StandngCPR_no_UUID,
      ResusciSim_StandngCPR_no_UUID_unlabeled,
      ResusciSim_StandngCPR_w_UUID,
      Resusci_Anne_Advanced_AED,
      Resusci_Anne_QCPR,
      SimBaby,
      SimFL,
      SimJunior_BLE,
      SimJunior_RC,
      SimJunior_RC_BLE,
      SimMan3GPlus,
      SimMan3GWifi,
      SimManAlS,
      SimManEssential,
      SimManWithFeedBack,
      SimMan_ALS,
      SimMan_RC,
      SimMan_RC_BLE,
      SimMom,
      SimNewB_Classic,
      SimStatUS_Base_BLE,
      Simulation_Anne_Head,
      Sounds_Trainer,
      Uniqpro,
    }
    public enum ParticipantRoleEnum
    {
    }
  }
  /// <summary>
  /// Holds a DependsOn string and a list of DependentSettings child elements. The XmlObjectInfo
  /// attribute tells the runtime that the content is a sequence of elements in the same namespace
  /// string that Namespace and TargetNamespace return.
  /// </summary>
  [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "DependentSettingsGroupType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false )]
  public class DependentSettingsGroupType : XmlCommonBase
  {
    /// <summary>
    /// Starts as an empty string from Init, not as null.
    /// </summary>
    protected System.String m_DependsOn ;
    /// <summary>
    /// Created once in Init and never replaced. The property has only a getter, so callers add and
    /// remove children through this collection itself.
    /// </summary>
    protected Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.DependentSettingsType> m_DependentSettingsCol;
    /// <summary>
    /// The default constructor uses the type name as the element name. Init runs after _elementName
    /// is set.
    /// </summary>
    public DependentSettingsGroupType() : base()
    {
      _elementName = "DependentSettingsGroupType" ;
      Init();
    }
    /// <summary>
    /// Lets an owner give the object the element name it will carry inside its parent. Clone uses
    /// this constructor so the copy keeps the source's name.
    /// </summary>
    public DependentSettingsGroupType( string elementName ) : base()
    {
      _elementName = elementName;
      Init();
    }
    /// <summary>
    /// Sets every field to its default value. Both constructors call it, so a new object never has
    /// a null collection.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_DependsOn = "" ;
      // The name "DependentSettings" must match the name in the ElementInfoSeqClsCol attribute on
      // DependentSettingsCol. The numeric arguments 0 and -1 are the same as for the two
      // collections in DependentSettingsType, while EventsType and EnumRangeType pass 1 in the
      // first position.
      m_DependentSettingsCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.DependentSettingsType>( "DependentSettings", "", 0, -1, false );
    }
    /// <summary>
    /// Makes a deep copy. The new object gets the same element name, the string is shared because
    /// strings are immutable, and each child is copied through its own Clone in the original order.
    /// Editing the copy's children therefore leaves the original unchanged.
    /// </summary>
    public override object Clone()
    {
      Zalrevel.ManikinCapabilitiesLib.DependentSettingsGroupType dest = new Zalrevel.ManikinCapabilitiesLib.DependentSettingsGroupType( _elementName ) ;
      dest.m_DependsOn = m_DependsOn;
      foreach( Zalrevel.ManikinCapabilitiesLib.DependentSettingsType obj in m_DependentSettingsCol ) {
        dest.m_DependentSettingsCol.Add( ((Zalrevel.ManikinCapabilitiesLib.DependentSettingsType)obj.Clone()) ) ;
      }
      return dest;
    }
    /// <summary>
    /// Returns the same string as Namespace and as the XmlObjectInfo attribute. All four classes
    /// here use this one namespace.
    /// </summary>
    protected override System.String TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    /// <summary>
    /// Declares DependsOn to the runtime as a string primitive with the Preserve whitespace rule.
    /// </summary>
    [AttributeInfoPrimitive( "DependsOn", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null )]
    public System.String DependsOn
    {
      get
      {
        return m_DependsOn;
      }
      set
      {
        // Applies the same Preserve rule named in the attribute before the value is stored.
        value = WhitespaceUtils.Preserve( value ) ;
        m_DependsOn = value;
      }
    }
    /// <summary>
    /// Each item of the collection corresponds to one DependentSettings element in the sequence.
    /// </summary>
    [ElementInfoSeqClsCol( "DependentSettings", "", XmlObjectBase.XmlElementType.Element )]
    public Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.DependentSettingsType> DependentSettingsCol
    {
      get
      {
        return m_DependentSettingsCol;
      }
    }
    public override System.String Namespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    /// <summary>
    /// Returns the object itself, so the runtime works directly on this instance.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Holds a DependentValue string, a mandatory Settings element, and lists of
  /// ManikinSpecificSettings and ManikinOptionalSettings elements. The elements follow in that
  /// sequence.
  /// </summary>
  [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "DependentSettingsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false )]
  public class DependentSettingsType : XmlCommonBase
  {
    protected System.String m_DependentValue ;
    /// <summary>
    /// Set to a new SettingsType in Init, so it is non-null until a Clone of a source without
    /// Settings clears it.
    /// </summary>
    protected Zalrevel.ManikinCapabilitiesLib.SettingsType m_Settings;
    protected Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.ManikinSpecificSettingsType> m_ManikinSpecificSettingsCol;
    protected Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.ManikinOptionalSettingsType> m_ManikinOptionalSettingsCol;
    public DependentSettingsType() : base()
    {
      _elementName = "DependentSettingsType" ;
      Init();
    }
    public DependentSettingsType( string elementName ) : base()
    {
      _elementName = elementName;
      Init();
    }
    /// <summary>
    /// Both constructors call this method. It gives every field a value, so none of the collections
    /// is null and Settings already exists.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_DependentValue = "" ;
      // Creates the mandatory Settings element up front, already named "Settings", so a new object
      // holds a Settings child without further setup.
      m_Settings = new SettingsType( "Settings" );
      // Both setting collections use the same numeric arguments, 0 and -1, as DependentSettings in
      // DependentSettingsGroupType.
      m_ManikinSpecificSettingsCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.ManikinSpecificSettingsType>( "ManikinSpecificSettings", "", 0, -1, false );
      m_ManikinOptionalSettingsCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.ManikinOptionalSettingsType>( "ManikinOptionalSettings", "", 0, -1, false );
    }
    /// <summary>
    /// Makes a deep copy of the value, the Settings child and both collections. The constructor
    /// call below already creates a default Settings, which the following lines replace.
    /// </summary>
    public override object Clone()
    {
      Zalrevel.ManikinCapabilitiesLib.DependentSettingsType dest = new Zalrevel.ManikinCapabilitiesLib.DependentSettingsType( _elementName ) ;
      dest.m_DependentValue = m_DependentValue;
      // Cleared first so that, when the source has no Settings, the copy has none either instead
      // of keeping the default created by the constructor.
      dest.m_Settings = null;
      if( m_Settings != null ) {
        dest.m_Settings = ((Zalrevel.ManikinCapabilitiesLib.SettingsType)m_Settings.Clone());
      }
      // Both collections are copied item by item in their original order, each item through its
      // own Clone.
      foreach( Zalrevel.ManikinCapabilitiesLib.ManikinSpecificSettingsType obj in m_ManikinSpecificSettingsCol ) {
        dest.m_ManikinSpecificSettingsCol.Add( ((Zalrevel.ManikinCapabilitiesLib.ManikinSpecificSettingsType)obj.Clone()) ) ;
      }
      foreach( Zalrevel.ManikinCapabilitiesLib.ManikinOptionalSettingsType obj in m_ManikinOptionalSettingsCol ) {
        dest.m_ManikinOptionalSettingsCol.Add( ((Zalrevel.ManikinCapabilitiesLib.ManikinOptionalSettingsType)obj.Clone()) ) ;
      }
      return dest;
    }
    protected override System.String TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    [AttributeInfoPrimitive( "DependentValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null )]
    public System.String DependentValue
    {
      get
      {
        return m_DependentValue;
      }
      set
      {
        // Applies the same whitespace rule as the attribute above.
        value = WhitespaceUtils.Preserve( value ) ;
        m_DependentValue = value;
      }
    }
    /// <summary>
    /// Marks Settings as a single class-typed element of type SettingsType, unlike the collection
    /// properties below.
    /// </summary>
    [ElementInfoSeqClsMnd( "Settings", "", XmlObjectBase.XmlElementType.Element, typeof( Zalrevel.ManikinCapabilitiesLib.SettingsType ), false )]
    public Zalrevel.ManikinCapabilitiesLib.SettingsType Settings
    {
      get
      {
        return m_Settings;
      }
      set
      {
        // Runs before anything is stored, so if it throws, the current Settings stays unchanged.
        Throw_IfPropertyIsNull( value, "Settings" ) ;
        // Renames the assigned object to "Settings", so an object built with another element name
        // is written as this parent's Settings element. The same reference is stored, not a copy,
        // so later changes through either reference affect both.
        if( value != null ) SetElementName( value, "Settings" ) ;
        m_Settings = value;
      }
    }
    /// <summary>
    /// Each item corresponds to one ManikinSpecificSettings element in the sequence.
    /// </summary>
    [ElementInfoSeqClsCol( "ManikinSpecificSettings", "", XmlObjectBase.XmlElementType.Element )]
    public Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.ManikinSpecificSettingsType> ManikinSpecificSettingsCol
    {
      get
      {
        return m_ManikinSpecificSettingsCol;
      }
    }
    /// <summary>
    /// Each item corresponds to one ManikinOptionalSettings element.
    /// </summary>
    [ElementInfoSeqClsCol( "ManikinOptionalSettings", "", XmlObjectBase.XmlElementType.Element )]
    public Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.ManikinOptionalSettingsType> ManikinOptionalSettingsCol
    {
      get
      {
        return m_ManikinOptionalSettingsCol;
      }
    }
    public override System.String Namespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Holds a list of strings, each written as a ValidEnumValue element.
  /// </summary>
  [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EnumRangeType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false )]
  public class EnumRangeType : XmlCommonBase
  {
    /// <summary>
    /// A collection of plain strings rather than of child objects, so its items carry no element
    /// name of their own.
    /// </summary>
    protected Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<System.String> m_ValidEnumValueCol ;
    public EnumRangeType() : base()
    {
      _elementName = "EnumRangeType" ;
      Init();
    }
    public EnumRangeType( string elementName ) : base()
    {
      _elementName = elementName;
      Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // Uses the Preserve whitespace rule for each string item. Its first numeric argument is 1,
      // as in EventsType, where DependentSettings passes 0.
      m_ValidEnumValueCol = new Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<System.String>( "ValidEnumValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_string, 1, -1, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.PrimitiveRestrictions( "", -1, -1, "", "", "", "", -1, -1, -1 ) );
    }
    /// <summary>
    /// Strings are immutable, so items are added directly without cloning. The copy still gets its
    /// own collection, so adding to one does not change the other.
    /// </summary>
    public override object Clone()
    {
      Zalrevel.ManikinCapabilitiesLib.EnumRangeType dest = new Zalrevel.ManikinCapabilitiesLib.EnumRangeType( _elementName ) ;
      foreach( System.String item in m_ValidEnumValueCol ) {
        dest.m_ValidEnumValueCol.Add( item ) ;
      }
      return dest;
    }
    protected override System.String TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    /// <summary>
    /// Maps each string in the collection to one ValidEnumValue element.
    /// </summary>
    [ElementInfoSeqPrimCol( "ValidEnumValue", "" )]
    public Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<System.String> ValidEnumValueCol
    {
      get
      {
        return m_ValidEnumValueCol;
      }
    }
    public override System.String Namespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
  /// <summary>
  /// Wraps a list of Event child elements in the same namespace as the other classes.
  /// </summary>
  [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "EventsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false )]
  public class EventsType : XmlCommonBase
  {
    protected Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.EventType> m_EventCol;
    public EventsType() : base()
    {
      _elementName = "EventsType" ;
      Init();
    }
    public EventsType( string elementName ) : base()
    {
      _elementName = elementName;
      Init();
    }
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // The first numeric argument is 1, as for ValidEnumValue, while DependentSettings and both
      // settings collections pass 0.
      m_EventCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.EventType>( "Event", "", 1, -1, false );
    }
    /// <summary>
    /// Clones each EventType in order, so the copy shares no event objects with the original.
    /// </summary>
    public override object Clone()
    {
      Zalrevel.ManikinCapabilitiesLib.EventsType dest = new Zalrevel.ManikinCapabilitiesLib.EventsType( _elementName ) ;
      foreach( Zalrevel.ManikinCapabilitiesLib.EventType obj in m_EventCol ) {
        dest.m_EventCol.Add( ((Zalrevel.ManikinCapabilitiesLib.EventType)obj.Clone()) ) ;
      }
      return dest;
    }
    protected override System.String TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    /// <summary>
    /// Each item corresponds to one Event element. The getter returns the single collection created
    /// in Init.
    /// </summary>
    [ElementInfoSeqClsCol( "Event", "", XmlObjectBase.XmlElementType.Element )]
    public Zalrevel.ManikinCapabilities.XmlObjectCollection<Zalrevel.ManikinCapabilitiesLib.EventType> EventCol
    {
      get
      {
        return m_EventCol;
      }
    }
    public override System.String Namespace
    {
      get
      {
        return "http://www.zalrevel.com/ManikinCapabilities";
      }
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
}
