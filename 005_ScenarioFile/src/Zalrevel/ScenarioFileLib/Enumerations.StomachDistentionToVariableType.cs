/*
 * Converts several scenario enumerations to and from the exact text used for them, and lists each
 * enumeration's text forms. For each enumeration there are three static methods. ToString maps a
 * value to its text with a switch. FromString reverses that mapping with a switch on the string.
 * Names walks Enum.GetValues and passes each value through ToString, so it depends on that switch
 * covering every value the enumeration defines. Every ToString/FromString pair must name the same
 * text, or a value written out will fail to read back. Unknown input in either direction throws
 * LtInvalidValueException rather than returning a default.
 */
using System;
using System.Collections.Specialized;
using System.Security.Permissions;
using System.Xml.XPath;
using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.XmlSerializer;

namespace Zalrevel.ScenarioFileLib
{
	public partial class Enumerations
	{
		/// <summary>
		/// The text is not uniformly upper case: Distended and Max keep mixed case, so FromString
		/// must match these spellings exactly for round trips to succeed.
		/// </summary>
		public static string StomachDistentionEnumToString(StomachDistentionEnum enumValue)
		{
			switch(enumValue)
			{
				case StomachDistentionEnum.DISABLED:
					return "DISABLED";
				case StomachDistentionEnum.ENABLED:
					return "ENABLED";
				case StomachDistentionEnum.INFLATED:
					return "INFLATED";
				case StomachDistentionEnum.Distended:
					return "Distended";
				case StomachDistentionEnum.Max:
					return "Max";
				default:
					// This branch is reached by a value cast from an integer the enumeration does
					// not name, for example (StomachDistentionEnum)99; Enum.ToString then prints
					// the number, so the message shows [99].
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.StomachDistentionEnum [" + enumValue.ToString() + "]");
			}
		}

		/// <summary>
		/// Matching is an ordinal, case-sensitive string switch: "distended" or "max" throws, and
		/// so does text with surrounding whitespace.
		/// </summary>
		public static StomachDistentionEnum StomachDistentionEnumFromString(string enumValue)
		{
			switch(enumValue)
			{
				case "DISABLED":
					return StomachDistentionEnum.DISABLED;
				case "ENABLED":
					return StomachDistentionEnum.ENABLED;
				case "INFLATED":
					return StomachDistentionEnum.INFLATED;
				case "Distended":
					return StomachDistentionEnum.Distended;
				case "Max":
					return StomachDistentionEnum.Max;
				default:
					// A null argument matches no case and lands here; concatenating null yields an
					// empty string, so the message ends in [] rather than throwing
					// NullReferenceException.
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.StomachDistentionEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Enum.GetValues returns values sorted by their underlying number rather than in
		/// declaration order, so the collection follows that order; any value missing from the
		/// ToString switch makes this method throw instead of skipping it.
		/// </summary>
		public static StringCollection StomachDistentionEnumNames()
		{
			StringCollection sc = new StringCollection();

			foreach(StomachDistentionEnum r in Enum.GetValues(typeof(StomachDistentionEnum)))
				sc.Add(StomachDistentionEnumToString(r));

			return sc;
		}

		/// <summary>
		/// Same pattern as above; every member maps to text identical to its own name, so adding a
		/// member requires a new case here and in the FromString method below.
		/// </summary>
		public static string BirthingPositionEnumToString(BirthingPositionEnum enumValue)
		{
			switch(enumValue)
			{
				case BirthingPositionEnum.UNSET:
					return "UNSET";
				case BirthingPositionEnum.NO_POSITION:
					return "NO_POSITION";
				case BirthingPositionEnum.OCCIPUT_ANTERIOR:
					return "OCCIPUT_ANTERIOR";
				case BirthingPositionEnum.OCCIPUT_POSTERIOR:
					return "OCCIPUT_POSTERIOR";
				case BirthingPositionEnum.BREECH:
					return "BREECH";
				case BirthingPositionEnum.SHOULDER_DYSTOCIA:
					return "SHOULDER_DYSTOCIA";
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BirthingPositionEnum [" + enumValue.ToString() + "]");
			}
		}

		public static BirthingPositionEnum BirthingPositionEnumFromString(string enumValue)
		{
			switch(enumValue)
			{
				case "UNSET":
					return BirthingPositionEnum.UNSET;
				case "NO_POSITION":
					return BirthingPositionEnum.NO_POSITION;
				case "OCCIPUT_ANTERIOR":
					return BirthingPositionEnum.OCCIPUT_ANTERIOR;
				case "OCCIPUT_POSTERIOR":
					return BirthingPositionEnum.OCCIPUT_POSTERIOR;
				case "BREECH":
					return BirthingPositionEnum.BREECH;
				case "SHOULDER_DYSTOCIA":
					return BirthingPositionEnum.SHOULDER_DYSTOCIA;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BirthingPositionEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Built from the ToString switch, so the returned text always matches what
		/// BirthingPositionEnumFromString accepts for the covered values.
		/// </summary>
		public static StringCollection BirthingPositionEnumNames()
		{
			StringCollection sc = new StringCollection();

			foreach(BirthingPositionEnum r in Enum.GetValues(typeof(BirthingPositionEnum)))
				sc.Add(BirthingPositionEnumToString(r));

			return sc;
		}

		/// <summary>
		/// Two-state mapping; no other text is produced or accepted, so a boolean-like "on" or "1"
		/// is rejected by the reader below.
		/// </summary>
		public static string OnOffEnumToString(OnOffEnum enumValue)
		{
			switch(enumValue)
			{
				case OnOffEnum.ON:
					return "ON";
				case OnOffEnum.OFF:
					return "OFF";
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.OnOffEnum [" + enumValue.ToString() + "]");
			}
		}

		/// <summary>
		/// Case-sensitive: only "ON" and "OFF" succeed.
		/// </summary>
		public static OnOffEnum OnOffEnumFromString(string enumValue)
		{
			switch(enumValue)
			{
				case "ON":
					return OnOffEnum.ON;
				case "OFF":
					return OnOffEnum.OFF;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.OnOffEnum [" + enumValue + "]");
			}
		}

		public static StringCollection OnOffEnumNames()
		{
			StringCollection sc = new StringCollection();

			foreach(OnOffEnum r in Enum.GetValues(typeof(OnOffEnum)))
				sc.Add(OnOffEnumToString(r));

			return sc;
		}

		/// <summary>
		/// The labels are three-letter codes equal to the member names; the ToString and FromString
		/// switches must be kept in step when a code is added.
		/// </summary>
		public static string AnestethicLabelEnumToString(AnestethicLabelEnum enumValue)
		{
			switch(enumValue)
			{
				case AnestethicLabelEnum.AGT:
					return "AGT";
				case AnestethicLabelEnum.HAL:
					return "HAL";
				case AnestethicLabelEnum.ISO:
					return "ISO";
				case AnestethicLabelEnum.ENF:
					return "ENF";
				case AnestethicLabelEnum.SEV:
					return "SEV";
				case AnestethicLabelEnum.DES:
					return "DES";
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AnestethicLabelEnum [" + enumValue.ToString() + "]");
			}
		}

		public static AnestethicLabelEnum AnestethicLabelEnumFromString(string enumValue)
		{
			switch(enumValue)
			{
				case "AGT":
					return AnestethicLabelEnum.AGT;
				case "HAL":
					return AnestethicLabelEnum.HAL;
				case "ISO":
					return AnestethicLabelEnum.ISO;
				case "ENF":
					return AnestethicLabelEnum.ENF;
				case "SEV":
					return AnestethicLabelEnum.SEV;
				case "DES":
					return AnestethicLabelEnum.DES;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AnestethicLabelEnum [" + enumValue + "]");
			}
		}

		public static StringCollection AnestethicLabelEnumNames()
		{
			StringCollection sc = new StringCollection();

			foreach(AnestethicLabelEnum r in Enum.GetValues(typeof(AnestethicLabelEnum)))
				sc.Add(AnestethicLabelEnumToString(r));

			return sc;
		}

		/// <summary>
		/// The text equals the member name for each of the three values.
		/// </summary>
		public static string FeedbackEnumToString(FeedbackEnum enumValue)
		{
			switch(enumValue)
			{
				case FeedbackEnum.LOG_ONLY:
					return "LOG_ONLY";
				case FeedbackEnum.POPUP_ONLY:
					return "POPUP_ONLY";
				case FeedbackEnum.LOG_AND_POPUP:
					return "LOG_AND_POPUP";
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.FeedbackEnum [" + enumValue.ToString() + "]");
			}
		}

		public static FeedbackEnum FeedbackEnumFromString(string enumValue)
		{
			switch(enumValue)
			{
				case "LOG_ONLY":
					return FeedbackEnum.LOG_ONLY;
				case "POPUP_ONLY":
					return FeedbackEnum.POPUP_ONLY;
				case "LOG_AND_POPUP":
					return FeedbackEnum.LOG_AND_POPUP;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.FeedbackEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Yields up to three entries, one per value returned by Enum.GetValues.
		/// </summary>
		public static StringCollection FeedbackEnumNames()
		{
			StringCollection sc = new StringCollection();

			foreach(FeedbackEnum r in Enum.GetValues(typeof(FeedbackEnum)))
				sc.Add(FeedbackEnumToString(r));

			return sc;
		}

		/// <summary>
		/// Here text and member name differ: int_ is written as "INT", double_ as "DOUBLE", and so
		/// on, while TIMER_UP, TIMER_DOWN and DYNAMIC match their names. Calling Enum.ToString
		/// would give "int_", which the reader below rejects, so file text must come from this
		/// method.
		/// </summary>
		public static string VariableTypeEnumToString(VariableTypeEnum enumValue)
		{
			switch(enumValue)
			{
				case VariableTypeEnum.int_:
					return "INT";
				case VariableTypeEnum.double_:
					return "DOUBLE";
				case VariableTypeEnum.bool_:
					return "BOOL";
				case VariableTypeEnum.enum_:
					return "ENUM";
				case VariableTypeEnum.string_:
					return "STRING";
				case VariableTypeEnum.TIMER_UP:
					return "TIMER_UP";
				case VariableTypeEnum.TIMER_DOWN:
					return "TIMER_DOWN";
				case VariableTypeEnum.DYNAMIC:
					return "DYNAMIC";
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.VariableTypeEnum [" + enumValue.ToString() + "]");
			}
		}

		/// <summary>
		/// Only the upper-case forms are accepted: "INT" returns int_, whereas "int" or "int_"
		/// throws.
		/// </summary>
		public static VariableTypeEnum VariableTypeEnumFromString(string enumValue)
		{
			switch(enumValue)
			{
				case "INT":
					return VariableTypeEnum.int_;
				case "DOUBLE":
					return VariableTypeEnum.double_;
				case "BOOL":
					return VariableTypeEnum.bool_;
				case "ENUM":
					return VariableTypeEnum.enum_;
				case "STRING":
					return VariableTypeEnum.string_;
				case "TIMER_UP":
					return VariableTypeEnum.TIMER_UP;
				case "TIMER_DOWN":
					return VariableTypeEnum.TIMER_DOWN;
				case "DYNAMIC":
					return VariableTypeEnum.DYNAMIC;
				default:
					throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.VariableTypeEnum [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Produces the written forms such as "INT" and "DOUBLE", not the member names, so these
		/// strings are the ones VariableTypeEnumFromString accepts.
		/// </summary>
		public static StringCollection VariableTypeEnumNames()
		{
			StringCollection sc = new StringCollection();

			foreach(VariableTypeEnum r in Enum.GetValues(typeof(VariableTypeEnum)))
				sc.Add(VariableTypeEnumToString(r));

			return sc;
		}
	}
}
