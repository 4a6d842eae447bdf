/*
 * Tests of Concentration, built from a drug entry in the form the server's drug list gives it.
 * Units are made of elements, each a unit type, a prefix and an exponent, so mg/ml is milligram to
 * the power 1 times millilitre to the power -1. Each limit check builds a new Concentration, so no
 * earlier call has touched it.
 */
namespace Program.Tests.ObsaVex
{
    using global::DruglibManaged;
    using global::NetRpcLib;
    using global::ObsaVex;
    using Xunit;
    using AdminType = NetCommonLib.AdminType;
    using FocusPictureType = NetCommonLib.FocusPictureType;
    using DrugAdminInfo = global::NetRpcLib.DrugAdminInfo;

    public class ConcentrationTests
    {
        /// <summary>
        /// Milligram: gram with the milli prefix and exponent 1.
        /// </summary>
        private static readonly Unit Mg = new Unit(new UnitElement(UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1));

        // Adenosine 10 mg/ml, 5 mg a dose, at most 20 mg, as the server's drug list gives it
        private static DrugAdminInfo Adenosine()
        {
            var mgPerMl = new Unit(new UnitElement(UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1));
            mgPerMl.addElement(new UnitElement(UnitTypeEnum.UNIT_L, UnitPrefix.MILLI, -1));
            return new DrugAdminInfo
            {
                indexKey = 3, drugId = DrugEnum.ADENOSINE, drugDisplayName = "Adenosine", categoryId = DrugCategory.cv, adminType = AdminType.Null,
                picture = FocusPictureType.FOCUS_SYRINGE, defaultValue = new UnitValue(5, Mg), maxValue = new UnitValue(20, Mg),
                concentrationValue = new UnitValue(10, mgPerMl), RFID = "", conversionFactorToISO = 1
            };
        }

        [Fact]
        public void ConvertsBetweenDoseAndAmount()
        {
            var concentration = new Concentration(Adenosine());
            // 5 mg at 10 mg/ml is 0.5 ml, and 2 ml at 10 mg/ml is 20 mg. The third argument is the
            // number of decimal places compared.
            Assert.Equal(0.5, concentration.getAmountFromDose(5), 9);
            Assert.Equal(20, concentration.getDoseFromAmount(2), 9);
            Assert.Equal("mg/ml", concentration.getConcentrationUnitName());
            Assert.Equal("ml", concentration.getAmountUnitName());
            Assert.Equal("mg", concentration.getDoseUnitName());
        }

        [Fact]
        public void LimitsAreReadBeforeAnyOtherCall()
        {
            // Every assert uses a fresh instance, so each property or getter is the first call
            // made on its object.
            Assert.Equal(20, new Concentration(Adenosine()).MaxValue.value);
            Assert.Equal(5, new Concentration(Adenosine()).DefaultValue.value);
            Assert.False(new Concentration(Adenosine()).IsUnspecified);
            Assert.Equal(20, new Concentration(Adenosine()).getMaxDose());
            Assert.Equal("mg", new Concentration(Adenosine()).getRateUnit().ToString());
            Assert.Equal(50, new Concentration(Adenosine()).getMaxAmount(), 9);
        }

        [Fact]
        public void DividendKeepsAllButTheLastDivisor()
        {
            // mg/kg/min as three elements. dividend keeps the first two, giving mg/kg, and divisor
            // returns the last, min.
            var mgPerKgPerMin = new Unit(new UnitElement(UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1));
            mgPerKgPerMin.addElement(new UnitElement(UnitTypeEnum.UNIT_G, UnitPrefix.KILO, -1));
            mgPerKgPerMin.addElement(new UnitElement(UnitTypeEnum.UNIT_MIN, UnitPrefix.NONE, -1));
            Assert.Equal("mg/kg", Concentration.dividend(mgPerKgPerMin.elements).ToString());
            Assert.Equal("min", Concentration.divisor(mgPerKgPerMin.elements).ToString());
        }
    }
}
