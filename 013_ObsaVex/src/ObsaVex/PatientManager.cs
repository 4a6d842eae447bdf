using Zalrevel.ScenarioFileLib;

namespace ObsaVex
{
    /// <summary>
    /// The patient the simulator plays: its sex and age choose the folders of the patient's own files (its voices).
    /// </summary>
    public class PatientManager
    {
        private static readonly PatientManager sPatientManager = new PatientManager();

        private Enumerations.SexEnum mSex = Enumerations.SexEnum.OTHER;
        /// <summary>
        /// -1 until an age is assigned.
        /// </summary>
        private double mAge = -1;

        public static PatientManager Get()
        {
            return sPatientManager;
        }

        public Enumerations.SexEnum Sex
        {
            get { return mSex; }
            // Notifies FolderManager on every assignment, even when the value is unchanged.
            set
            {
                mSex = value;
                FolderManager.Get().GenderChanged(Enumerations.SexEnumToString(value));
            }
        }

        /// <summary>The age in years.</summary>
        public double Age
        {
            get { return mAge; }
            set
            {
                mAge = value;
                FolderManager.Get().AgeChanged(value);
            }
        }

        /// <summary>The sex the simulator names ("male", "Female", ...); OTHER for any other name.</summary>
        public static Enumerations.SexEnum GetSexFromString(string sex)
        {
            // The input is trimmed and compared case-insensitively against each enum value's name.
            // The first match wins.
            foreach (Enumerations.SexEnum value in System.Enum.GetValues(typeof(Enumerations.SexEnum)))
            {
                if (string.Equals(Enumerations.SexEnumToString(value), sex?.Trim(), System.StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return Enumerations.SexEnum.OTHER;
        }
    }
}
