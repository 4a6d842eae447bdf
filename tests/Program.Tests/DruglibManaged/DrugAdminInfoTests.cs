/*
 * Checks DrugAdminInfo.deepCopy and the reading of a native UnitValue into the managed one. The
 * first test walks every public field by reflection. UnitValue fields must be new objects with the
 * same number that share the original Unit, and every other field must compare equal. The second
 * test copies each drug that DrugListAdminService lists. The third lays out native unit structs on
 * the stack and reads them back through a pointer.
 */
namespace Program.Tests.DruglibManaged
{
    using global::DruglibManaged;
    using Xunit;

    public class DrugAdminInfoTests
    {
        [Fact]
        public void DeepCopyCopiesEveryField()
        {
            var unit = new Unit(new UnitElement(UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1));
            var info = new DrugAdminInfo
            {
                indexKey = 7, drugId = DrugEnum.ATROPINE, drugDisplayName = "Atropine", categoryId = DrugCategory.antagonist,
                adminType = AdminType.BOLUS, displayDecimals = 2, picture = FocusPictureType.PICT_BOLUS,
                defaultValue = new UnitValue(1, unit), maxValue = new UnitValue(3, unit), concentrationValue = new UnitValue(0.5, unit),
                RFID = "rf", tsNote = "note", slowDefault = true, defaultInfVolumeML = 250, temperature = 37, unitType = UnitType.UNITS_GRAM
            };

            var copy = info.deepCopy();

            // Reflection covers every public field, so any field added later is checked without
            // changing the test.
            foreach (var field in typeof(DrugAdminInfo).GetFields())
            {
                var value = field.GetValue(info);
                if (value is UnitValue uv)
                {
                    var other = (UnitValue)field.GetValue(copy);
                    Assert.NotSame(uv, other);
                    Assert.Equal(uv.value, other.value);
                    // The copy gets a new UnitValue but keeps a reference to the same Unit.
                    Assert.Same(uv.unit, other.unit);
                }
                else
                {
                    Assert.Equal(value, field.GetValue(copy));
                }
            }
        }

        [Fact]
        public void EveryListedDrugCopiesWithItsDoses()
        {
            foreach (var info in DrugListAdminService.sGet().getDrugAdminInfo())
            {
                var copy = info.deepCopy();
                // Each listed drug must have a default dose above zero and no larger than its
                // maximum. The drug's display name is passed as the message, so a failure names
                // the drug.
                Assert.True(copy.defaultValue.value > 0 && copy.defaultValue.value <= copy.maxValue.value, info.drugDisplayName);
            }
        }

        [Fact]
        public unsafe void UnitsKeepTheirElementsThroughTheNativeLayout()
        {
            var unit = new Unit(new UnitElement(UnitTypeEnum.UNIT_G, UnitPrefix.MILLI, 1));
            unit.addElement(new UnitElement(UnitTypeEnum.UNIT_L, UnitPrefix.NONE, -1));
            Assert.Equal(2, unit.elements.Length);

            // The global:: types are the native layouts, separate from the managed ones. Stack
            // memory stays valid until the method returns, which covers the conversion below.
            var natives = stackalloc global::UnitElement[2];
            for (int i = 0; i < 2; i++)
            {
                unit.elements[i].asNative(natives + i);
            }
            // Both last and end point one past the second element, so the native range holds
            // exactly the two converted elements.
            var native = new global::UnitValue { value = 2.5, unit = new global::Unit { first = natives, last = natives + 2, end = natives + 2 } };

            // The managed UnitValue reads the struct through its address, and that address is
            // valid only inside this method.
            var back = new UnitValue(new System.IntPtr(&native));

            Assert.Equal(2.5, back.value);
            Assert.Equal(2, back.unit.elements.Length);
            Assert.Equal(UnitTypeEnum.UNIT_L, back.unit.elements[1].unitType);
            Assert.Equal(UnitPrefix.NONE, back.unit.elements[1].prefix);
            Assert.Equal(-1, back.unit.elements[1].exponent);
            // Elements keep their order, so the milli-gram element is still first.
            Assert.Equal(UnitPrefix.MILLI, back.unit.elements[0].prefix);
        }
    }
}
