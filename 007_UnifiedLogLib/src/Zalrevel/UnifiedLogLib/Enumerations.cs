/*
 * Maps each schema enumeration to and from the exact strings used in the XML, with one ToString,
 * FromString and Names method per enum. The strings equal the member names, but they come from
 * explicit switch cases rather than Enum.ToString, so renaming a member alone would not change the
 * file format. Both directions throw LtInvalidValueException for a value they do not know, so an
 * unknown or misspelt XML value surfaces as an exception instead of a default. Each Names method
 * builds its list by passing every member through the matching ToString, in the order
 * Enum.GetValues returns them.
 */
using System;
using System.Collections.Specialized;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// The enumerations of the session log schema and their string forms (written and read in the XML).
	/// </summary>
	public class Enumerations
	{
		/// <summary>
		/// TYPEUnit has a single member, and "None" is a value that is actually written, not a sign
		/// that a value is missing.
		/// </summary>
		public enum TYPEUnit
		{
			None
		}

		public enum UnitEnum
		{
			ISO
		}

		public enum EditStatusEnum
		{
			ORIGINAL
		}

		public enum CorrectnessEnum
		{
			/// <summary>
			/// With default numbering NOT_APPLICABLE is 0, so default(CorrectnessEnum) and an unset
			/// field both read as NOT_APPLICABLE.
			/// </summary>
			NOT_APPLICABLE,
			CORRECT,
			WRONG
		}

		public enum TYPEEvent
		{
			SCORE,
			STATISTICS
		}

		/// <summary>
		/// A new member needs a case in both switches below. Without one, its ToString throws, and
		/// TYPEEventParamNames throws too, because it converts every member.
		/// </summary>
		public enum TYPEEventParam
		{
			SCORE_NORM_REG_COMP,
			SCORE_FLOW_FRACTION_PERCENTAGE,
			SCORE_AVG_NOR,
			SCORE_NORM_VENT_VOL,
			NORMAL_COMP_FREQ,
			NORM_COMP_REL,
			TIME_IN_WANTED_DEPTH,
			NORM_HAND_POSITION,
			AVERAGE_COMP_FREQ,
			AVG_CPR_DEPTH,
			LONGEST_HAND_OFF,
			AVERAGE_COMPS_IN_CYCLE,
			NR_OF_CPR,
			VOID_METTIME_PERCENT,
			LUNG_VOLUME_PERCENT,
			TOTAL_NR_BREATHS
		}

		public static string TYPEUnitToString(TYPEUnit enumValue)
		{
			switch (enumValue)
			{
				case TYPEUnit.None:
				  return "None";
				default:
				  // Only a value cast from a number outside the members reaches this default.
				  // Example: (TYPEUnit)5 has no name, so its ToString gives "5" and the message
				  // ends in "[5]".
				  throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit [" + enumValue.ToString() + "]");
			}
		}

		public static TYPEUnit TYPEUnitFromString(string enumValue)
		{
			// A switch on a string matches exactly, ordinal and case-sensitive, with no trimming:
			// "none" or " None" throw. A null input also lands in default, and the message then
			// shows "[]".
			switch (enumValue)
			{
				case "None":
				   return TYPEUnit.None;
				default:
				   throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEUnit [" + enumValue + "]");
			}
		}

		/// <summary>
		/// Each call returns a new collection, so a caller can change it without affecting later
		/// calls.
		/// </summary>
		public static StringCollection TYPEUnitNames()
		{
			StringCollection coll = new StringCollection();
			// Building the list through the ToString method keeps Names consistent with what is
			// written, and any member missing a case makes this call throw.
			foreach (TYPEUnit enumVal in Enum.GetValues(typeof(TYPEUnit))) coll.Add(TYPEUnitToString(enumVal));
			return coll;
		}

		public static string UnitEnumToString(UnitEnum enumValue)
		{
			switch (enumValue)
			{
				case UnitEnum.ISO:
				  return "ISO";
				default:
				  throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.UnitEnum [" + enumValue.ToString() + "]");
			}
		}

		public static UnitEnum UnitEnumFromString(string enumValue)
		{
			switch (enumValue)
			{
				// ISO is the only accepted unit string; anything else throws rather than being
				// read as a default unit.
				case "ISO":
				   return UnitEnum.ISO;
				default:
				   throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.UnitEnum [" + enumValue + "]");
			}
		}

		public static StringCollection UnitEnumNames()
		{
			StringCollection coll = new StringCollection();
			foreach (UnitEnum enumVal in Enum.GetValues(typeof(UnitEnum))) coll.Add(UnitEnumToString(enumVal));
			return coll;
		}

		public static string EditStatusEnumToString(EditStatusEnum enumValue)
		{
			switch (enumValue)
			{
				case EditStatusEnum.ORIGINAL:
				  return "ORIGINAL";
				default:
				  throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum [" + enumValue.ToString() + "]");
			}
		}

		public static EditStatusEnum EditStatusEnumFromString(string enumValue)
		{
			switch (enumValue)
			{
				// "ORIGINAL" is the only accepted edit status; any other string from a file throws
				// here.
				case "ORIGINAL":
				   return EditStatusEnum.ORIGINAL;
				default:
				   throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum [" + enumValue + "]");
			}
		}

		public static StringCollection EditStatusEnumNames()
		{
			StringCollection coll = new StringCollection();
			foreach (EditStatusEnum enumVal in Enum.GetValues(typeof(EditStatusEnum))) coll.Add(EditStatusEnumToString(enumVal));
			return coll;
		}

		public static string CorrectnessEnumToString(CorrectnessEnum enumValue)
		{
			switch (enumValue)
			{
				case CorrectnessEnum.NOT_APPLICABLE:
				  return "NOT_APPLICABLE";
				case CorrectnessEnum.CORRECT:
				  return "CORRECT";
				case CorrectnessEnum.WRONG:
				  return "WRONG";
				default:
				  throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum [" + enumValue.ToString() + "]");
			}
		}

		/// <summary>
		/// Example: "CORRECT" returns CORRECT and "Correct" throws, since matching is by exact
		/// case.
		/// </summary>
		public static CorrectnessEnum CorrectnessEnumFromString(string enumValue)
		{
			switch (enumValue)
			{
				case "NOT_APPLICABLE":
				   return CorrectnessEnum.NOT_APPLICABLE;
				case "CORRECT":
				   return CorrectnessEnum.CORRECT;
				case "WRONG":
				   return CorrectnessEnum.WRONG;
				default:
				   throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum [" + enumValue + "]");
			}
		}

		public static StringCollection CorrectnessEnumNames()
		{
			StringCollection coll = new StringCollection();
			// The result holds three strings, in declaration order: NOT_APPLICABLE, CORRECT,
			// WRONG.
			foreach (CorrectnessEnum enumVal in Enum.GetValues(typeof(CorrectnessEnum))) coll.Add(CorrectnessEnumToString(enumVal));
			return coll;
		}

		public static string TYPEEventToString(TYPEEvent enumValue)
		{
			switch (enumValue)
			{
				case TYPEEvent.SCORE:
				  return "SCORE";
				case TYPEEvent.STATISTICS:
				  return "STATISTICS";
				default:
				  throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent [" + enumValue.ToString() + "]");
			}
		}

		public static TYPEEvent TYPEEventFromString(string enumValue)
		{
			// A score or statistics event type is read from exactly "SCORE" or "STATISTICS";
			// nothing else is accepted.
			switch (enumValue)
			{
				case "SCORE":
				   return TYPEEvent.SCORE;
				case "STATISTICS":
				   return TYPEEvent.STATISTICS;
				default:
				   throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEvent [" + enumValue + "]");
			}
		}

		public static StringCollection TYPEEventNames()
		{
			StringCollection coll = new StringCollection();
			foreach (TYPEEvent enumVal in Enum.GetValues(typeof(TYPEEvent))) coll.Add(TYPEEventToString(enumVal));
			return coll;
		}

		public static string TYPEEventParamToString(TYPEEventParam enumValue)
		{
			switch (enumValue)
			{
				case TYPEEventParam.SCORE_NORM_REG_COMP:
				  return "SCORE_NORM_REG_COMP";
				case TYPEEventParam.SCORE_FLOW_FRACTION_PERCENTAGE:
				  return "SCORE_FLOW_FRACTION_PERCENTAGE";
				case TYPEEventParam.SCORE_AVG_NOR:
				  return "SCORE_AVG_NOR";
				case TYPEEventParam.SCORE_NORM_VENT_VOL:
				  return "SCORE_NORM_VENT_VOL";
				case TYPEEventParam.NORMAL_COMP_FREQ:
				  return "NORMAL_COMP_FREQ";
				case TYPEEventParam.NORM_COMP_REL:
				  return "NORM_COMP_REL";
				case TYPEEventParam.TIME_IN_WANTED_DEPTH:
				  return "TIME_IN_WANTED_DEPTH";
				case TYPEEventParam.NORM_HAND_POSITION:
				  return "NORM_HAND_POSITION";
				case TYPEEventParam.AVERAGE_COMP_FREQ:
				  return "AVERAGE_COMP_FREQ";
				case TYPEEventParam.AVG_CPR_DEPTH:
				  return "AVG_CPR_DEPTH";
				case TYPEEventParam.LONGEST_HAND_OFF:
				  return "LONGEST_HAND_OFF";
				case TYPEEventParam.AVERAGE_COMPS_IN_CYCLE:
				  return "AVERAGE_COMPS_IN_CYCLE";
				case TYPEEventParam.NR_OF_CPR:
				  return "NR_OF_CPR";
				case TYPEEventParam.VOID_METTIME_PERCENT:
				  return "VOID_METTIME_PERCENT";
				case TYPEEventParam.LUNG_VOLUME_PERCENT:
				  return "LUNG_VOLUME_PERCENT";
				case TYPEEventParam.TOTAL_NR_BREATHS:
				  return "TOTAL_NR_BREATHS";
				default:
				  throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam [" + enumValue.ToString() + "]");
			}
		}

		public static TYPEEventParam TYPEEventParamFromString(string enumValue)
		{
			// There are sixteen cases here, one per TYPEEventParam member, and each must match the
			// string the ToString switch writes, or a file that was written could not be read
			// back.
			switch (enumValue)
			{
				case "SCORE_NORM_REG_COMP":
				   return TYPEEventParam.SCORE_NORM_REG_COMP;
				case "SCORE_FLOW_FRACTION_PERCENTAGE":
				   return TYPEEventParam.SCORE_FLOW_FRACTION_PERCENTAGE;
				case "SCORE_AVG_NOR":
				   return TYPEEventParam.SCORE_AVG_NOR;
				case "SCORE_NORM_VENT_VOL":
				   return TYPEEventParam.SCORE_NORM_VENT_VOL;
				case "NORMAL_COMP_FREQ":
				   return TYPEEventParam.NORMAL_COMP_FREQ;
				case "NORM_COMP_REL":
				   return TYPEEventParam.NORM_COMP_REL;
				case "TIME_IN_WANTED_DEPTH":
				   return TYPEEventParam.TIME_IN_WANTED_DEPTH;
				case "NORM_HAND_POSITION":
				   return TYPEEventParam.NORM_HAND_POSITION;
				case "AVERAGE_COMP_FREQ":
				   return TYPEEventParam.AVERAGE_COMP_FREQ;
				case "AVG_CPR_DEPTH":
				   return TYPEEventParam.AVG_CPR_DEPTH;
				case "LONGEST_HAND_OFF":
				   return TYPEEventParam.LONGEST_HAND_OFF;
				case "AVERAGE_COMPS_IN_CYCLE":
				   return TYPEEventParam.AVERAGE_COMPS_IN_CYCLE;
				case "NR_OF_CPR":
				   return TYPEEventParam.NR_OF_CPR;
				case "VOID_METTIME_PERCENT":
				   return TYPEEventParam.VOID_METTIME_PERCENT;
				case "LUNG_VOLUME_PERCENT":
				   return TYPEEventParam.LUNG_VOLUME_PERCENT;
				case "TOTAL_NR_BREATHS":
				   return TYPEEventParam.TOTAL_NR_BREATHS;
				default:
				   throw new LtInvalidValueException("Unknown enumeration value for Zalrevel.UnifiedLogLib.Enumerations.TYPEEventParam [" + enumValue + "]");
			}
		}

		/// <summary>
		/// The result has sixteen entries, because TYPEEventParam has sixteen members, each
		/// converted by TYPEEventParamToString.
		/// </summary>
		public static StringCollection TYPEEventParamNames()
		{
			StringCollection coll = new StringCollection();
			foreach (TYPEEventParam enumVal in Enum.GetValues(typeof(TYPEEventParam))) coll.Add(TYPEEventParamToString(enumVal));
			return coll;
		}

	}
}
