/*
 * Holds the settings carried by one guideline XML element as 51 child objects, each of its own
 * generated type, on top of XmlCommonBase. Both constructors store an element name and run Init,
 * which creates 31 children and leaves the other 20 null. The properties then read and replace
 * children. The 31 that Init fills go through Throw_IfPropertyIsNull and SetElementName. The 20
 * that start null accept null to empty the slot and otherwise only pass through SetElementName.
 * Clone builds a fresh instance and fills every slot from the source child's own Clone, keeping
 * null slots null.
 */
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
/// <summary>
/// Element group type All, element name "GuideLineSettings" (the same name the parameterless
/// constructor stores) and the same "" namespace that TargetNamespace, Namespace and every property
/// attribute in this class use.
/// </summary>
[LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.All, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "GuideLineSettings", "", true, false, false)]
public class GuideLineSettings : XmlCommonBase
{
  /// <summary>
  /// One backing field per child element, declared in the same order that Init, Clone and the
  /// properties use. Because they are protected, a subclass can assign them directly and bypass the
  /// setters' Throw_IfPropertyIsNull and SetElementName calls. That is the one shown route by which
  /// a slot Init fills could become null without passing through a setter.
  /// </summary>
  protected GuidelinesID m_GuidelinesID;
  protected UsingDefaultValues m_UsingDefaultValues;
  protected UseAbsoluteDepth m_UseAbsoluteDepth;
  protected IsOfficial m_IsOfficial;
  /// <summary>
  /// The detect, depth, release and rate fields from m_CompressionDetectDepth through
  /// m_CompressionRateTarget are all created by Init, and their setters call
  /// Throw_IfPropertyIsNull.
  /// </summary>
  protected CompressionDetectDepth m_CompressionDetectDepth;
  protected CompressionDetectForce m_CompressionDetectForce;
  protected CompressionDepthMin m_CompressionDepthMin;
  protected CompressionDepthMax m_CompressionDepthMax;
  protected CompressionAcceptableReleaseDepth m_CompressionAcceptableReleaseDepth;
  protected CompressionAcceptableReleaseForce m_CompressionAcceptableReleaseForce;
  protected CompressionRateMin m_CompressionRateMin;
  protected CompressionRateMax m_CompressionRateMax;
  protected CompressionRateTarget m_CompressionRateTarget;
  /// <summary>
  /// Level 0 has separate ventilations-only and CPR timeout fields; levels 1 to 3 have one field
  /// each. All five are created by Init.
  /// </summary>
  protected CompressionInactivityLevel0TimeoutVentilationsOnly m_CompressionInactivityLevel0TimeoutVentilationsOnly;
  protected CompressionInactivityLevel0TimeoutCPR m_CompressionInactivityLevel0TimeoutCPR;
  protected CompressionInactivityLevel1Timeout m_CompressionInactivityLevel1Timeout;
  protected CompressionInactivityLevel2Timeout m_CompressionInactivityLevel2Timeout;
  protected CompressionInactivityLevel3Timeout m_CompressionInactivityLevel3Timeout;
  /// <summary>
  /// The three flowtime-percentage fields are created by Init, as are the three ventilation volume
  /// fields that follow.
  /// </summary>
  protected MinimumAcceptedFlowtimePercentageCompressionsOnly m_MinimumAcceptedFlowtimePercentageCompressionsOnly;
  protected MinimumAcceptedFlowtimePercentageSingleRescuerCPR m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR;
  protected MinimumAcceptedFlowtimePercentageTwoRescuerCPR m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR;
  protected VentilationDetectVolume m_VentilationDetectVolume;
  protected VentilationVolumeMin m_VentilationVolumeMin;
  protected VentilationVolumeMax m_VentilationVolumeMax;
  /// <summary>
  /// These nine ventilation-rate fields, three each for CPR, two-rescuer CPR and ventilations only,
  /// start null in Init and have setters that accept null.
  /// </summary>
  protected VentilationRateMinDuringCPR m_VentilationRateMinDuringCPR;
  protected VentilationRateMaxDuringCPR m_VentilationRateMaxDuringCPR;
  protected VentilationRateTargetDuringCPR m_VentilationRateTargetDuringCPR;
  protected VentilationRateMinDuringTwoRescuerCPR m_VentilationRateMinDuringTwoRescuerCPR;
  protected VentilationRateMaxDuringTwoRescuerCPR m_VentilationRateMaxDuringTwoRescuerCPR;
  protected VentilationRateTargetDuringTwoRescuerCPR m_VentilationRateTargetDuringTwoRescuerCPR;
  protected VentilationRateMinForVentilationsOnly m_VentilationRateMinForVentilationsOnly;
  protected VentilationRateMaxForVentilationsOnly m_VentilationRateMaxForVentilationsOnly;
  protected VentilationRateTargetForVentilationsOnly m_VentilationRateTargetForVentilationsOnly;
  /// <summary>
  /// These seven fields, from m_VentilationInflationTimeMin to m_UsingHandPosForScore, are created
  /// by Init again, so 24 + 7 = 31 children exist on a new object.
  /// </summary>
  protected VentilationInflationTimeMin m_VentilationInflationTimeMin;
  protected VentilationInflationTimeMax m_VentilationInflationTimeMax;
  protected VentilationInactivityTimeout m_VentilationInactivityTimeout;
  protected CompressionsBetweenVentilations m_CompressionsBetweenVentilations;
  protected CompressionsBetweenVentilationsTwoRescuer m_CompressionsBetweenVentilationsTwoRescuer;
  protected VentilationsBetweenCompressions m_VentilationsBetweenCompressions;
  protected UsingHandPosForScore m_UsingHandPosForScore;
  /// <summary>
  /// All eleven fields from here to the end start null in Init and have setters that accept null;
  /// together with the nine ventilation-rate fields that makes the 20 nullable slots.
  /// </summary>
  protected AedTimeFirstCompression m_AedTimeFirstCompression;
  protected AedTimePads m_AedTimePads;
  protected AedTimeShock m_AedTimeShock;
  protected AedEvaluationType m_AedEvaluationType;
  protected EvaluationType m_EvaluationType;
  protected NumPreVentilations m_NumPreVentilations;
  protected CompressionTooDeepIsValid m_CompressionTooDeepIsValid;
  protected PreVentilationsUsage m_PreVentilationsUsage;
  protected PreVentilationsMax m_PreVentilationsMax;
  protected PreVentilationsMin m_PreVentilationsMin;
  protected CompressionTooDeepSetting m_CompressionTooDeepSetting;

  /// <summary>
  /// Stores the same element name the class attribute gives, then runs Init. Without the Init call,
  /// all 51 fields would stay null, and the getters of the 31 otherwise pre-filled slots would
  /// return null.
  /// </summary>
  public GuideLineSettings()
  {
    this._elementName = "GuideLineSettings";
    // The name is assigned before Init, although the Init shown here never reads _elementName.
    this.Init();
  }

  /// <summary>
  /// Lets this type be used under a different element name. Clone calls this constructor so that a
  /// copy keeps the source's _elementName instead of falling back to "GuideLineSettings".
  /// </summary>
  public GuideLineSettings(string elementName)
  {
    this._elementName = elementName;
    // Init still runs here, so even a Clone target starts out with 31 default children that Clone
    // then overwrites.
    this.Init();
  }

  /// <summary>
  /// Overwrites every one of the 51 child fields and does not call base.Init. Calling it again on a
  /// live object therefore throws away any children set since construction, replacing 31 with new
  /// defaults and setting 20 to null.
  /// </summary>
  protected override void Init()
  {
    // Assigned 0 on every Init run, which includes each constructor call and the new object that
    // Clone creates.
    Registration.iRegistrationIndicator = 0;
    // Each created child receives its element name as a constructor argument. That string is the
    // same one its property setter would pass to SetElementName, so a default child and an
    // assigned child carry matching names.
    this.m_GuidelinesID = new GuidelinesID("GuidelinesID");
    this.m_UsingDefaultValues = new UsingDefaultValues("UsingDefaultValues");
    this.m_UseAbsoluteDepth = new UseAbsoluteDepth("UseAbsoluteDepth");
    this.m_IsOfficial = new IsOfficial("IsOfficial");
    this.m_CompressionDetectDepth = new CompressionDetectDepth("CompressionDetectDepth");
    this.m_CompressionDetectForce = new CompressionDetectForce("CompressionDetectForce");
    this.m_CompressionDepthMin = new CompressionDepthMin("CompressionDepthMin");
    this.m_CompressionDepthMax = new CompressionDepthMax("CompressionDepthMax");
    this.m_CompressionAcceptableReleaseDepth = new CompressionAcceptableReleaseDepth("CompressionAcceptableReleaseDepth");
    this.m_CompressionAcceptableReleaseForce = new CompressionAcceptableReleaseForce("CompressionAcceptableReleaseForce");
    this.m_CompressionRateMin = new CompressionRateMin("CompressionRateMin");
    this.m_CompressionRateMax = new CompressionRateMax("CompressionRateMax");
    this.m_CompressionRateTarget = new CompressionRateTarget("CompressionRateTarget");
    // Level 0 has two variants here, each with its own type, so the ventilations-only and CPR
    // timeouts are separate objects with separate names.
    this.m_CompressionInactivityLevel0TimeoutVentilationsOnly = new CompressionInactivityLevel0TimeoutVentilationsOnly("CompressionInactivityLevel0TimeoutVentilationsOnly");
    this.m_CompressionInactivityLevel0TimeoutCPR = new CompressionInactivityLevel0TimeoutCPR("CompressionInactivityLevel0TimeoutCPR");
    this.m_CompressionInactivityLevel1Timeout = new CompressionInactivityLevel1Timeout("CompressionInactivityLevel1Timeout");
    this.m_CompressionInactivityLevel2Timeout = new CompressionInactivityLevel2Timeout("CompressionInactivityLevel2Timeout");
    this.m_CompressionInactivityLevel3Timeout = new CompressionInactivityLevel3Timeout("CompressionInactivityLevel3Timeout");
    this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = new MinimumAcceptedFlowtimePercentageCompressionsOnly("MinimumAcceptedFlowtimePercentageCompressionsOnly");
    this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = new MinimumAcceptedFlowtimePercentageSingleRescuerCPR("MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
    this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = new MinimumAcceptedFlowtimePercentageTwoRescuerCPR("MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
    // The ventilation detect and volume bounds are the last three of the first 24 pre-created
    // children.
    this.m_VentilationDetectVolume = new VentilationDetectVolume("VentilationDetectVolume");
    this.m_VentilationVolumeMin = new VentilationVolumeMin("VentilationVolumeMin");
    this.m_VentilationVolumeMax = new VentilationVolumeMax("VentilationVolumeMax");
    // The casts only give each null the field's type; a fresh object has no ventilation-rate
    // children, and the getters return null until a setter or Clone supplies one.
    this.m_VentilationRateMinDuringCPR = (VentilationRateMinDuringCPR) null;
    this.m_VentilationRateMaxDuringCPR = (VentilationRateMaxDuringCPR) null;
    this.m_VentilationRateTargetDuringCPR = (VentilationRateTargetDuringCPR) null;
    this.m_VentilationRateMinDuringTwoRescuerCPR = (VentilationRateMinDuringTwoRescuerCPR) null;
    this.m_VentilationRateMaxDuringTwoRescuerCPR = (VentilationRateMaxDuringTwoRescuerCPR) null;
    this.m_VentilationRateTargetDuringTwoRescuerCPR = (VentilationRateTargetDuringTwoRescuerCPR) null;
    this.m_VentilationRateMinForVentilationsOnly = (VentilationRateMinForVentilationsOnly) null;
    this.m_VentilationRateMaxForVentilationsOnly = (VentilationRateMaxForVentilationsOnly) null;
    this.m_VentilationRateTargetForVentilationsOnly = (VentilationRateTargetForVentilationsOnly) null;
    // Creation resumes with the seven children from the inflation times to UsingHandPosForScore,
    // which, like the first 24, have setters that call Throw_IfPropertyIsNull.
    this.m_VentilationInflationTimeMin = new VentilationInflationTimeMin("VentilationInflationTimeMin");
    this.m_VentilationInflationTimeMax = new VentilationInflationTimeMax("VentilationInflationTimeMax");
    this.m_VentilationInactivityTimeout = new VentilationInactivityTimeout("VentilationInactivityTimeout");
    // The two compressions-between-ventilations counts, single and two-rescuer, are separate
    // children, as is VentilationsBetweenCompressions.
    this.m_CompressionsBetweenVentilations = new CompressionsBetweenVentilations("CompressionsBetweenVentilations");
    this.m_CompressionsBetweenVentilationsTwoRescuer = new CompressionsBetweenVentilationsTwoRescuer("CompressionsBetweenVentilationsTwoRescuer");
    this.m_VentilationsBetweenCompressions = new VentilationsBetweenCompressions("VentilationsBetweenCompressions");
    this.m_UsingHandPosForScore = new UsingHandPosForScore("UsingHandPosForScore");
    // The remaining eleven slots start null, so code reading AedTimePads, EvaluationType,
    // NumPreVentilations or the pre-ventilation bounds on a new object must handle null.
    this.m_AedTimeFirstCompression = (AedTimeFirstCompression) null;
    this.m_AedTimePads = (AedTimePads) null;
    this.m_AedTimeShock = (AedTimeShock) null;
    this.m_AedEvaluationType = (AedEvaluationType) null;
    this.m_EvaluationType = (EvaluationType) null;
    this.m_NumPreVentilations = (NumPreVentilations) null;
    this.m_CompressionTooDeepIsValid = (CompressionTooDeepIsValid) null;
    this.m_PreVentilationsUsage = (PreVentilationsUsage) null;
    this.m_PreVentilationsMax = (PreVentilationsMax) null;
    this.m_PreVentilationsMin = (PreVentilationsMin) null;
    // Last of the 51 assignments; the count of created (31) and null (20) slots here must stay in
    // step with the attribute kind on each property.
    this.m_CompressionTooDeepSetting = (CompressionTooDeepSetting) null;
  }

  /// <summary>
  /// Each of the 51 fields goes through the same three steps. First the copy's field is set to
  /// null. Then the source field is tested by reference. If it is present, the result of that
  /// child's own Clone, called through XmlObjectBase and cast back, is stored. Fields are written
  /// directly, so neither Throw_IfPropertyIsNull nor SetElementName runs during cloning.
  /// </summary>
  public override object Clone()
  {
    // The element-name constructor keeps the source's name but also runs Init, so the copy briefly
    // holds 31 fresh default children before the assignments below replace them.
    GuideLineSettings guideLineSettings = new GuideLineSettings(this._elementName);
    // Clearing first matters for the 31 slots Init filled. If a source slot is null, the copy ends
    // with null rather than keeping Init's default child. For the 20 slots Init already nulled,
    // the step changes nothing but keeps every block alike.
    guideLineSettings.m_GuidelinesID = (GuidelinesID) null;
    // Casting to object forces a reference comparison, so any == or != operator a child type might
    // declare is not used here.
    if ((object) this.m_GuidelinesID != null)
      guideLineSettings.m_GuidelinesID = (GuidelinesID) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_GuidelinesID).Clone();
    guideLineSettings.m_UsingDefaultValues = (UsingDefaultValues) null;
    if ((object) this.m_UsingDefaultValues != null)
      guideLineSettings.m_UsingDefaultValues = (UsingDefaultValues) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_UsingDefaultValues).Clone();
    guideLineSettings.m_UseAbsoluteDepth = (UseAbsoluteDepth) null;
    if ((object) this.m_UseAbsoluteDepth != null)
      guideLineSettings.m_UseAbsoluteDepth = (UseAbsoluteDepth) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_UseAbsoluteDepth).Clone();
    guideLineSettings.m_IsOfficial = (IsOfficial) null;
    if ((object) this.m_IsOfficial != null)
      guideLineSettings.m_IsOfficial = (IsOfficial) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_IsOfficial).Clone();
    // The copy never reuses a source child reference; it stores whatever that child's Clone
    // returns, so how deep the copy goes below this level is decided by each child type.
    guideLineSettings.m_CompressionDetectDepth = (CompressionDetectDepth) null;
    if ((object) this.m_CompressionDetectDepth != null)
      guideLineSettings.m_CompressionDetectDepth = (CompressionDetectDepth) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionDetectDepth).Clone();
    guideLineSettings.m_CompressionDetectForce = (CompressionDetectForce) null;
    if ((object) this.m_CompressionDetectForce != null)
      guideLineSettings.m_CompressionDetectForce = (CompressionDetectForce) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionDetectForce).Clone();
    guideLineSettings.m_CompressionDepthMin = (CompressionDepthMin) null;
    if ((object) this.m_CompressionDepthMin != null)
      guideLineSettings.m_CompressionDepthMin = (CompressionDepthMin) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionDepthMin).Clone();
    guideLineSettings.m_CompressionDepthMax = (CompressionDepthMax) null;
    if ((object) this.m_CompressionDepthMax != null)
      guideLineSettings.m_CompressionDepthMax = (CompressionDepthMax) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionDepthMax).Clone();
    guideLineSettings.m_CompressionAcceptableReleaseDepth = (CompressionAcceptableReleaseDepth) null;
    if ((object) this.m_CompressionAcceptableReleaseDepth != null)
      guideLineSettings.m_CompressionAcceptableReleaseDepth = (CompressionAcceptableReleaseDepth) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionAcceptableReleaseDepth).Clone();
    guideLineSettings.m_CompressionAcceptableReleaseForce = (CompressionAcceptableReleaseForce) null;
    if ((object) this.m_CompressionAcceptableReleaseForce != null)
      guideLineSettings.m_CompressionAcceptableReleaseForce = (CompressionAcceptableReleaseForce) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionAcceptableReleaseForce).Clone();
    guideLineSettings.m_CompressionRateMin = (CompressionRateMin) null;
    if ((object) this.m_CompressionRateMin != null)
      guideLineSettings.m_CompressionRateMin = (CompressionRateMin) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionRateMin).Clone();
    guideLineSettings.m_CompressionRateMax = (CompressionRateMax) null;
    if ((object) this.m_CompressionRateMax != null)
      guideLineSettings.m_CompressionRateMax = (CompressionRateMax) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionRateMax).Clone();
    guideLineSettings.m_CompressionRateTarget = (CompressionRateTarget) null;
    if ((object) this.m_CompressionRateTarget != null)
      guideLineSettings.m_CompressionRateTarget = (CompressionRateTarget) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionRateTarget).Clone();
    // Long generated names are handled exactly like the short ones; each block must name the same
    // field on both sides, or a value would be copied into the wrong slot.
    guideLineSettings.m_CompressionInactivityLevel0TimeoutVentilationsOnly = (CompressionInactivityLevel0TimeoutVentilationsOnly) null;
    if ((object) this.m_CompressionInactivityLevel0TimeoutVentilationsOnly != null)
      guideLineSettings.m_CompressionInactivityLevel0TimeoutVentilationsOnly = (CompressionInactivityLevel0TimeoutVentilationsOnly) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionInactivityLevel0TimeoutVentilationsOnly).Clone();
    guideLineSettings.m_CompressionInactivityLevel0TimeoutCPR = (CompressionInactivityLevel0TimeoutCPR) null;
    if ((object) this.m_CompressionInactivityLevel0TimeoutCPR != null)
      guideLineSettings.m_CompressionInactivityLevel0TimeoutCPR = (CompressionInactivityLevel0TimeoutCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionInactivityLevel0TimeoutCPR).Clone();
    guideLineSettings.m_CompressionInactivityLevel1Timeout = (CompressionInactivityLevel1Timeout) null;
    if ((object) this.m_CompressionInactivityLevel1Timeout != null)
      guideLineSettings.m_CompressionInactivityLevel1Timeout = (CompressionInactivityLevel1Timeout) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionInactivityLevel1Timeout).Clone();
    guideLineSettings.m_CompressionInactivityLevel2Timeout = (CompressionInactivityLevel2Timeout) null;
    if ((object) this.m_CompressionInactivityLevel2Timeout != null)
      guideLineSettings.m_CompressionInactivityLevel2Timeout = (CompressionInactivityLevel2Timeout) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionInactivityLevel2Timeout).Clone();
    guideLineSettings.m_CompressionInactivityLevel3Timeout = (CompressionInactivityLevel3Timeout) null;
    if ((object) this.m_CompressionInactivityLevel3Timeout != null)
      guideLineSettings.m_CompressionInactivityLevel3Timeout = (CompressionInactivityLevel3Timeout) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionInactivityLevel3Timeout).Clone();
    guideLineSettings.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = (MinimumAcceptedFlowtimePercentageCompressionsOnly) null;
    if ((object) this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly != null)
      guideLineSettings.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = (MinimumAcceptedFlowtimePercentageCompressionsOnly) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly).Clone();
    guideLineSettings.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = (MinimumAcceptedFlowtimePercentageSingleRescuerCPR) null;
    if ((object) this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR != null)
      guideLineSettings.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = (MinimumAcceptedFlowtimePercentageSingleRescuerCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR).Clone();
    guideLineSettings.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = (MinimumAcceptedFlowtimePercentageTwoRescuerCPR) null;
    if ((object) this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR != null)
      guideLineSettings.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = (MinimumAcceptedFlowtimePercentageTwoRescuerCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR).Clone();
    guideLineSettings.m_VentilationDetectVolume = (VentilationDetectVolume) null;
    if ((object) this.m_VentilationDetectVolume != null)
      guideLineSettings.m_VentilationDetectVolume = (VentilationDetectVolume) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationDetectVolume).Clone();
    guideLineSettings.m_VentilationVolumeMin = (VentilationVolumeMin) null;
    if ((object) this.m_VentilationVolumeMin != null)
      guideLineSettings.m_VentilationVolumeMin = (VentilationVolumeMin) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationVolumeMin).Clone();
    guideLineSettings.m_VentilationVolumeMax = (VentilationVolumeMax) null;
    if ((object) this.m_VentilationVolumeMax != null)
      guideLineSettings.m_VentilationVolumeMax = (VentilationVolumeMax) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationVolumeMax).Clone();
    // For the nine ventilation-rate slots, the copy is null unless the source holds a child, in
    // which case it gets a clone of it.
    guideLineSettings.m_VentilationRateMinDuringCPR = (VentilationRateMinDuringCPR) null;
    if ((object) this.m_VentilationRateMinDuringCPR != null)
      guideLineSettings.m_VentilationRateMinDuringCPR = (VentilationRateMinDuringCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateMinDuringCPR).Clone();
    guideLineSettings.m_VentilationRateMaxDuringCPR = (VentilationRateMaxDuringCPR) null;
    if ((object) this.m_VentilationRateMaxDuringCPR != null)
      guideLineSettings.m_VentilationRateMaxDuringCPR = (VentilationRateMaxDuringCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateMaxDuringCPR).Clone();
    guideLineSettings.m_VentilationRateTargetDuringCPR = (VentilationRateTargetDuringCPR) null;
    if ((object) this.m_VentilationRateTargetDuringCPR != null)
      guideLineSettings.m_VentilationRateTargetDuringCPR = (VentilationRateTargetDuringCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateTargetDuringCPR).Clone();
    guideLineSettings.m_VentilationRateMinDuringTwoRescuerCPR = (VentilationRateMinDuringTwoRescuerCPR) null;
    if ((object) this.m_VentilationRateMinDuringTwoRescuerCPR != null)
      guideLineSettings.m_VentilationRateMinDuringTwoRescuerCPR = (VentilationRateMinDuringTwoRescuerCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateMinDuringTwoRescuerCPR).Clone();
    guideLineSettings.m_VentilationRateMaxDuringTwoRescuerCPR = (VentilationRateMaxDuringTwoRescuerCPR) null;
    if ((object) this.m_VentilationRateMaxDuringTwoRescuerCPR != null)
      guideLineSettings.m_VentilationRateMaxDuringTwoRescuerCPR = (VentilationRateMaxDuringTwoRescuerCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateMaxDuringTwoRescuerCPR).Clone();
    guideLineSettings.m_VentilationRateTargetDuringTwoRescuerCPR = (VentilationRateTargetDuringTwoRescuerCPR) null;
    if ((object) this.m_VentilationRateTargetDuringTwoRescuerCPR != null)
      guideLineSettings.m_VentilationRateTargetDuringTwoRescuerCPR = (VentilationRateTargetDuringTwoRescuerCPR) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateTargetDuringTwoRescuerCPR).Clone();
    guideLineSettings.m_VentilationRateMinForVentilationsOnly = (VentilationRateMinForVentilationsOnly) null;
    if ((object) this.m_VentilationRateMinForVentilationsOnly != null)
      guideLineSettings.m_VentilationRateMinForVentilationsOnly = (VentilationRateMinForVentilationsOnly) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateMinForVentilationsOnly).Clone();
    guideLineSettings.m_VentilationRateMaxForVentilationsOnly = (VentilationRateMaxForVentilationsOnly) null;
    if ((object) this.m_VentilationRateMaxForVentilationsOnly != null)
      guideLineSettings.m_VentilationRateMaxForVentilationsOnly = (VentilationRateMaxForVentilationsOnly) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateMaxForVentilationsOnly).Clone();
    guideLineSettings.m_VentilationRateTargetForVentilationsOnly = (VentilationRateTargetForVentilationsOnly) null;
    if ((object) this.m_VentilationRateTargetForVentilationsOnly != null)
      guideLineSettings.m_VentilationRateTargetForVentilationsOnly = (VentilationRateTargetForVentilationsOnly) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationRateTargetForVentilationsOnly).Clone();
    // The inflation time, inactivity, compression count and hand-position blocks overwrite
    // defaults Init created in the copy, just like the first 24 blocks.
    guideLineSettings.m_VentilationInflationTimeMin = (VentilationInflationTimeMin) null;
    if ((object) this.m_VentilationInflationTimeMin != null)
      guideLineSettings.m_VentilationInflationTimeMin = (VentilationInflationTimeMin) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationInflationTimeMin).Clone();
    guideLineSettings.m_VentilationInflationTimeMax = (VentilationInflationTimeMax) null;
    if ((object) this.m_VentilationInflationTimeMax != null)
      guideLineSettings.m_VentilationInflationTimeMax = (VentilationInflationTimeMax) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationInflationTimeMax).Clone();
    guideLineSettings.m_VentilationInactivityTimeout = (VentilationInactivityTimeout) null;
    if ((object) this.m_VentilationInactivityTimeout != null)
      guideLineSettings.m_VentilationInactivityTimeout = (VentilationInactivityTimeout) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationInactivityTimeout).Clone();
    guideLineSettings.m_CompressionsBetweenVentilations = (CompressionsBetweenVentilations) null;
    if ((object) this.m_CompressionsBetweenVentilations != null)
      guideLineSettings.m_CompressionsBetweenVentilations = (CompressionsBetweenVentilations) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionsBetweenVentilations).Clone();
    guideLineSettings.m_CompressionsBetweenVentilationsTwoRescuer = (CompressionsBetweenVentilationsTwoRescuer) null;
    if ((object) this.m_CompressionsBetweenVentilationsTwoRescuer != null)
      guideLineSettings.m_CompressionsBetweenVentilationsTwoRescuer = (CompressionsBetweenVentilationsTwoRescuer) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionsBetweenVentilationsTwoRescuer).Clone();
    guideLineSettings.m_VentilationsBetweenCompressions = (VentilationsBetweenCompressions) null;
    if ((object) this.m_VentilationsBetweenCompressions != null)
      guideLineSettings.m_VentilationsBetweenCompressions = (VentilationsBetweenCompressions) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_VentilationsBetweenCompressions).Clone();
    guideLineSettings.m_UsingHandPosForScore = (UsingHandPosForScore) null;
    if ((object) this.m_UsingHandPosForScore != null)
      guideLineSettings.m_UsingHandPosForScore = (UsingHandPosForScore) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_UsingHandPosForScore).Clone();
    // From here on every slot was already null in the copy after Init, so only a non-null source
    // child changes it.
    guideLineSettings.m_AedTimeFirstCompression = (AedTimeFirstCompression) null;
    if ((object) this.m_AedTimeFirstCompression != null)
      guideLineSettings.m_AedTimeFirstCompression = (AedTimeFirstCompression) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_AedTimeFirstCompression).Clone();
    guideLineSettings.m_AedTimePads = (AedTimePads) null;
    if ((object) this.m_AedTimePads != null)
      guideLineSettings.m_AedTimePads = (AedTimePads) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_AedTimePads).Clone();
    guideLineSettings.m_AedTimeShock = (AedTimeShock) null;
    if ((object) this.m_AedTimeShock != null)
      guideLineSettings.m_AedTimeShock = (AedTimeShock) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_AedTimeShock).Clone();
    guideLineSettings.m_AedEvaluationType = (AedEvaluationType) null;
    if ((object) this.m_AedEvaluationType != null)
      guideLineSettings.m_AedEvaluationType = (AedEvaluationType) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_AedEvaluationType).Clone();
    guideLineSettings.m_EvaluationType = (EvaluationType) null;
    if ((object) this.m_EvaluationType != null)
      guideLineSettings.m_EvaluationType = (EvaluationType) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_EvaluationType).Clone();
    guideLineSettings.m_NumPreVentilations = (NumPreVentilations) null;
    if ((object) this.m_NumPreVentilations != null)
      guideLineSettings.m_NumPreVentilations = (NumPreVentilations) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_NumPreVentilations).Clone();
    guideLineSettings.m_CompressionTooDeepIsValid = (CompressionTooDeepIsValid) null;
    if ((object) this.m_CompressionTooDeepIsValid != null)
      guideLineSettings.m_CompressionTooDeepIsValid = (CompressionTooDeepIsValid) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionTooDeepIsValid).Clone();
    guideLineSettings.m_PreVentilationsUsage = (PreVentilationsUsage) null;
    if ((object) this.m_PreVentilationsUsage != null)
      guideLineSettings.m_PreVentilationsUsage = (PreVentilationsUsage) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_PreVentilationsUsage).Clone();
    guideLineSettings.m_PreVentilationsMax = (PreVentilationsMax) null;
    if ((object) this.m_PreVentilationsMax != null)
      guideLineSettings.m_PreVentilationsMax = (PreVentilationsMax) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_PreVentilationsMax).Clone();
    guideLineSettings.m_PreVentilationsMin = (PreVentilationsMin) null;
    if ((object) this.m_PreVentilationsMin != null)
      guideLineSettings.m_PreVentilationsMin = (PreVentilationsMin) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_PreVentilationsMin).Clone();
    // Last block; a field added to the class needs its own block here as well, or the copy would
    // keep Init's value for it.
    guideLineSettings.m_CompressionTooDeepSetting = (CompressionTooDeepSetting) null;
    if ((object) this.m_CompressionTooDeepSetting != null)
      guideLineSettings.m_CompressionTooDeepSetting = (CompressionTooDeepSetting) ((LiquidTechnologies.Runtime.XmlObjectBase) this.m_CompressionTooDeepSetting).Clone();
    // Example: if the source has AedTimePads set and EvaluationType null, the copy gets a clone of
    // that AedTimePads and a null EvaluationType, and its 31 pre-created slots hold clones of the
    // source's children, not Init's defaults.
    return (object) guideLineSettings;
  }

  /// <summary>
  /// Returns the same "" value as Namespace and as the namespace argument of every element
  /// attribute in this class; change them together.
  /// </summary>
  protected override string TargetNamespace => "";

  /// <summary>
  /// Each of the 31 properties whose fields Init creates carries this attribute form with a
  /// trailing false. The element name, type and namespace arguments repeat the property's own name,
  /// type and "".
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("GuidelinesID", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (GuidelinesID), false)]
  public GuidelinesID GuidelinesID
  {
    // Returns the stored child object itself, so changes made through it affect this object and
    // anything else holding the same reference.
    get => this.m_GuidelinesID;
    // Setter pattern shared by all 31 pre-created slots. The value and the element name go to
    // Throw_IfPropertyIsNull first. A non-null value is then handed to SetElementName with the
    // same name, and finally it is stored.
    set
    {
      // If this call throws, the assignment below does not run and the previous child stays in
      // place.
      this.Throw_IfPropertyIsNull((object) value, nameof (GuidelinesID));
      // The test uses the child type's own != operator if it declares one, unlike Clone's
      // object-cast test. It only matters if Throw_IfPropertyIsNull returns for a null value; in
      // that case null is stored without a SetElementName call.
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (GuidelinesID));
      // The field is replaced, not merged; the old child is no longer referenced by this object.
      this.m_GuidelinesID = value;
    }
  }

  /// <summary>
  /// Same guarded pattern; nameof keeps the string in step with the property name if the property
  /// is renamed.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("UsingDefaultValues", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (UsingDefaultValues), false)]
  public UsingDefaultValues UsingDefaultValues
  {
    get => this.m_UsingDefaultValues;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (UsingDefaultValues));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (UsingDefaultValues));
      this.m_UsingDefaultValues = value;
    }
  }

  /// <summary>
  /// Same guarded pattern as GuidelinesID.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("UseAbsoluteDepth", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (UseAbsoluteDepth), false)]
  public UseAbsoluteDepth UseAbsoluteDepth
  {
    get => this.m_UseAbsoluteDepth;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (UseAbsoluteDepth));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (UseAbsoluteDepth));
      this.m_UseAbsoluteDepth = value;
    }
  }

  /// <summary>
  /// Same guarded pattern as GuidelinesID.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("IsOfficial", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (IsOfficial), false)]
  public IsOfficial IsOfficial
  {
    get => this.m_IsOfficial;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (IsOfficial));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (IsOfficial));
      this.m_IsOfficial = value;
    }
  }

  /// <summary>
  /// Start of the compression detect and depth properties; all use the guarded pattern with nameof
  /// strings.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionDetectDepth", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionDetectDepth), false)]
  public CompressionDetectDepth CompressionDetectDepth
  {
    get => this.m_CompressionDetectDepth;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionDetectDepth));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionDetectDepth));
      this.m_CompressionDetectDepth = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionDetectForce", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionDetectForce), false)]
  public CompressionDetectForce CompressionDetectForce
  {
    get => this.m_CompressionDetectForce;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionDetectForce));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionDetectForce));
      this.m_CompressionDetectForce = value;
    }
  }

  /// <summary>
  /// The depth minimum and maximum are separate children; nothing in this class compares their
  /// values.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionDepthMin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionDepthMin), false)]
  public CompressionDepthMin CompressionDepthMin
  {
    get => this.m_CompressionDepthMin;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionDepthMin));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionDepthMin));
      this.m_CompressionDepthMin = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionDepthMax", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionDepthMax), false)]
  public CompressionDepthMax CompressionDepthMax
  {
    get => this.m_CompressionDepthMax;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionDepthMax));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionDepthMax));
      this.m_CompressionDepthMax = value;
    }
  }

  /// <summary>
  /// The release depth and release force are separate children, each guarded in the same way.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionAcceptableReleaseDepth", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionAcceptableReleaseDepth), false)]
  public CompressionAcceptableReleaseDepth CompressionAcceptableReleaseDepth
  {
    get => this.m_CompressionAcceptableReleaseDepth;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionAcceptableReleaseDepth));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionAcceptableReleaseDepth));
      this.m_CompressionAcceptableReleaseDepth = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionAcceptableReleaseForce", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionAcceptableReleaseForce), false)]
  public CompressionAcceptableReleaseForce CompressionAcceptableReleaseForce
  {
    get => this.m_CompressionAcceptableReleaseForce;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionAcceptableReleaseForce));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionAcceptableReleaseForce));
      this.m_CompressionAcceptableReleaseForce = value;
    }
  }

  /// <summary>
  /// Rate minimum, maximum and target are three independent children, and nothing here checks that
  /// the target lies between the bounds.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionRateMin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionRateMin), false)]
  public CompressionRateMin CompressionRateMin
  {
    get => this.m_CompressionRateMin;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionRateMin));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionRateMin));
      this.m_CompressionRateMin = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionRateMax", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionRateMax), false)]
  public CompressionRateMax CompressionRateMax
  {
    get => this.m_CompressionRateMax;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionRateMax));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionRateMax));
      this.m_CompressionRateMax = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionRateTarget", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionRateTarget), false)]
  public CompressionRateTarget CompressionRateTarget
  {
    get => this.m_CompressionRateTarget;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionRateTarget));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionRateTarget));
      this.m_CompressionRateTarget = value;
    }
  }

  /// <summary>
  /// This attribute, Init and the setter below all spell the element name as a literal.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionInactivityLevel0TimeoutVentilationsOnly", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionInactivityLevel0TimeoutVentilationsOnly), false)]
  public CompressionInactivityLevel0TimeoutVentilationsOnly CompressionInactivityLevel0TimeoutVentilationsOnly
  {
    get => this.m_CompressionInactivityLevel0TimeoutVentilationsOnly;
    set
    {
      // A string literal rather than nameof, so a rename of the property would not update it; the
      // attribute, Init and this setter must be edited together.
      this.Throw_IfPropertyIsNull((object) value, "CompressionInactivityLevel0TimeoutVentilationsOnly");
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "CompressionInactivityLevel0TimeoutVentilationsOnly");
      this.m_CompressionInactivityLevel0TimeoutVentilationsOnly = value;
    }
  }

  /// <summary>
  /// Same guarded pattern; the setter again uses a literal rather than nameof.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionInactivityLevel0TimeoutCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionInactivityLevel0TimeoutCPR), false)]
  public CompressionInactivityLevel0TimeoutCPR CompressionInactivityLevel0TimeoutCPR
  {
    get => this.m_CompressionInactivityLevel0TimeoutCPR;
    set
    {
      // Same literal naming as the ventilations-only variant above.
      this.Throw_IfPropertyIsNull((object) value, "CompressionInactivityLevel0TimeoutCPR");
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "CompressionInactivityLevel0TimeoutCPR");
      this.m_CompressionInactivityLevel0TimeoutCPR = value;
    }
  }

  /// <summary>
  /// Levels 1 to 3 return to nameof strings but are otherwise identical to the level 0 properties.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionInactivityLevel1Timeout", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionInactivityLevel1Timeout), false)]
  public CompressionInactivityLevel1Timeout CompressionInactivityLevel1Timeout
  {
    get => this.m_CompressionInactivityLevel1Timeout;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionInactivityLevel1Timeout));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionInactivityLevel1Timeout));
      this.m_CompressionInactivityLevel1Timeout = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionInactivityLevel2Timeout", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionInactivityLevel2Timeout), false)]
  public CompressionInactivityLevel2Timeout CompressionInactivityLevel2Timeout
  {
    get => this.m_CompressionInactivityLevel2Timeout;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionInactivityLevel2Timeout));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionInactivityLevel2Timeout));
      this.m_CompressionInactivityLevel2Timeout = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionInactivityLevel3Timeout", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionInactivityLevel3Timeout), false)]
  public CompressionInactivityLevel3Timeout CompressionInactivityLevel3Timeout
  {
    get => this.m_CompressionInactivityLevel3Timeout;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionInactivityLevel3Timeout));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionInactivityLevel3Timeout));
      this.m_CompressionInactivityLevel3Timeout = value;
    }
  }

  /// <summary>
  /// The three flowtime-percentage properties use string literals in their setters, like the level
  /// 0 timeouts.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("MinimumAcceptedFlowtimePercentageCompressionsOnly", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (MinimumAcceptedFlowtimePercentageCompressionsOnly), false)]
  public MinimumAcceptedFlowtimePercentageCompressionsOnly MinimumAcceptedFlowtimePercentageCompressionsOnly
  {
    get => this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly;
    set
    {
      // A literal string again; keep it identical to the attribute and to the Init argument.
      this.Throw_IfPropertyIsNull((object) value, "MinimumAcceptedFlowtimePercentageCompressionsOnly");
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "MinimumAcceptedFlowtimePercentageCompressionsOnly");
      this.m_MinimumAcceptedFlowtimePercentageCompressionsOnly = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("MinimumAcceptedFlowtimePercentageSingleRescuerCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (MinimumAcceptedFlowtimePercentageSingleRescuerCPR), false)]
  public MinimumAcceptedFlowtimePercentageSingleRescuerCPR MinimumAcceptedFlowtimePercentageSingleRescuerCPR
  {
    get => this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
      this.m_MinimumAcceptedFlowtimePercentageSingleRescuerCPR = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("MinimumAcceptedFlowtimePercentageTwoRescuerCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (MinimumAcceptedFlowtimePercentageTwoRescuerCPR), false)]
  public MinimumAcceptedFlowtimePercentageTwoRescuerCPR MinimumAcceptedFlowtimePercentageTwoRescuerCPR
  {
    get => this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
      this.m_MinimumAcceptedFlowtimePercentageTwoRescuerCPR = value;
    }
  }

  /// <summary>
  /// The ventilation detect and volume properties use the guarded pattern with nameof.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationDetectVolume", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationDetectVolume), false)]
  public VentilationDetectVolume VentilationDetectVolume
  {
    get => this.m_VentilationDetectVolume;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationDetectVolume));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationDetectVolume));
      this.m_VentilationDetectVolume = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationVolumeMin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationVolumeMin), false)]
  public VentilationVolumeMin VentilationVolumeMin
  {
    get => this.m_VentilationVolumeMin;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationVolumeMin));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationVolumeMin));
      this.m_VentilationVolumeMin = value;
    }
  }

  /// <summary>
  /// VentilationVolumeMax is the last of the first 24 pre-created slots; nothing here relates its
  /// value to VentilationVolumeMin.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationVolumeMax", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationVolumeMax), false)]
  public VentilationVolumeMax VentilationVolumeMax
  {
    get => this.m_VentilationVolumeMax;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationVolumeMax));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationVolumeMax));
      this.m_VentilationVolumeMax = value;
    }
  }

  /// <summary>
  /// The nullable properties use this attribute form, which has no trailing bool argument, unlike
  /// the form on the 31 guarded properties.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateMinDuringCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateMinDuringCPR))]
  public VentilationRateMinDuringCPR VentilationRateMinDuringCPR
  {
    // Returns null until a child has been assigned or copied in by Clone.
    get => this.m_VentilationRateMinDuringCPR;
    // Setter pattern shared by all 20 nullable slots: null empties the slot without any other
    // call, and a non-null value is passed to SetElementName and then stored.
    // Throw_IfPropertyIsNull is never called here.
    set
    {
      // Example: assigning null after a child was set makes the getter return null again, the same
      // state Init leaves.
      if (value == null)
      {
        this.m_VentilationRateMinDuringCPR = (VentilationRateMinDuringCPR) null;
      }
      else
      {
        // SetElementName runs before the store, so if it throws the field keeps its previous
        // child.
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateMinDuringCPR");
        this.m_VentilationRateMinDuringCPR = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern as VentilationRateMinDuringCPR.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateMaxDuringCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateMaxDuringCPR))]
  public VentilationRateMaxDuringCPR VentilationRateMaxDuringCPR
  {
    get => this.m_VentilationRateMaxDuringCPR;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateMaxDuringCPR = (VentilationRateMaxDuringCPR) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateMaxDuringCPR");
        this.m_VentilationRateMaxDuringCPR = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern; the target rate is independent of the minimum and maximum above.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateTargetDuringCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateTargetDuringCPR))]
  public VentilationRateTargetDuringCPR VentilationRateTargetDuringCPR
  {
    get => this.m_VentilationRateTargetDuringCPR;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateTargetDuringCPR = (VentilationRateTargetDuringCPR) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateTargetDuringCPR");
        this.m_VentilationRateTargetDuringCPR = value;
      }
    }
  }

  /// <summary>
  /// The two-rescuer CPR rate properties repeat the nullable pattern with their own element names.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateMinDuringTwoRescuerCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateMinDuringTwoRescuerCPR))]
  public VentilationRateMinDuringTwoRescuerCPR VentilationRateMinDuringTwoRescuerCPR
  {
    get => this.m_VentilationRateMinDuringTwoRescuerCPR;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateMinDuringTwoRescuerCPR = (VentilationRateMinDuringTwoRescuerCPR) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateMinDuringTwoRescuerCPR");
        this.m_VentilationRateMinDuringTwoRescuerCPR = value;
      }
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateMaxDuringTwoRescuerCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateMaxDuringTwoRescuerCPR))]
  public VentilationRateMaxDuringTwoRescuerCPR VentilationRateMaxDuringTwoRescuerCPR
  {
    get => this.m_VentilationRateMaxDuringTwoRescuerCPR;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateMaxDuringTwoRescuerCPR = (VentilationRateMaxDuringTwoRescuerCPR) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateMaxDuringTwoRescuerCPR");
        this.m_VentilationRateMaxDuringTwoRescuerCPR = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern as VentilationRateMinDuringCPR.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateTargetDuringTwoRescuerCPR", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateTargetDuringTwoRescuerCPR))]
  public VentilationRateTargetDuringTwoRescuerCPR VentilationRateTargetDuringTwoRescuerCPR
  {
    get => this.m_VentilationRateTargetDuringTwoRescuerCPR;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateTargetDuringTwoRescuerCPR = (VentilationRateTargetDuringTwoRescuerCPR) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateTargetDuringTwoRescuerCPR");
        this.m_VentilationRateTargetDuringTwoRescuerCPR = value;
      }
    }
  }

  /// <summary>
  /// The ventilations-only rate properties are the last three of the nine nullable ventilation-rate
  /// slots.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateMinForVentilationsOnly", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateMinForVentilationsOnly))]
  public VentilationRateMinForVentilationsOnly VentilationRateMinForVentilationsOnly
  {
    get => this.m_VentilationRateMinForVentilationsOnly;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateMinForVentilationsOnly = (VentilationRateMinForVentilationsOnly) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateMinForVentilationsOnly");
        this.m_VentilationRateMinForVentilationsOnly = value;
      }
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateMaxForVentilationsOnly", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateMaxForVentilationsOnly))]
  public VentilationRateMaxForVentilationsOnly VentilationRateMaxForVentilationsOnly
  {
    get => this.m_VentilationRateMaxForVentilationsOnly;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateMaxForVentilationsOnly = (VentilationRateMaxForVentilationsOnly) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateMaxForVentilationsOnly");
        this.m_VentilationRateMaxForVentilationsOnly = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern; last of the nine ventilation-rate properties.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("VentilationRateTargetForVentilationsOnly", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationRateTargetForVentilationsOnly))]
  public VentilationRateTargetForVentilationsOnly VentilationRateTargetForVentilationsOnly
  {
    get => this.m_VentilationRateTargetForVentilationsOnly;
    set
    {
      if (value == null)
      {
        this.m_VentilationRateTargetForVentilationsOnly = (VentilationRateTargetForVentilationsOnly) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "VentilationRateTargetForVentilationsOnly");
        this.m_VentilationRateTargetForVentilationsOnly = value;
      }
    }
  }

  /// <summary>
  /// Back to the guarded pattern for the seven slots Init creates after the ventilation rates.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationInflationTimeMin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationInflationTimeMin), false)]
  public VentilationInflationTimeMin VentilationInflationTimeMin
  {
    get => this.m_VentilationInflationTimeMin;
    set
    {
      // As in every guarded setter, the value and name go to Throw_IfPropertyIsNull before
      // anything else happens.
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationInflationTimeMin));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationInflationTimeMin));
      this.m_VentilationInflationTimeMin = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationInflationTimeMax", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationInflationTimeMax), false)]
  public VentilationInflationTimeMax VentilationInflationTimeMax
  {
    get => this.m_VentilationInflationTimeMax;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationInflationTimeMax));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationInflationTimeMax));
      this.m_VentilationInflationTimeMax = value;
    }
  }

  /// <summary>
  /// Same guarded pattern as the inflation time properties.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationInactivityTimeout", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationInactivityTimeout), false)]
  public VentilationInactivityTimeout VentilationInactivityTimeout
  {
    get => this.m_VentilationInactivityTimeout;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationInactivityTimeout));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationInactivityTimeout));
      this.m_VentilationInactivityTimeout = value;
    }
  }

  /// <summary>
  /// The compression and ventilation count properties use the guarded pattern with nameof.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionsBetweenVentilations", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionsBetweenVentilations), false)]
  public CompressionsBetweenVentilations CompressionsBetweenVentilations
  {
    get => this.m_CompressionsBetweenVentilations;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionsBetweenVentilations));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionsBetweenVentilations));
      this.m_CompressionsBetweenVentilations = value;
    }
  }

  /// <summary>
  /// The two-rescuer count is a separate child from CompressionsBetweenVentilations, with its own
  /// element name.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("CompressionsBetweenVentilationsTwoRescuer", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionsBetweenVentilationsTwoRescuer), false)]
  public CompressionsBetweenVentilationsTwoRescuer CompressionsBetweenVentilationsTwoRescuer
  {
    get => this.m_CompressionsBetweenVentilationsTwoRescuer;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (CompressionsBetweenVentilationsTwoRescuer));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (CompressionsBetweenVentilationsTwoRescuer));
      this.m_CompressionsBetweenVentilationsTwoRescuer = value;
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("VentilationsBetweenCompressions", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (VentilationsBetweenCompressions), false)]
  public VentilationsBetweenCompressions VentilationsBetweenCompressions
  {
    get => this.m_VentilationsBetweenCompressions;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (VentilationsBetweenCompressions));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (VentilationsBetweenCompressions));
      this.m_VentilationsBetweenCompressions = value;
    }
  }

  /// <summary>
  /// Last of the 31 guarded properties.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsMndAttribute("UsingHandPosForScore", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (UsingHandPosForScore), false)]
  public UsingHandPosForScore UsingHandPosForScore
  {
    get => this.m_UsingHandPosForScore;
    set
    {
      this.Throw_IfPropertyIsNull((object) value, nameof (UsingHandPosForScore));
      if (value != null)
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, nameof (UsingHandPosForScore));
      this.m_UsingHandPosForScore = value;
    }
  }

  /// <summary>
  /// The AED timing and evaluation properties use the nullable pattern and start null.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("AedTimeFirstCompression", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (AedTimeFirstCompression))]
  public AedTimeFirstCompression AedTimeFirstCompression
  {
    get => this.m_AedTimeFirstCompression;
    set
    {
      // Null empties the slot directly, with no SetElementName call.
      if (value == null)
      {
        this.m_AedTimeFirstCompression = (AedTimeFirstCompression) null;
      }
      else
      {
        // The element name passed here matches the attribute above; Init leaves this slot null, so
        // this setter is what first names a new child for it.
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "AedTimeFirstCompression");
        this.m_AedTimeFirstCompression = value;
      }
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("AedTimePads", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (AedTimePads))]
  public AedTimePads AedTimePads
  {
    get => this.m_AedTimePads;
    set
    {
      if (value == null)
      {
        this.m_AedTimePads = (AedTimePads) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "AedTimePads");
        this.m_AedTimePads = value;
      }
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("AedTimeShock", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (AedTimeShock))]
  public AedTimeShock AedTimeShock
  {
    get => this.m_AedTimeShock;
    set
    {
      if (value == null)
      {
        this.m_AedTimeShock = (AedTimeShock) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "AedTimeShock");
        this.m_AedTimeShock = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern as AedTimeFirstCompression.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("AedEvaluationType", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (AedEvaluationType))]
  public AedEvaluationType AedEvaluationType
  {
    get => this.m_AedEvaluationType;
    set
    {
      if (value == null)
      {
        this.m_AedEvaluationType = (AedEvaluationType) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "AedEvaluationType");
        this.m_AedEvaluationType = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern; EvaluationType and AedEvaluationType are separate children.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("EvaluationType", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (EvaluationType))]
  public EvaluationType EvaluationType
  {
    get => this.m_EvaluationType;
    set
    {
      if (value == null)
      {
        this.m_EvaluationType = (EvaluationType) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "EvaluationType");
        this.m_EvaluationType = value;
      }
    }
  }

  /// <summary>
  /// The pre-ventilation count property starts null like the rest of this group.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("NumPreVentilations", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (NumPreVentilations))]
  public NumPreVentilations NumPreVentilations
  {
    get => this.m_NumPreVentilations;
    set
    {
      if (value == null)
      {
        this.m_NumPreVentilations = (NumPreVentilations) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "NumPreVentilations");
        this.m_NumPreVentilations = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern as NumPreVentilations.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("CompressionTooDeepIsValid", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionTooDeepIsValid))]
  public CompressionTooDeepIsValid CompressionTooDeepIsValid
  {
    get => this.m_CompressionTooDeepIsValid;
    set
    {
      if (value == null)
      {
        this.m_CompressionTooDeepIsValid = (CompressionTooDeepIsValid) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "CompressionTooDeepIsValid");
        this.m_CompressionTooDeepIsValid = value;
      }
    }
  }

  /// <summary>
  /// The pre-ventilation usage and bounds are three independent nullable children; nothing here
  /// checks the minimum against the maximum.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("PreVentilationsUsage", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (PreVentilationsUsage))]
  public PreVentilationsUsage PreVentilationsUsage
  {
    get => this.m_PreVentilationsUsage;
    set
    {
      if (value == null)
      {
        this.m_PreVentilationsUsage = (PreVentilationsUsage) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "PreVentilationsUsage");
        this.m_PreVentilationsUsage = value;
      }
    }
  }

  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("PreVentilationsMax", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (PreVentilationsMax))]
  public PreVentilationsMax PreVentilationsMax
  {
    get => this.m_PreVentilationsMax;
    set
    {
      if (value == null)
      {
        this.m_PreVentilationsMax = (PreVentilationsMax) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "PreVentilationsMax");
        this.m_PreVentilationsMax = value;
      }
    }
  }

  /// <summary>
  /// Same nullable pattern as PreVentilationsMax.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("PreVentilationsMin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (PreVentilationsMin))]
  public PreVentilationsMin PreVentilationsMin
  {
    get => this.m_PreVentilationsMin;
    set
    {
      if (value == null)
      {
        this.m_PreVentilationsMin = (PreVentilationsMin) null;
      }
      else
      {
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "PreVentilationsMin");
        this.m_PreVentilationsMin = value;
      }
    }
  }

  /// <summary>
  /// Last of the 20 nullable properties and the last field Clone copies.
  /// </summary>
  [LiquidTechnologies.Runtime.ElementInfoAllClsOptAttribute("CompressionTooDeepSetting", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof (CompressionTooDeepSetting))]
  public CompressionTooDeepSetting CompressionTooDeepSetting
  {
    get => this.m_CompressionTooDeepSetting;
    set
    {
      // Null empties the slot without any other call, as in every nullable setter.
      if (value == null)
      {
        this.m_CompressionTooDeepSetting = (CompressionTooDeepSetting) null;
      }
      else
      {
        // The name passed here matches the attribute and the Clone block for this slot.
        this.SetElementName((LiquidTechnologies.Runtime.XmlObjectBase) value, "CompressionTooDeepSetting");
        this.m_CompressionTooDeepSetting = value;
      }
    }
  }

  /// <summary>
  /// Returns the same "" value as TargetNamespace.
  /// </summary>
  public override string Namespace => "";

  /// <summary>
  /// Returns this same instance rather than a wrapper or copy, so changes made through the base
  /// type apply to this object.
  /// </summary>
  public override LiquidTechnologies.Runtime.XmlObjectBase GetBase() => (LiquidTechnologies.Runtime.XmlObjectBase) this;
}

}
