using System;
using NetParamLibCS;

namespace InstructorApplication
{
    /// <summary>
    /// Events from the simulator that the state view follows: the RFID-tagged item now in range (reported as the
    /// id of its in-range or out-of-range event) and the progress of an ongoing drug administration.
    /// </summary>
    internal class EventLib
    {
        // "drugId;routeId;doseAndUnitSoFar;secondsRemaining", secondsRemaining -1 when the administration is not capped
        private const char DrugFieldSeparator = ';';

        private ParameterDocValue<string> rfidsInRange;
        private ParameterDocValue<string> ongoingDrug;

        public event Action<IDrugChanged> OngoingDrugChanged;
        public event Action<string> RFIDsInRangeChanged;

        public string CurrentRfidsInRange => rfidsInRange?.paramValue ?? string.Empty;

        public void SetupParameters()
        {
            ParameterLib.Assign(out rfidsInRange, "SAPS_RFIDsInRange", () => RFIDsInRangeChanged?.Invoke(CurrentRfidsInRange));
            ParameterLib.Assign(out ongoingDrug, "SAPS_OngoingDrug", OnOngoingDrugChanged);
        }

        private void OnOngoingDrugChanged()
        {
            var drug = DrugChanged.Parse(ongoingDrug.paramValue);
            if (drug != null)
            {
                OngoingDrugChanged?.Invoke(drug);
            }
        }

        internal class DrugChanged : IDrugChanged
        {
            public string DrugId { get; private set; }
            public string RouteId { get; private set; }
            public string DoseAndUnitSoFar { get; private set; }
            public int SecondsRemaining { get; private set; }

            /// <summary>The drug administration a parameter value describes, or null for an empty or short value.</summary>
            public static DrugChanged Parse(string value)
            {
                var fields = (value ?? "").Split(DrugFieldSeparator);
                if (fields.Length < 4 || fields[0].Length == 0)
                {
                    return null;
                }

                return new DrugChanged
                {
                    DrugId = fields[0],
                    RouteId = fields[1],
                    DoseAndUnitSoFar = fields[2],
                    SecondsRemaining = int.TryParse(fields[3], out var seconds) ? seconds : -1
                };
            }
        }
    }
}
