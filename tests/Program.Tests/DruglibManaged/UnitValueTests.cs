/*
 * Checks UnitValue arithmetic. mul and div combine the unit elements and cancel matching types
 * even when their prefixes differ, scaling the number by the prefix ratio. convertTo rescales
 * between compatible units and throws ArgumentException for incompatible ones. U builds a Unit
 * from tuples in the order they are given.
 */
namespace Program.Tests.DruglibManaged
{
    using System;
    using global::DruglibManaged;
    using Xunit;

    public class UnitValueTests
    {
        /// <summary>
        /// U starts from an empty Unit and adds the elements in order. The order shows in the
        /// element list, as the ToString check further down relies on.
        /// </summary>
        private static Unit U(params (UnitTypeEnum type, UnitPrefix prefix, int exponent)[] elements)
        {
            var unit = new Unit();
            foreach (var e in elements)
            {
                unit.addElement(new UnitElement(e.type, e.prefix, e.exponent));
            }
            return unit;
        }

        [Fact]
        public void ConcentrationTimesVolumeCancelsAcrossPrefixesAndDividesBack()
        {
            var concentration = new UnitValue(5, U((UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1), (UnitTypeEnum.UNIT_L, UnitPrefix.MILLI, -1)));
            var volume = new UnitValue(0.002, U((UnitTypeEnum.UNIT_L, UnitPrefix.NONE, 1)));

            // Worked example: 5 mg/ml × 0.002 L. The litre cancels the per-millilitre with a
            // factor of 1000, giving 5 × 0.002 × 1000 = 10 mg.
            var dose = concentration.mul(volume);
            // 10 mg ÷ 5 mg/ml = 2 ml, which is a volume, while the mg dose is not.
            var back = dose.div(concentration);

            Assert.Equal(10, dose.value, 9);
            Assert.Single(dose.unit.elements);
            Assert.Equal(UnitTypeEnum.UNIT_G, dose.unit.elements[0].unitType);
            Assert.Equal(2, back.value, 9);
            Assert.True(back.unit.unitIsVolume());
            Assert.False(dose.unit.unitIsVolume());
        }

        [Fact]
        public void AWeightBasedDoseCancelsTheWeightInProductAndQuotient()
        {
            var perKg = new UnitValue(0.1, U((UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1), (UnitTypeEnum.UNIT_G, UnitPrefix.KILO, -1)));
            // 0.1 mg/kg × 70 kg = 7 mg. The kilogram cancels, and mg stays as a single element
            // even though it is also a gram type.
            var dose = perKg.mul(new UnitValue(70, U((UnitTypeEnum.UNIT_G, UnitPrefix.KILO, 1))));
            Assert.Equal(7, dose.value, 9);
            Assert.Equal(UnitPrefix.MILLI, Assert.Single(dose.unit.elements).prefix);

            // mg/kg written kg first, divided by a concentration in mg/ml: ml/kg
            var volume = new UnitValue(0.1, U((UnitTypeEnum.UNIT_G, UnitPrefix.KILO, -1), (UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1)))
                .div(new UnitValue(0.5, U((UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1), (UnitTypeEnum.UNIT_L, UnitPrefix.MILLI, -1))));
            // 0.1 ÷ 0.5 = 0.2. The mg cancels, and the divisor's ml⁻¹ becomes ml, added after the
            // dividend's kg⁻¹.
            Assert.Equal(0.2, volume.value, 9);
            Assert.Equal(new[] { "kg-1", "ml" }, System.Array.ConvertAll(volume.unit.elements, e => e.ToString()));
        }

        [Fact]
        public void ConvertsBetweenCompatibleTypesOnly()
        {
            var rate = new UnitValue(90, U((UnitTypeEnum.UNIT_G, UnitPrefix.MICRO, 1), (UnitTypeEnum.UNIT_MIN, UnitPrefix.NONE, -1)));

            // 90 µg/min × 60 = 5400 µg/h = 5.4 mg/h. The target lists its elements in a different
            // order and still matches.
            var perHour = rate.convertTo(U((UnitTypeEnum.UNIT_HR, UnitPrefix.NONE, -1), (UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1)));

            Assert.Equal(5.4, perHour.value, 9);
            // Cubic centimetres count as a volume.
            Assert.True(new Unit(new UnitElement(UnitTypeEnum.UNIT_CM, UnitPrefix.NONE, 3)).unitIsVolume());
            Assert.False(rate.unit.compatibleWith(U((UnitTypeEnum.UNIT_G, UnitPrefix.NONE, 1), (UnitTypeEnum.UNIT_L, UnitPrefix.NONE, -1))));
            // Grams alone cannot take a per-time rate, so convertTo throws instead of returning a
            // value.
            Assert.Throws<ArgumentException>(() => rate.convertTo(U((UnitTypeEnum.UNIT_G, UnitPrefix.NONE, 1))));
        }
    }
}
