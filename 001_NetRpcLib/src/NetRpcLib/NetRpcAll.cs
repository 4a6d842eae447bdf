/*
 * Defines plain data classes marked [Serializable], whose public fields hold parameter
 * descriptions, events, media and X-ray actions, drug administration and infusion data, patient
 * descriptions, states and service-discovery records. Most classes only carry values. VariantData
 * can overwrite its fields from another instance and convert its string value to and from bytes
 * through DataSerialization.DefaultEncoding. DrugAdminInfo can produce a copy with its own
 * UnitValue objects. StateInfo and ExtendedStateInfo extend NamedId, and a nested Settings class
 * exposes one shared, synchronized settings instance through Default.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.ServiceModel;
using NetCommonLib;
using NetDataLib;
using NetFileLib;

namespace NetRpcLib
{
    using DrugCategory = DruglibManaged.DrugCategory;
    using DrugEnum = DruglibManaged.DrugEnum;
    using UnitValue = DruglibManaged.UnitValue;

    /// <summary>
    /// Name and integer pair; VariantData keeps an array of these in mEnumEntriesList.
    /// </summary>
    [System.Serializable]
    public class EnumData
    {
        public string    mEnumName;
        public int       mEnumValue;
    };

    /// <summary>
    /// Describes one parameter with its value kept as a string. Separate integer and real range
    /// fields and a real dead band sit side by side, so a reader picks the set that matches the
    /// parameter's type.
    /// </summary>
    [System.Serializable]
    public class VariantData
    {
        public string             mHostName;
        public string             mParameterName;
        public string             mDescription;
        public string             mValue;
        public int                mParameterType;
        public int                mVariantType;
        public int                mClientAccessRight;
        public int                mServerAccessRight;
        public int                mSendBehavior;
        public int                mIntegerRangeMin;
        public int                mIntegerRangeMax;
        public double                mRealDeadBand;
        public double                mRealRangeMin;
        public double                mRealRangeMax;
        public bool                  mTraceOn;
        public EnumData[]         mEnumEntriesList;

        /// <summary>
        /// Overwrites every field of this instance with the field of the same name in newData, so
        /// the instance object stays the same while its contents become newData's. Passing null
        /// fails on the first field access.
        /// </summary>
        public void Update(VariantData newData)
        {
            this.mHostName      = newData.mHostName;
            this.mParameterName = newData.mParameterName;
            this.mDescription   = newData.mDescription;
            this.mValue         = newData.mValue;
            this.mParameterType     = newData.mParameterType;
            this.mVariantType   = newData.mVariantType;
            this.mClientAccessRight = newData.mClientAccessRight;
            this.mServerAccessRight = newData.mServerAccessRight;
            this.mSendBehavior      = newData.mSendBehavior;
            
            this.mIntegerRangeMin    = newData.mIntegerRangeMin;
            this.mIntegerRangeMax    = newData.mIntegerRangeMax;
            this.mRealDeadBand       = newData.mRealDeadBand;
            this.mRealRangeMin       = newData.mRealRangeMin;
            this.mRealRangeMax       = newData.mRealRangeMax;
            this.mTraceOn            = newData.mTraceOn;
            // Only the array reference is copied, so after Update both instances share one
            // EnumData array, and edits to its entries show through either of them.
            this.mEnumEntriesList    = newData.mEnumEntriesList;
        }

        /// <summary>
        /// Encodes mValue with DataSerialization.DefaultEncoding. SetValueBytes decodes with the
        /// same encoding, so bytes from this method turn back into the same string there.
        /// </summary>
        public byte[] GetValueBytes()
        {
            return DataSerialization.DefaultEncoding.GetBytes(this.mValue);
        }
        public void SetValueBytes(byte[] bytes)
        {
            this.mValue = DataSerialization.DefaultEncoding.GetString(bytes);
        }
    } // VariantData

    /// <summary>
    /// Pairs an integer id with one VariantData record.
    /// </summary>
    [System.Serializable]
    public class ParameterListEntry
    {
        public int         mId;
        public VariantData mData;
    }

    [System.Serializable]
    public class ParamSubscribeInfo
    {
        public string  aParameterName;
        public int     aParameterType;
    } // ParamSubscribeInfo

    [System.Serializable]
    public class LogArgument
    {
        public string name;
        public string value;
    } // LogArgument

    [System.Serializable]
    public class EventValue
    {
        public string    eventId;     // source event, i.e. event name
        public string[]  values;
    }

    [System.Serializable]
    public class EventKeyAndValues
    {
        public string    eventId;     // source event, i.e. event name
        public uint      eventKey;     // source events's key(i.e. inserted)
        public string[]  values;
    }

    [System.Serializable]
    public class KeyValuePair
    {
        public string key;
        public string value;
    }

    [System.Serializable]
    public class ParameterSettingInfo
    {
        public string parameterEnumName;
        public string value;
        public string setTypeEnumName;
        public int    setTrendDurationSeconds;
        public string setTrendTypeEnumName;
        public int setDelaySeconds;
    };

    [System.Serializable]
    public class EventInfo
    {
        public string eventId;
        public string[] values;
        public int count;
        public bool hasSensorOnManikin;
        public bool foundInScenario;
    }
    /// <summary>
    /// Shares fileName, introduceTime, introduceTimeReal, showed and index with MediaAction, which
    /// adds naming, delay, sizing and closing fields on top of them. The time is held both as an
    /// int and as a long.
    /// </summary>
    [System.Serializable]
    public class XRayAction
    {
        public string fileName;
        public int introduceTime;
        public long introduceTimeReal;
        public bool showed;
        public int index;
    };
   
    [System.Serializable]
    public class MediaAction
    {
        /// <summary>
        /// None of the members has an explicit value, so they number 0 to 4 in declaration order,
        /// from HIDDEN = 0 to FULL_SCREEN = 4. Inserting or reordering members changes the numbers
        /// that serialized data holds.
        /// </summary>
        public enum MediaSize
        {
            HIDDEN,
            CONTROLS_ONLY,
            NORMAL,
            FIT_TO_SCREEN,
            FULL_SCREEN
        };
        public enum MediaType
        {
            /// <summary>
            /// Media from the X-ray machine (i.e. a X-ray image)
            /// </summary>
            RADIOLOGY,

            /// <summary>
            /// Documentation like decision rules, or general patient documentation
            /// </summary>
            OTHER_FILE,

            /// <summary>
            /// Lab results (displayed in UI as "Detailed patient status")
            /// </summary>
            LAB,
        }
        public string fileName;
        public int introduceTime;
        public long introduceTimeReal;
        public bool showed;
        public int index;
        public string mediaName;
        public int delay;
        public string autoreportId;
        public MediaSize mediaSize;
        public bool waitForOngoing;
        public int autoCloseSeconds;
        public int manualCloseSeconds;
    }
   
    /// <summary>
    /// Each field prefixed with new mirrors a MediaAction field of the same base name, and index
    /// parallels MediaAction.index.
    /// </summary>
    [System.Serializable]
    public class MediaActionUpdate
    {
        public int index;
        public int newIntroduceTime;
        public long newIntroduceTimeReal;
        public bool newShowed;
        public string newMediaName;
        public int newDelay;
    }

    [System.Serializable]
    public class EcgAction
    {
        public bool muscularArtefacts;
        public bool electricalArtefacts;
        public double emdOrPea;
        public int extrasystRate;
        public string basicRhythm;
        public string qrs;
        public string extrasyst;
        public int hrData;
        public int severity;
    }
    [System.Serializable]
    public class PatientDescription
    {
        public string id;
        public string name;
        public string group;
        public string shortDescription;
        public string introduction;
        public string generalLearningObjectives;
        public string specificLearningObjectives;
        public string bleedingRegion;
        public string bleedingType;
        public string binaryFileName;
        public string useractionFileName;
        public string licenseDescription;
        public string mergeProfileFileNames;
    }

    [System.Serializable]
    public class ModelControlVariable
    {
        public string name;
        public string postFix;
        public bool hasUnit;
        public bool hasUnitFactor;
    };

    /// <summary>
    /// Holds the dose both as a number (isoDose) and as concentration and dose strings with their
    /// units, next to a route and a cap in seconds.
    /// </summary>
    [System.Serializable]
    public class UnifiedDrugAdministration
    {
        public string   drugEvent;
        public string   route;
        public double   isoDose;
        public string   concAndUnitAsRegistered;
        public string   doseAndUnitAsRegistered;
        public int      capTotalSeconds;
    }

    [System.Serializable]
    public class DrugAdministration
    {
        public int      indexKey;
        public double   adminDose;
        public bool     slow;
        public bool     usingPump;
        public double   capTotal;
        public int      temperature;
        public bool     activatedByRFID;
    }

    [System.Serializable]
    public class DrugAdminInfo
    {
        public int indexKey;
        public DrugEnum drugId;
        public string drugDisplayName;
        public DrugCategory categoryId;
        public AdminType adminType;
        public int  displayDecimals;
        public FocusPictureType picture;
        public UnitValue defaultValue;
        public UnitValue maxValue;
        public UnitValue concentrationValue;  //mg/Kg, mg/ml, mg, mg/h  NOT  mg/Kg/h or mg/kg/min
        public string RFID;
        public string tsNote;
        public bool slowDefault;
        public double defaultInfVolumeML;
        public int temperature;
        public double conversionFactorToISO;

        /// <summary>
        /// Builds new UnitValue objects through the copy constructor for defaultValue, maxValue and
        /// concentrationValue, so changing those values on the copy leaves the original alone.
        /// Every other field is assigned directly, so any reference-typed one among them stays
        /// shared between the two objects.
        /// </summary>
        public DrugAdminInfo deepCopy()
        {
            return new DrugAdminInfo()
            {
                indexKey = this.indexKey,
                drugId = this.drugId,
                drugDisplayName = this.drugDisplayName,
                categoryId = this.categoryId,
                adminType = this.adminType,
                displayDecimals = this.displayDecimals,
                picture = this.picture,
                defaultValue = new UnitValue(this.defaultValue),
                maxValue = new UnitValue(this.maxValue),
                concentrationValue = new UnitValue(this.concentrationValue),
                RFID = this.RFID,
                tsNote = this.tsNote,
                slowDefault = this.slowDefault,
                defaultInfVolumeML = this.defaultInfVolumeML,
                temperature = this.temperature,
                conversionFactorToISO = this.conversionFactorToISO
            };
        }
    };

    [System.Serializable]
    public class InfusionInfo
    {
        public int indexKey;
        public UnitValue rate;
        public UnitValue accDose;
        public bool putOnHold;
        public bool usingPump;
        public double capTotal;
    }

    [System.Serializable]
    public class NebulizerInfo
    {
        public int indexKey;
        public UnitValue dose;
    }
            
    [System.Serializable]
    public class DermalInfo
    {
        public int indexKey;
        public UnitValue dose;
    }

    /// <summary>
    /// Carries three category and order pairs (abc, one23 and user), so the same event can be
    /// sorted under three separate groupings, plus nrDone.
    /// </summary>
    [System.Serializable]
    public class ProbableEvent
    {
        public string eventName;
        public string abcCategory;
        public int    abcOrderId;
        public string one23Category;
        public int    one23OrderId;
        public string userCategory;
        public int    userOrderId;
        public string docParam;
        public string tag;
        public string route;
        public string toggleEvent;
        public string autoEvent;
        public int    nrDone;
    }

    /// <summary>
    /// Holds an RFID string with flags for skipping the flow measurement and for tag use, and an
    /// integer measuredVolume.
    /// </summary>
    [System.Serializable]
    public class PendingRFID
    {
        public string  rfid;
        public bool    skipFlowMeasure;
        public int     id;
        public bool    useTag;
        public int     measuredVolume;
    }

    [System.Serializable]
    public class NamedId
    {
        public int    id;
        public string displayName;
    }

    /// <summary>
    /// Holds a named bias plus month, day, dayOfWeek, hour and minute as separate integers; nothing
    /// here checks their ranges.
    /// </summary>
    [System.Serializable]
    public class DayLightInfo
    {
        public string name;
        public int bias;
        public int month;
        public int hour;
        public int minute;
        public int dayOfWeek;
        public int day;
    }

    /// <summary>
    /// Inherits id and displayName from NamedId and adds an active flag, a description and the
    /// useInOnTheFly flag.
    /// </summary>
    [System.Serializable]
    public class StateInfo : NamedId
    {
        public bool isActive;
        public string description;
        public bool useInOnTheFly;
    }

    /// <summary>
    /// Adds transition settings, shock defaults and arrays of parameter settings, media, vocal
    /// sounds, handlers and trends. Any of these arrays may be null, since no initializer sets
    /// them.
    /// </summary>
    [System.Serializable]
    public class ExtendedStateInfo : StateInfo
    {
        public int transitionTime;
        public string transitionTypeEnum;
        public bool setAllOtherParamsToDefault;
        public int defaultNrShocksToEnterState;
        public int defaultShockThreshold;
        public ParameterSettingInfo[] paramsWithValues;
        public string[] mediaShown;
        public string[] vocalSoundsPlayed;
        public string[] handlersStarted;
        public string[] trendsStarted;
    }
    /// <summary>
    /// Holds a service's full name, host name and port, its TXT record as raw bytes, and its
    /// addresses as strings.
    /// </summary>
    [System.Serializable]
    public class MDNSServiceItemBase
    {
        public string fullName;
        public string hostName;
        public int port;
        public byte[] txtRecord;
        public string[] ipList;
    }
    namespace Properties
    {
        
        
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.3.0.0")]
        internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
            
            /// <summary>
            /// ApplicationSettingsBase.Synchronized wraps the new Settings object so that calls on
            /// it from several threads run one at a time. The static field is set once when the
            /// class initializes, so every read of Default returns this same wrapper.
            /// </summary>
            private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
            
            public static Settings Default {
                get {
                    return defaultInstance;
                }
            }
        }
    }

    /// <summary>
    /// Pairs a connection flag with a status text.
    /// </summary>
    [System.Serializable]
    public class DebriefState
    {
        public bool isConnected;
        public string statusAsString;
    }

}
