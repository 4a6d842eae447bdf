/*
 * Builds typed log objects from XML by choosing a class from the name of an element and then
 * letting that object read the element. A static constructor fills two lookup tables, each keyed
 * first by namespace URI and then by type name: a general table and a smaller one for gradeable
 * log items. The string, file and stream overloads parse a document and pass its root element to
 * FromXmlElement. FromXmlElement picks a name, asks ClassFactoryHelper for an instance from the
 * general table, and then has that instance load itself. IGradeableLogItemTypeCreateObject does
 * the same lookup against the smaller table but does not load the object it returns.
 */
using System;
using System.IO;
using System.Xml;
using LiquidTechnologies.Runtime;
using System.Collections.Generic;

namespace Zalrevel.UnifiedLogLib
{

    public static class ClassFactory
    {
        /// <summary>
        /// Lookup table for items that can stand in for a gradeable log item, with the same shape
        /// as _nsMap. Only IGradeableLogItemTypeCreateObject reads it.
        /// </summary>
        private static Dictionary<String, Dictionary<String, Type>> _IGradeableLogItemTypeMap = null;
        /// <summary>
        /// General lookup table: the outer key is a namespace URI and the inner key is the name
        /// found in the XML. Both tables are filled once by the static constructor and are only
        /// read after that.
        /// </summary>
        private static Dictionary<String, Dictionary<String, Type>> _nsMap = null;

        /// <summary>
        /// The runtime runs this once, before ClassFactory is first used. Dictionary.Add throws on
        /// a duplicate key, so registering a name twice makes the type initializer fail, and every
        /// later call into ClassFactory then throws TypeInitializationException.
        /// </summary>
        static ClassFactory()
        {
            _nsMap = new Dictionary<string, Dictionary<string, Type>>();
            // This one local is reused for both inner tables, but each table gets a new dictionary
            // before it is filled, so the two outer maps never share an inner table.
            Dictionary<String, Type> nsMap = null; 

                // Keys are matched with the default case-sensitive string comparer, so they must
                // be spelled exactly as they appear in the XML.
                nsMap = new Dictionary<string, Type>();
                nsMap.Add("AedEvaluationType", typeof(AedEvaluationType));
                nsMap.Add("AedTimeFirstCompression", typeof(AedTimeFirstCompression));
                nsMap.Add("AedTimePads", typeof(AedTimePads));
                nsMap.Add("AedTimeShock", typeof(AedTimeShock));
                nsMap.Add("AnyLogItemType", typeof(AnyLogItemType));
                nsMap.Add("CommentType", typeof(CommentType));
                nsMap.Add("CompositeEventStartType", typeof(CompositeEventStartType));
                nsMap.Add("CompressionAcceptableReleaseDepth", typeof(CompressionAcceptableReleaseDepth));
                nsMap.Add("CompressionAcceptableReleaseForce", typeof(CompressionAcceptableReleaseForce));
                nsMap.Add("CompressionDepthMax", typeof(CompressionDepthMax));
                nsMap.Add("CompressionDepthMin", typeof(CompressionDepthMin));
                nsMap.Add("CompressionDetectDepth", typeof(CompressionDetectDepth));
                nsMap.Add("CompressionDetectForce", typeof(CompressionDetectForce));
                nsMap.Add("CompressionInactivityLevel0TimeoutCPR", typeof(CompressionInactivityLevel0TimeoutCPR));
                nsMap.Add("CompressionInactivityLevel0TimeoutVentilationsOnly", typeof(CompressionInactivityLevel0TimeoutVentilationsOnly));
                nsMap.Add("CompressionInactivityLevel1Timeout", typeof(CompressionInactivityLevel1Timeout));
                nsMap.Add("CompressionInactivityLevel2Timeout", typeof(CompressionInactivityLevel2Timeout));
                nsMap.Add("CompressionInactivityLevel3Timeout", typeof(CompressionInactivityLevel3Timeout));
                nsMap.Add("CompressionRateMax", typeof(CompressionRateMax));
                nsMap.Add("CompressionRateMin", typeof(CompressionRateMin));
                nsMap.Add("CompressionRateTarget", typeof(CompressionRateTarget));
                nsMap.Add("CompressionsBetweenVentilations", typeof(CompressionsBetweenVentilations));
                nsMap.Add("CompressionsBetweenVentilationsTwoRescuer", typeof(CompressionsBetweenVentilationsTwoRescuer));
                nsMap.Add("CompressionTooDeepIsValid", typeof(CompressionTooDeepIsValid));
                nsMap.Add("CompressionTooDeepSetting", typeof(CompressionTooDeepSetting));
                nsMap.Add("DeviceInfo", typeof(DeviceInfo));
                nsMap.Add("DrugEventType", typeof(DrugEventType));
                nsMap.Add("EvaluationType", typeof(EvaluationType));
                // Some names are lower-case in the XML while the class is upper-case; for example,
                // an element named "EventList" would not match this entry.
                nsMap.Add("eventList", typeof(EventList));
                nsMap.Add("EventType", typeof(EventType));
                nsMap.Add("evt", typeof(Evt));
                nsMap.Add("externalFile", typeof(ExternalFile));
                nsMap.Add("FastForwardStartType", typeof(FastForwardStartType));
                nsMap.Add("FastForwardStopType", typeof(FastForwardStopType));
                nsMap.Add("GradeableLogItemType", typeof(GradeableLogItemType));
                nsMap.Add("GuideLineSettings", typeof(GuideLineSettings));
                nsMap.Add("GuidelinesID", typeof(GuidelinesID));
                nsMap.Add("InstructorFeedbackType", typeof(InstructorFeedbackType));
                nsMap.Add("InstructorSystem", typeof(InstructorSystem));
                nsMap.Add("IsOfficial", typeof(IsOfficial));
                nsMap.Add("LifeTimeInfo", typeof(LifeTimeInfo));
                nsMap.Add("Log", typeof(Log));
                nsMap.Add("LogElementsType", typeof(LogElementsType));
                nsMap.Add("LogElementType", typeof(LogElementType));
                nsMap.Add("Manikin", typeof(Manikin));
                nsMap.Add("MinimumAcceptedFlowtimePercentageCompressionsOnly", typeof(MinimumAcceptedFlowtimePercentageCompressionsOnly));
                nsMap.Add("MinimumAcceptedFlowtimePercentageSingleRescuerCPR", typeof(MinimumAcceptedFlowtimePercentageSingleRescuerCPR));
                nsMap.Add("MinimumAcceptedFlowtimePercentageTwoRescuerCPR", typeof(MinimumAcceptedFlowtimePercentageTwoRescuerCPR));
                nsMap.Add("NameValuesType", typeof(NameValuesType));
                nsMap.Add("NameValueType", typeof(NameValueType));
                nsMap.Add("NumPreVentilations", typeof(NumPreVentilations));
                nsMap.Add("param", typeof(Param));
                nsMap.Add("ParameterValuesType", typeof(ParameterValuesType));
                nsMap.Add("ParameterValueType", typeof(ParameterValueType));
                nsMap.Add("ParticipantsType", typeof(ParticipantsType));
                nsMap.Add("ParticipantType", typeof(ParticipantType));
                nsMap.Add("PreVentilationsMax", typeof(PreVentilationsMax));
                nsMap.Add("PreVentilationsMin", typeof(PreVentilationsMin));
                nsMap.Add("PreVentilationsUsage", typeof(PreVentilationsUsage));
                nsMap.Add("scale", typeof(Scale));
                nsMap.Add("TranslatableStringType", typeof(TranslatableStringType));
                nsMap.Add("UseAbsoluteDepth", typeof(UseAbsoluteDepth));
                nsMap.Add("UserDefinedVariablesType", typeof(UserDefinedVariablesType));
                nsMap.Add("UserDefinedVariableType", typeof(UserDefinedVariableType));
                nsMap.Add("UsingDefaultValues", typeof(UsingDefaultValues));
                nsMap.Add("UsingHandPosForScore", typeof(UsingHandPosForScore));
                nsMap.Add("ValueTimeType", typeof(ValueTimeType));
                nsMap.Add("VentilationDetectVolume", typeof(VentilationDetectVolume));
                nsMap.Add("VentilationInactivityTimeout", typeof(VentilationInactivityTimeout));
                nsMap.Add("VentilationInflationTimeMax", typeof(VentilationInflationTimeMax));
                nsMap.Add("VentilationInflationTimeMin", typeof(VentilationInflationTimeMin));
                nsMap.Add("VentilationRateMaxDuringCPR", typeof(VentilationRateMaxDuringCPR));
                nsMap.Add("VentilationRateMaxDuringTwoRescuerCPR", typeof(VentilationRateMaxDuringTwoRescuerCPR));
                nsMap.Add("VentilationRateMaxForVentilationsOnly", typeof(VentilationRateMaxForVentilationsOnly));
                nsMap.Add("VentilationRateMinDuringCPR", typeof(VentilationRateMinDuringCPR));
                nsMap.Add("VentilationRateMinDuringTwoRescuerCPR", typeof(VentilationRateMinDuringTwoRescuerCPR));
                nsMap.Add("VentilationRateMinForVentilationsOnly", typeof(VentilationRateMinForVentilationsOnly));
                nsMap.Add("VentilationRateTargetDuringCPR", typeof(VentilationRateTargetDuringCPR));
                nsMap.Add("VentilationRateTargetDuringTwoRescuerCPR", typeof(VentilationRateTargetDuringTwoRescuerCPR));
                nsMap.Add("VentilationRateTargetForVentilationsOnly", typeof(VentilationRateTargetForVentilationsOnly));
                nsMap.Add("VentilationsBetweenCompressions", typeof(VentilationsBetweenCompressions));
                nsMap.Add("VentilationVolumeMax", typeof(VentilationVolumeMax));
                nsMap.Add("VentilationVolumeMin", typeof(VentilationVolumeMin));
                nsMap.Add("VitalSigns", typeof(VitalSigns));
                nsMap.Add("VitalSignType", typeof(VitalSignType));
                nsMap.Add("waveForm", typeof(WaveForm));
                nsMap.Add("waveFormList", typeof(WaveFormList));
                // All general entries sit under the empty namespace key, which matches elements
                // whose NamespaceURI is the empty string.
                _nsMap.Add("", nsMap);

                // Type Maps for Substitution groups
                _IGradeableLogItemTypeMap = new Dictionary<String, Dictionary<String, Type>>();
                // Six names are allowed in the substitution group, and each of them is also
                // registered in the general table above.
                nsMap = new Dictionary<string, Type>();
                nsMap.Add("GradeableLogItemType", typeof(GradeableLogItemType));
                nsMap.Add("EventType", typeof(EventType));
                nsMap.Add("UserDefinedVariableType", typeof(UserDefinedVariableType));
                nsMap.Add("DrugEventType", typeof(DrugEventType));
                nsMap.Add("ParameterValueType", typeof(ParameterValueType));
                nsMap.Add("CommentType", typeof(CommentType));
                _IGradeableLogItemTypeMap.Add("", nsMap);
            
        }

        

        /// <summary>
        /// This overload and the other one-argument overloads below just pass
        /// SerializationContext.Default to the overload that takes a context.
        /// </summary>
        public static XmlObjectBase FromXml(string xmlIn)
        {
            return FromXml(xmlIn, SerializationContext.Default);
        }
        public static XmlObjectBase FromXml(string xmlIn, SerializationContext context)
        {
            // The whole string is parsed into a document first, and only its root element is
            // turned into an object.
            XmlDocument doc = XmlObjectBase.LoadXmlDocument(xmlIn, context);
            return FromXmlElement(doc.DocumentElement, context);
        }
        public static XmlObjectBase FromXmlFile(String FileName)
        {
            return FromXmlFile(FileName, SerializationContext.Default);
        }
        public static XmlObjectBase FromXmlFile(String FileName, SerializationContext context)
        {
            // FileMode.Open throws if the file does not exist. FileShare.Read lets other readers
            // open the file at the same time. The using block closes the stream even when parsing
            // or loading throws.
            using (Stream w = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return FromXmlStream(w, context);
            }
        }
        public static XmlObjectBase FromXmlStream(Stream stream)
        {
            return FromXmlStream(stream, SerializationContext.Default);
        }
        public static XmlObjectBase FromXmlStream(Stream stream, SerializationContext context)
        {
            // The stream is read through XmlObjectBase.LoadXmlDocument, and the caller still owns
            // the stream afterwards.
            XmlDocument doc = XmlObjectBase.LoadXmlDocument(stream, context);
            return FromXmlElement(doc.DocumentElement, context);
        }
        public static XmlObjectBase FromXmlElement(XmlElement xmlParent)
        {
            return FromXmlElement(xmlParent, SerializationContext.Default);
        }
        /// <summary>
        /// Every string, file and stream overload ends up here. The factory only picks and creates
        /// the class; filling in the data is left to the object's own FromXmlElement.
        /// </summary>
        public static XmlObjectBase FromXmlElement(XmlElement xmlParent, SerializationContext context)
        {
            XmlObjectBase newObject = null;
            string elementName;
            string xmlns;
            // An empty result means the element carries no separate type name, so the element's
            // own name is used for the lookup instead. GetElementType is called again in the else
            // branch.
            if (ClassFactoryHelper.GetElementType(xmlParent) == "")
            {
                // Example: <Log> in no namespace gives elementName "Log" and xmlns "", which
                // selects the Log entry in _nsMap.
                elementName = xmlParent.LocalName;
                xmlns = xmlParent.NamespaceURI;
            }
            else
            {
                // When a type name is present, both the name and its namespace come from it rather
                // than from the element. For example, a type name of "CommentType" selects
                // CommentType whatever the element is called.
                elementName = ClassFactoryHelper.GetElementType(xmlParent);
                xmlns = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
            }

            newObject = ClassFactoryHelper.CreateObject(_nsMap, elementName, xmlns, context);

            // A null result means no class is registered for the name and namespace pair. The
            // message includes both parts so that the unmatched name can be seen.
            if (newObject == null) throw new LtException(String.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", elementName, xmlns));
            // The object reads from the same element that was used to choose its class, with the
            // same context.
            newObject.FromXmlElement(xmlParent, context);
            return newObject;
        }

        /// <summary>
        /// Chooses the concrete class for an element that may hold any member of the gradeable log
        /// item group. Unlike FromXmlElement, this method only reads the separate type name and
        /// never the element's own local name.
        /// </summary>
        public static IGradeableLogItemType IGradeableLogItemTypeCreateObject(XmlElement xmlParent, SerializationContext context)
        {
            IGradeableLogItemType newObject = null;
            string elementName = ClassFactoryHelper.GetElementType(xmlParent);

            // With no type name, the base GradeableLogItemType is returned directly without any
            // lookup. For example, an element with no type name always yields
            // GradeableLogItemType, whatever its own name is.
            if (elementName == "") return new GradeableLogItemType();

           
            // newObject is still null at this point, so the lookup always runs. The as cast yields
            // null if the created object is not an IGradeableLogItemType. An unknown name also
            // gives null here rather than an exception.
            if (newObject == null) newObject = ClassFactoryHelper.CreateObject(_IGradeableLogItemTypeMap, elementName, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IGradeableLogItemType;
            // The object is returned as created; this method does not call FromXmlElement on it.
            return newObject;

        }
 




    }

}
