namespace Zalrevel.ScenarioFileLib {
    using LiquidTechnologies.Runtime;

#pragma warning disable 67

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlModelGroupTypeSequence,XmlObjectBase.XmlElementType.XmlElementQualified,"ScenarioPatient","http://www.zalrevel.com/Scenario",true,false,false)]
    public class ScenarioPatient : Zalrevel.ScenarioFile.XmlCommonBase {

        /// <summary><para>
        /// Specifies whether the Patient name should be shown on the learner briefing.
        /// </para><para>
        ///  By default, the name is visible, and can only be hidden when the <strong>DirectivesStart</strong> element is included in the same scenario.
        /// </para><para>
        ///  Name is available at run-time through the <strong>Simulator.Patient.Name</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        /// </para></summary>
        [AttributeInfoPrimitive("ShowNameInLearnerBrief","","IsValidShowNameInLearnerBrief",Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"true")]
        public bool ShowNameInLearnerBrief { 
            // Reading throws LtInvalidStateException while the flag is false. Init sets the flag
            // true, so a new instance reads true until IsValidShowNameInLearnerBrief is cleared.
            get { 
                if(!m_IsValidShowNameInLearnerBrief) throw new LtInvalidStateException("The Property ShowNameInLearnerBrief is not valid. Set ShowNameInLearnerBriefValid = true");
                return m_ShowNameInLearnerBrief; 
            } 
            set{
                // Assigning a value makes it valid again, so a cleared flag does not need a
                // separate IsValid call before a set.
                m_IsValidShowNameInLearnerBrief = true;
                m_ShowNameInLearnerBrief = value;
                NotifyPropertyChanged("ShowNameInLearnerBrief");
            } 
        } protected bool m_IsValidShowNameInLearnerBrief;
        protected bool m_ShowNameInLearnerBrief;

        public bool IsValidShowNameInLearnerBrief {
            get {
                return m_IsValidShowNameInLearnerBrief;
            }
            // Changing the flag in either direction resets the stored value to the default true.
            // So clearing the flag and then restoring it loses an earlier false. Setting the flag
            // to its current value leaves the value as it is, and no change notification is raised
            // here.
            set {
                if(value != m_IsValidShowNameInLearnerBrief) {
                    m_ShowNameInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowNameInLearnerBrief = value;
                }
            }
        }


        /// <summary>
        /// Specifies whether the Patient age should be shown on the learner briefing.
        ///  <para>
        /// By default, the age is visible, and can only be hidden when the <strong>DirectivesStart</strong> element is included in the same scenario.
        ///  </para><para>
        /// Age is available at run-time through the <strong>Simulator.Patient.Age</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [AttributeInfoPrimitive("ShowAgeInLearnerBrief","","IsValidShowAgeInLearnerBrief",Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"true")]
        public bool ShowAgeInLearnerBrief { 
            get { 
                // Throws only after IsValidShowAgeInLearnerBrief has been cleared, since Init
                // starts it valid.
                if(!m_IsValidShowAgeInLearnerBrief) throw new LtInvalidStateException("The Property ShowAgeInLearnerBrief is not valid. Set ShowAgeInLearnerBriefValid = true");
                return m_ShowAgeInLearnerBrief; 
            } 
            set{
                m_IsValidShowAgeInLearnerBrief = true;
                m_ShowAgeInLearnerBrief = value;
                NotifyPropertyChanged("ShowAgeInLearnerBrief");
            } 
        } protected bool m_IsValidShowAgeInLearnerBrief;
        protected bool m_ShowAgeInLearnerBrief;

        public bool IsValidShowAgeInLearnerBrief {
            get {
                return m_IsValidShowAgeInLearnerBrief;
            }
            set {
                if(value != m_IsValidShowAgeInLearnerBrief) {
                    // Same rule as the name flag: a change of the flag resets the value to true.
                    m_ShowAgeInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowAgeInLearnerBrief = value;
                }
            }
        }


        /// <summary>
        /// Specifies whether the Patient weight should be shown on the learner briefing.
        ///  <para>
        /// By default, the weight is visible, and can only be hidden when the <strong>DirectivesStart</strong> element is included in the same scenario.
        ///  </para><para>
        /// Weight is available at run-time through the <strong>Simulator.Patient.Weight</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [AttributeInfoPrimitive("ShowWeightInLearnerBrief","","IsValidShowWeightInLearnerBrief",Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"true")]
        public bool ShowWeightInLearnerBrief { 
            get { 
                if(!m_IsValidShowWeightInLearnerBrief) throw new LtInvalidStateException("The Property ShowWeightInLearnerBrief is not valid. Set ShowWeightInLearnerBriefValid = true");
                return m_ShowWeightInLearnerBrief; 
            } 
            set{
                m_IsValidShowWeightInLearnerBrief = true;
                m_ShowWeightInLearnerBrief = value;
                NotifyPropertyChanged("ShowWeightInLearnerBrief");
            } 
        } protected bool m_IsValidShowWeightInLearnerBrief;
        protected bool m_ShowWeightInLearnerBrief;

        public bool IsValidShowWeightInLearnerBrief {
            get {
                return m_IsValidShowWeightInLearnerBrief;
            }
            set {
                if(value != m_IsValidShowWeightInLearnerBrief) {
                    // Same rule as the name flag: a change of the flag resets the value to true.
                    m_ShowWeightInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowWeightInLearnerBrief = value;
                }
            }
        }


        /// <summary>
        /// Specifies whether the Patient height should be shown on the learner briefing.
        ///  <para>
        /// By default, the height is visible, and can only be hidden when the <strong>DirectivesStart</strong> element is included in the same scenario.
        ///  </para><para>
        /// Height is available at run-time through the <strong>Simulator.Patient.Height</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [AttributeInfoPrimitive("ShowHeightInLearnerBrief","","IsValidShowHeightInLearnerBrief",Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"true")]
        public bool ShowHeightInLearnerBrief { 
            get { 
                if(!m_IsValidShowHeightInLearnerBrief) throw new LtInvalidStateException("The Property ShowHeightInLearnerBrief is not valid. Set ShowHeightInLearnerBriefValid = true");
                return m_ShowHeightInLearnerBrief; 
            } 
            set{
                m_IsValidShowHeightInLearnerBrief = true;
                m_ShowHeightInLearnerBrief = value;
                NotifyPropertyChanged("ShowHeightInLearnerBrief");
            } 
        } protected bool m_IsValidShowHeightInLearnerBrief;
        protected bool m_ShowHeightInLearnerBrief;

        public bool IsValidShowHeightInLearnerBrief {
            get {
                return m_IsValidShowHeightInLearnerBrief;
            }
            set {
                if(value != m_IsValidShowHeightInLearnerBrief) {
                    // Same rule as the name flag: a change of the flag resets the value to true.
                    m_ShowHeightInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowHeightInLearnerBrief = value;
                }
            }
        }


        /// <summary>
        /// Specifies whether the Patient sex should be shown on the learner briefing.
        ///  <para>
        /// By default, the sex is visible, and can only be hidden when the <strong>DirectivesStart</strong> element is included in the same scenario.
        ///  </para><para>
        /// Sex is available at run-time through the <strong>Simulator.Patient.Sex</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [AttributeInfoPrimitive("ShowSexInLearnerBrief","","IsValidShowSexInLearnerBrief",Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"true")]
        public bool ShowSexInLearnerBrief { 
            get { 
                if(!m_IsValidShowSexInLearnerBrief) throw new LtInvalidStateException("The Property ShowSexInLearnerBrief is not valid. Set ShowSexInLearnerBriefValid = true");
                return m_ShowSexInLearnerBrief; 
            } 
            set{
                m_IsValidShowSexInLearnerBrief = true;
                m_ShowSexInLearnerBrief = value;
                NotifyPropertyChanged("ShowSexInLearnerBrief");
            } 
        } protected bool m_IsValidShowSexInLearnerBrief;
        protected bool m_ShowSexInLearnerBrief;

        public bool IsValidShowSexInLearnerBrief {
            get {
                return m_IsValidShowSexInLearnerBrief;
            }
            set {
                if(value != m_IsValidShowSexInLearnerBrief) {
                    // Same rule as the name flag: a change of the flag resets the value to true.
                    m_ShowSexInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowSexInLearnerBrief = value;
                }
            }
        }


        /// <summary>
        /// Specifies whether the Patient picture should be shown on the learner briefing.
        ///  <para>
        /// By default, the picture is visible, and can only be hidden when the <strong>DirectivesStart</strong> element is included in the same scenario.
        ///  </para><para>
        /// Platform context only.
        ///  </para></summary>
        [AttributeInfoPrimitive("ShowPictureInLearnerBrief","","IsValidShowPictureInLearnerBrief",Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"true")]
        public bool ShowPictureInLearnerBrief { 
            get { 
                // Throws only after IsValidShowPictureInLearnerBrief has been cleared, since Init
                // starts it valid.
                if(!m_IsValidShowPictureInLearnerBrief) throw new LtInvalidStateException("The Property ShowPictureInLearnerBrief is not valid. Set ShowPictureInLearnerBriefValid = true");
                return m_ShowPictureInLearnerBrief; 
            } 
            set{
                m_IsValidShowPictureInLearnerBrief = true;
                m_ShowPictureInLearnerBrief = value;
                NotifyPropertyChanged("ShowPictureInLearnerBrief");
            } 
        } protected bool m_IsValidShowPictureInLearnerBrief;
        protected bool m_ShowPictureInLearnerBrief;

        public bool IsValidShowPictureInLearnerBrief {
            get {
                return m_IsValidShowPictureInLearnerBrief;
            }
            set {
                if(value != m_IsValidShowPictureInLearnerBrief) {
                    // Same rule as the name flag: a change of the flag resets the value to true.
                    m_ShowPictureInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowPictureInLearnerBrief = value;
                }
            }
        }


        /// <summary>
        /// Patient name.
        ///   <para>
        /// Platform context only.
        /// </para><para>
        /// Name is available at run-time through the <strong>Simulator.Patient.Name</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [ElementInfoSeqPrimMnd("Name","",null,Conversions.ConversionType.letConvSingleString,null,WhitespaceUtils.WhitespaceRule.letWhitespaceReplace,"",-1,-1,"","","","",-1,-1,-1,null)]
        public string Name { 
            get { 
                return m_Name; 
            } 
            set { 
                // Name has no validity flag, so reading it never throws. Init leaves it as an
                // empty string.
                value = WhitespaceUtils.Preserve(value);
                m_Name = value;
                NotifyPropertyChanged("Name");
            } 
        } protected string m_Name;


        /// <summary>
        /// Patient age.
        ///  <para>
        ///    Platform context only.
        ///  </para><para>
        /// Age is available at run-time through the <strong>Simulator.Patient.Age</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [ElementInfoSeqPrimMnd("Age","",null,Conversions.ConversionType.letConvInt,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,null)]
        public int Age { 
            get { 
                return m_Age; 
            } 
            set { 
                // There is no range check, so zero or negative ages are stored as given. The
                // number is read together with AgeUnit.
                m_Age = value;
                NotifyPropertyChanged("Age");
            } 
        } protected int m_Age;

        /// <summary>
        /// <para>The units of the Patient age.
        /// </para><para>
        /// Designed to allow neonatal and infant dosing information to be displayed, for example.
        /// </para><para>
        /// In addition, for paediatric dosing information to be displayed, the patient weight must be specified.
        /// </para></summary>
        [ElementInfoSeqEnumMnd("AgeUnit","",null,typeof(Enumerations),"AgeUnitEnumFromString","AgeUnitEnumToString",null)]
        public Enumerations.AgeUnitEnum AgeUnit { 
            get { 
                return m_AgeUnit; 
            } 
            set{
                m_AgeUnit = value;
                NotifyPropertyChanged("AgeUnit");
            } 
        } protected Enumerations.AgeUnitEnum m_AgeUnit;


        /// <summary>
        /// Patient weight.
        ///  <para>
        ///    Platform context only.
        ///  </para><para>
        /// Weight is available at run-time through the <strong>Simulator.Patient.Weight</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [ElementInfoSeqPrimMnd("Weight","",null,Conversions.ConversionType.letConvDouble,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,null)]
        public double Weight { 
            get { 
                return m_Weight; 
            } 
            set { 
                // No unit conversion is done. Changing WeightUnit does not rescale the number, so
                // 70 with KG stays 70 under the new unit.
                m_Weight = value;
                NotifyPropertyChanged("Weight");
            } 
        } protected double m_Weight;

        /// <summary>
        /// The units of the Patient weight.
        /// </summary>
        [ElementInfoSeqEnumMnd("WeightUnit","",null,typeof(Enumerations),"WeightUnitEnumFromString","WeightUnitEnumToString",null)]
        public Enumerations.WeightUnitEnum WeightUnit { 
            get { 
                return m_WeightUnit; 
            } 
            set{
                m_WeightUnit = value;
                NotifyPropertyChanged("WeightUnit");
            } 
        } protected Enumerations.WeightUnitEnum m_WeightUnit;


        /// <summary>
        /// Patient height.
        ///  <para>
        /// Platform context only.
        ///  </para><para>
        /// Height is available at run-time through the <strong>Simulator.Patient.Height</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        ///  </para></summary>
        [ElementInfoSeqPrimMnd("Height","",null,Conversions.ConversionType.letConvDouble,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,null)]
        public double Height { 
            get { 
                return m_Height; 
            } 
            set { 
                // As with weight, 170 with CM stays 170 if HeightUnit changes. The number is only
                // meaningful together with its unit.
                m_Height = value;
                NotifyPropertyChanged("Height");
            } 
        } protected double m_Height;

        /// <summary>
        /// The units of the Patient height.
        /// </summary>
        [ElementInfoSeqEnumMnd("HeightUnit","",null,typeof(Enumerations),"HeightUnitEnumFromString","HeightUnitEnumToString",null)]
        public Enumerations.HeightUnitEnum HeightUnit { 
            get { 
                return m_HeightUnit; 
            } 
            set{
                m_HeightUnit = value;
                NotifyPropertyChanged("HeightUnit");
            } 
        } protected Enumerations.HeightUnitEnum m_HeightUnit;


        /// <summary>
        /// Patient sex.
        ///   <para>
        ///    Platform context only.
        ///  </para><para>
        /// Sex is available at run-time through the <strong>Simulator.Patient.Sex</strong> property, and is always visible in debrief and on simulator XDAT file exports.
        /// </para></summary>
        [ElementInfoSeqEnumMnd("Sex","",null,typeof(Enumerations),"SexEnumFromString","SexEnumToString",null)]
        public Enumerations.SexEnum Sex { 
            get { 
                return m_Sex; 
            } 
            set{
                m_Sex = value;
                NotifyPropertyChanged("Sex");
            } 
        } protected Enumerations.SexEnum m_Sex;


        /// <summary>
        /// <para>The file path and name of a BMP, JPG, or PNG file containing the Patient profile picture.
        /// Please enter only the filename if the file is contained within the Resources directory.
        /// </para><para> If the file is not contained within the Resources directory the path may be absolute in the local filesystem, --or-- may be useful as a relative path to the scenario
        /// </para><para>
        /// Platform context only.
        /// </para></summary>
        [ElementInfoSeqPrimOpt("PictureFile","","IsValidPictureFile",null,Conversions.ConversionType.letConvSingleString,null,WhitespaceUtils.WhitespaceRule.letWhitespaceReplace,"",-1,-1,"","","","",-1,-1,-1,null)]
        public string PictureFile { 
            get { 
                // A fresh instance throws here until PictureFile is assigned or IsValidPictureFile
                // is set true. In the second case it reads as an empty string.
                if(!m_IsValidPictureFile) throw new LtInvalidStateException("The Property PictureFile is not valid. Set PictureFileValid = true");
                return m_PictureFile; 
            } 
            set { 
                value = WhitespaceUtils.Preserve(value);
                m_IsValidPictureFile = true;
                m_PictureFile = value;
                NotifyPropertyChanged("PictureFile");
            } 
        } protected bool m_IsValidPictureFile;
        protected string m_PictureFile;

        public bool IsValidPictureFile {
            get {
                return m_IsValidPictureFile;
            }
            set {
                if(value != m_IsValidPictureFile) {
                    // Changing the flag in either direction discards any path that was held.
                    m_PictureFile = "";
                    m_IsValidPictureFile = value;
                }
            }
        }


        /// <summary>
        /// Allows a particularised message to appear within Instructor I.D. as a tool tip, also within Instructor Briefing under the Initial Conditions section of the Learning Situation column.
        /// </summary>
        [ElementInfoSeqClsOpt("LearnerBrief","",XmlObjectBase.XmlElementType.XmlElementQualified,typeof(TranslatableStringType))]
        public TranslatableStringType LearnerBrief { 
            get { 
                return m_LearnerBrief; 
            } 
            set {
                // Assigning null removes the optional element; a notification is still raised.
                if(value == null) m_LearnerBrief = null;
                else{
                    // The passed instance is tagged with the element name LearnerBrief and then
                    // stored by reference, not copied, so later edits to the caller's object show
                    // up here.
                    SetElementName(value,"LearnerBrief");
                    m_LearnerBrief = value;
                }
                NotifyPropertyChanged("LearnerBrief");
            } 
        } protected TranslatableStringType m_LearnerBrief;


        /// <summary>
        /// Tells the simulator user to show the Patient Banner at start up.
        /// </summary>
        [ElementInfoSeqPrimOpt("ShowAtStart","","IsValidShowAtStart",null,Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"false")]
        public bool ShowAtStart { 
            get { 
                // Unlike the learner-brief flags, this one starts invalid, so reading it on a
                // fresh instance throws until it is set.
                if(!m_IsValidShowAtStart) throw new LtInvalidStateException("The Property ShowAtStart is not valid. Set ShowAtStartValid = true");
                return m_ShowAtStart; 
            } 
            set{
                m_IsValidShowAtStart = true;
                m_ShowAtStart = value;
                NotifyPropertyChanged("ShowAtStart");
            } 
        } protected bool m_IsValidShowAtStart;
        protected bool m_ShowAtStart;

        public bool IsValidShowAtStart {
            get {
                return m_IsValidShowAtStart;
            }
            set {
                if(value != m_IsValidShowAtStart) {
                    // A change of the flag in either direction resets the value to the default
                    // false.
                    m_ShowAtStart = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidShowAtStart = value;
                }
            }
        }


        /// <summary>
        /// The user can access the patient banner at simulation time.
        /// </summary>
        [ElementInfoSeqPrimOpt("AvailableAtSimulation","","IsValidAvailableAtSimulation",null,Conversions.ConversionType.letConvBoolean,null,WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse,"",-1,-1,"","","","",-1,-1,-1,"false")]
        public bool AvailableAtSimulation { 
            get { 
                // Starts invalid just as ShowAtStart does, so it must be assigned before it is
                // read.
                if(!m_IsValidAvailableAtSimulation) throw new LtInvalidStateException("The Property AvailableAtSimulation is not valid. Set AvailableAtSimulationValid = true");
                return m_AvailableAtSimulation; 
            } 
            set{
                m_IsValidAvailableAtSimulation = true;
                m_AvailableAtSimulation = value;
                NotifyPropertyChanged("AvailableAtSimulation");
            } 
        } protected bool m_IsValidAvailableAtSimulation;
        protected bool m_AvailableAtSimulation;

        public bool IsValidAvailableAtSimulation {
            get {
                return m_IsValidAvailableAtSimulation;
            }
            set {
                if(value != m_IsValidAvailableAtSimulation) {
                    // A change of the flag in either direction resets the value to the default
                    // false.
                    m_AvailableAtSimulation = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
                    m_IsValidAvailableAtSimulation = value;
                }
            }
        }

        /// <summary>
        /// Must stay identical to the namespace in the class attribute and to TargetNamespace.
        /// </summary>
        public override string Namespace { get{return "http://www.zalrevel.com/Scenario";}}
        public override XmlObjectBase GetBase(){return this;}
        /// <summary>
        /// Represents the ScenarioPatient element
        /// <para>
        /// Patient related settings for courseware (i.e. a patient profile showing age, sex, etc.); or platform  as required by platform (e.g. a default patient name at start-up).
        ///  </para></summary>
        public ScenarioPatient(string elementName){_elementName  = elementName; Init();}
        /// <summary>
        /// The parameterless form uses the element name ScenarioPatient. The other constructor lets
        /// the same type be written under a different element name, and Clone keeps that name.
        /// </summary>
        public ScenarioPatient():this("ScenarioPatient"){}
        /// <summary>
        /// Sets every field to its default without raising change notifications. The six
        /// Show*InLearnerBrief flags start valid and true. PictureFile, ShowAtStart and
        /// AvailableAtSimulation start invalid, so their getters throw on a fresh instance until
        /// they are assigned.
        /// </summary>
        protected override void Init(){
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            m_ShowNameInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowNameInLearnerBrief = true;
            m_ShowAgeInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowAgeInLearnerBrief = true;
            m_ShowWeightInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowWeightInLearnerBrief = true;
            m_ShowHeightInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowHeightInLearnerBrief = true;
            m_ShowSexInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowSexInLearnerBrief = true;
            m_ShowPictureInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowPictureInLearnerBrief = true;
            // The mandatory elements get plain defaults: an empty name, age 0 in YEAR, weight 0.0
            // in KG, height 0.0 in CM, and sex MALE.
            m_Name =  "";
             m_Age =  0;
             m_AgeUnit =  Enumerations.AgeUnitEnum.YEAR;
             m_Weight =  0.0;
             m_WeightUnit =  Enumerations.WeightUnitEnum.KG;
             m_Height =  0.0;
             m_HeightUnit =  Enumerations.HeightUnitEnum.CM;
             m_Sex =  Enumerations.SexEnum.MALE;
             m_PictureFile =  "";
             m_IsValidPictureFile = false;
             m_LearnerBrief = null;
             m_ShowAtStart = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidShowAtStart = false;
            m_AvailableAtSimulation = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.letWhitespaceCollapse);
            m_IsValidAvailableAtSimulation = false;
        }

        /// <summary>
        /// Builds a new instance under the same element name and then copies the fields directly,
        /// so no change notifications fire on the copy. Any field added to the class must also be
        /// copied here, or the copy keeps its Init default.
        /// </summary>
        public override object Clone() {
            ScenarioPatient newInstance = new ScenarioPatient(_elementName);
            newInstance.m_ShowNameInLearnerBrief =  this.m_ShowNameInLearnerBrief;
            newInstance.m_IsValidShowNameInLearnerBrief = this.m_IsValidShowNameInLearnerBrief;
            newInstance.m_ShowAgeInLearnerBrief =  this.m_ShowAgeInLearnerBrief;
            newInstance.m_IsValidShowAgeInLearnerBrief = this.m_IsValidShowAgeInLearnerBrief;
            newInstance.m_ShowWeightInLearnerBrief =  this.m_ShowWeightInLearnerBrief;
            newInstance.m_IsValidShowWeightInLearnerBrief = this.m_IsValidShowWeightInLearnerBrief;
            newInstance.m_ShowHeightInLearnerBrief =  this.m_ShowHeightInLearnerBrief;
            newInstance.m_IsValidShowHeightInLearnerBrief = this.m_IsValidShowHeightInLearnerBrief;
            newInstance.m_ShowSexInLearnerBrief =  this.m_ShowSexInLearnerBrief;
            newInstance.m_IsValidShowSexInLearnerBrief = this.m_IsValidShowSexInLearnerBrief;
            newInstance.m_ShowPictureInLearnerBrief =  this.m_ShowPictureInLearnerBrief;
            newInstance.m_IsValidShowPictureInLearnerBrief = this.m_IsValidShowPictureInLearnerBrief;
            newInstance.m_Name =  this.m_Name;
            newInstance.m_Age =  this.m_Age;
            newInstance.m_AgeUnit =  this.m_AgeUnit;
            newInstance.m_Weight =  this.m_Weight;
            newInstance.m_WeightUnit =  this.m_WeightUnit;
            newInstance.m_Height =  this.m_Height;
            newInstance.m_HeightUnit =  this.m_HeightUnit;
            newInstance.m_Sex =  this.m_Sex;
            newInstance.m_PictureFile =  this.m_PictureFile;
            newInstance.m_IsValidPictureFile = this.m_IsValidPictureFile;
            newInstance.m_LearnerBrief = null;
            // LearnerBrief is the only reference field that is not a string, so it is cloned
            // rather than shared. The copy can then be edited without changing the source, and a
            // null source stays null.
            if(this.m_LearnerBrief != null) newInstance.m_LearnerBrief = (TranslatableStringType)((XmlObjectBase)this.m_LearnerBrief).Clone();
            newInstance.m_ShowAtStart =  this.m_ShowAtStart;
            newInstance.m_IsValidShowAtStart = this.m_IsValidShowAtStart;
            newInstance.m_AvailableAtSimulation =  this.m_AvailableAtSimulation;
            newInstance.m_IsValidAvailableAtSimulation = this.m_IsValidAvailableAtSimulation;
            return newInstance;
        }

        /// <summary>
        /// Must match Namespace and the class attribute.
        /// </summary>
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    }
}
