namespace ObsaVex
{
    using SapsCommonResources;
    using NetCommonLib;
    using UnitValue = DruglibManaged.UnitValue;
    using System;

    /// <summary>
    /// The DrugSupportMethods class offers static methods for rounding drug doses to significant digits and formatting them as strings. It features the constant DefaultSignificantDigits at 3.
    /// </summary>
    public class DrugSupportMethods
    {
        public const int DefaultSignificantDigits = 3;
        
        /// <summary>Rounds a number to a number of significant digits.</summary>
        /// <param name="num">The number.</param>
        /// <param name="n">The number of significant digits.</param>
        /// <returns></returns>
        public static double RoundToSignificantDigits(double num, int n) {
            if (num == 0) {
                return 0d;
            }

            var d = Math.Log10(num);
            if (num > 0)
            {
                d = Math.Ceiling(d);
            }
            else {
                d = Math.Floor(d);
            }

            var power = -(int)d + n;

            var a = Math.Pow(10, power);

            return Math.Round(num * a) / a;
        }

        public static string DefaultDoseToString(double dose) {
            return RoundToSignificantDigits(dose, DefaultSignificantDigits).ToString(Translator.DrugSupportMethods);
        }
        public static string DefaultDoseToString(UnitValue dose)
        {
            return DefaultDoseToString(dose.value) + Translator.DrugSupportMethods_1 + dose.unit?.ToString();
        }

    }
}
