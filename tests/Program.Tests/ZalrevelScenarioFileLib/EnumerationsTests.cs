/*
 * Uses reflection to pair each public static FromString method that returns an enum with its
 * ToString method, and checks that every value of every enum survives the round trip. A second
 * test checks that the conversions accept the schema's strings, not the enum member names.
 */
namespace Program.Tests.ZalrevelScenarioFileLib
{
    using System;
    using System.Linq;
    using System.Reflection;
    using LiquidTechnologies.Runtime;
    using Xunit;
    using Zalrevel.ScenarioFileLib;

    public class EnumerationsTests
    {
        [Fact]
        public void EveryEnumRoundTripsThroughItsStringMethods()
        {
            var methods = typeof(Enumerations).GetMethods(BindingFlags.Public | BindingFlags.Static);
            // Single throws if a FromString method has no ToString partner, or more than one, so a
            // missing partner fails the test.
            var pairs = methods.Where(m => m.Name.EndsWith("FromString") && m.ReturnType.IsEnum)
                .Select(from => (from, to: methods.Single(m => m.Name == from.Name.Replace("FromString", "ToString"))))
                .ToList();
            // These checks keep an empty pair list from passing the loop without testing anything.
            Assert.Contains(pairs, p => p.from.Name == "AllResponsesEnumFromString");
            Assert.Contains(pairs, p => p.from.Name == "DoseAdjustEnumFromString");

            foreach (var (from, to) in pairs)
            {
                foreach (object value in Enum.GetValues(from.ReturnType))
                {
                    string text = (string)to.Invoke(null, new[] { value });
                    Assert.Equal(value, from.Invoke(null, new object[] { text }));
                }
            }
        }

        [Fact]
        public void UnknownNamesAreRefused()
        {
            Assert.Equal("Zalrevel.Response.AGT.inAGT_Percent",
                Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponseAGTinAGT_Percent));
            // The member name without its dots is refused; only the schema string converts.
            Assert.Throws<LtInvalidValueException>(() => Enumerations.AllResponsesEnumFromString("ZalrevelResponseAGTinAGT_Percent"));
            // A lower-case spelling of a usage value is refused.
            Assert.Throws<LtInvalidValueException>(() => Enumerations.UsageEnumFromString("use_new"));
        }
    }
}
