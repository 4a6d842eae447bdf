/*
 * Loads a capabilities XML file through the class factory and checks that its manikin groups,
 * responses, sensors and events land in the typed collections with the expected values. It also
 * checks that the manikin and platform names convert to strings and back, and that an unknown name
 * is refused with the runtime's invalid-value exception, both when it is given directly and when
 * it appears inside a document. The data files are read from a Data folder under the test's base
 * directory.
 */
namespace Program.Tests.ZalrevelManikinCapabilitiesLib
{
    using System;
    using System.IO;
    using System.Linq;
    using LiquidTechnologies.Runtime;
    using Xunit;
    using Zalrevel.ManikinCapabilitiesLib;
    using Factory = Zalrevel.ManikinCapabilities.ClassFactory;

    public class ManikinCapabilitiesTests
    {
        /// <summary>
        /// Returns the file's text, not its path, so a test can edit the XML before parsing, as the
        /// second test does.
        /// </summary>
        static string DataFile(string name) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ZalrevelManikinCapabilitiesLib", name));

        [Fact]
        public void CapabilitiesFileLoadsIntoItsCollections()
        {
            // IsType checks that the factory returns exactly the capabilities class for this root.
            var caps = Assert.IsType<ManikinCapabilities>(Factory.FromXml(DataFile("ManikinCapabilities.xml")));

            // The tuple compares both versions at once; the 3u literal is unsigned to match the
            // version's type.
            Assert.Equal((3u, "2024.1"), (caps.SchemaVersion, caps.DataVersion));
            var group = caps.ManikinGroupCol.Single();
            Assert.Equal("SimPadSystem", group.Name);
            // ToArray keeps the file's order, so the order of the manikins is checked as well.
            Assert.Equal(new[] { Enumerations.ManikinNameEnum.SimMan3G, Enumerations.ManikinNameEnum.SimJunior_RC }, group.ManikinCol.ToArray());

            var responses = caps.Responses.ResponseCol.ToArray();
            Assert.Equal(new[] { "Zalrevel.Response.Circulation.HR_bpm", "Zalrevel.Response.Eyes.BlinkRate" }, responses.Select(r => r.Id));
            var heartRate = responses[0].ResponseType_Choice.ResponseType_Choice_Seq.Settings;
            // The default stays a string ("80") even though its range is numeric.
            Assert.Equal("80", heartRate.default_);
            Assert.Equal((0.0, 300.0), (heartRate.SettingsType_Choice.NumericRange.Min, heartRate.SettingsType_Choice.NumericRange.Max));
            // The settings choice holds one kind of range: here the numeric one is set and the
            // enum one is null.
            Assert.Null(heartRate.SettingsType_Choice.EnumRange);
            Assert.Equal("SimPadSystem", responses[0].SupportedOn.ManikinCol.Single().Name);
            // An absent optional element comes back as null, not as an empty object.
            Assert.Null(responses[0].NotSupportedOn);
            Assert.False(responses[0].IsValidReadOnly);
            var blinkRate = responses[1].ResponseType_Choice.ResponseType_Choice_Seq.Settings;
            Assert.Equal(new[] { "OFF", "NORMAL", "FREQUENTLY" }, blinkRate.SettingsType_Choice.EnumRange.ValidEnumValueCol.ToArray());
            // DataType is kept as text and converted here, so this checks that the file's string
            // maps to SomeEnum.
            Assert.Equal(Enumerations.ResponseTypeEnum.SomeEnum, Enumerations.ResponseTypeEnumFromString(responses[1].DataType));
            Assert.True(responses[1].IsValidReadOnly);
            Assert.Equal("SimJunior_RC", responses[1].NotSupportedOn.ManikinCol.Single().Name);

            var sensor = caps.Sensors.SensorCol.Single();
            Assert.Equal("Zalrevel.Sensor.SpO2 left side", sensor.Id);
            var optional = sensor.OptionalOn.ManikinCol.Single();
            Assert.Equal(("SimMan3G", "SpO2Probe"), (optional.Name, optional.FeatureNameCol.Single()));
            // An absent repeated element gives an empty collection, unlike the null optional
            // elements above.
            Assert.Empty(optional.NotFeatureNameCol);

            var evt = caps.Events.EventCol.Single();
            Assert.Equal(("Zalrevel.Event.Pulse.Check", "Bool"), (evt.Id, evt.Type));
            Assert.Equal("Zalrevel.Sensor.Pulse carotid", evt.TriggeredAlsoBySensorId.Single());
        }

        [Fact]
        public void ManikinNamesRoundTripAndUnknownOnesAreRefused()
        {
            // Every listed name must come back unchanged after converting to the enum and back.
            foreach (string name in Enumerations.ManikinNameEnumNames())
                Assert.Equal(name, Enumerations.ManikinNameEnumToString(Enumerations.ManikinNameEnumFromString(name)));
            foreach (string name in Enumerations.PlatformNameEnumNames())
                Assert.Equal(name, Enumerations.PlatformNameEnumToString(Enumerations.PlatformNameEnumFromString(name)));
            // A string with a dot maps to a member whose identifier spells the dot out, so the
            // strings must go through these methods and not the enum's own ToString.
            Assert.Equal("SimSW.auto", Enumerations.PlatformNameEnumToString(Enumerations.PlatformNameEnum.SimSWFullStopauto));
            Assert.Throws<LtInvalidValueException>(() => Enumerations.ManikinNameEnumFromString("SimMan4G"));
            // Putting a space in place of the underscore makes the manikin name unknown, and
            // loading the document then throws the same exception as the direct conversion.
            var bad = DataFile("ManikinCapabilities.xml").Replace("<Manikin>SimJunior_RC</Manikin>", "<Manikin>SimJunior RC</Manikin>");
            Assert.Throws<LtInvalidValueException>(() => Factory.FromXml(bad));
        }
    }
}
