/*
 * Tests of the parameter library run in the simulator collection. Tests that use the shared
 * ParameterManager singleton call initializeParameters first, so lists left by an earlier test do
 * not carry over. Parameter lists are filled, serialized into the BinaryV1Enhanced packet layout
 * and read back into other lists. Each serialized value carries a version that decides whether an
 * incoming value replaces the current one. The Value and Packet helpers build that wire form by
 * hand. Tests that change shared state, the active translator or files under the optimization
 * folder, restore or delete it in finally blocks.
 */
namespace Program.Tests.NetParamLibCS
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using NetDataLib;
    using global::NetParamLibCS;
    using global::NetRpcLib;
    using Program.Tests.SimulatorServer;
    using Xunit;

    [Collection(SimulatorCollection.Name)]
    public class ParameterTests
    {
        /// <summary>A variable's serialized value as the server sends it: version, then the int.</summary>
        private static string Value(ushort version, int value)
        {
            var stream = new MemoryStream();
            DataSerialization.PushUShortOntoStream(stream, version);
            DataSerialization.PushIntOntoStream(stream, value);
            // The bytes are turned back into a string with DataSerialization.DefaultEncoding, so
            // the value string holds the raw binary form, with the version in its first two
            // characters and the int after them.
            return DataSerialization.DefaultEncoding.GetString(stream.ToArray());
        }

        /// <summary>
        /// Builds a packet whose body is one ushort index followed by one string for each entry, in
        /// the order given, so several values can go in a single packet.
        /// </summary>
        private static DataPacket Packet(params (ushort index, string value)[] entries)
        {
            var stream = new MemoryStream();
            foreach (var entry in entries)
            {
                DataSerialization.PushUShortOntoStream(stream, entry.index);
                DataSerialization.PushStringOntoStream(stream, entry.value);
            }
            var packet = new DataPacket();
            // The layout kind is set to the same BinaryV1Enhanced form that the round-trip test
            // serializes into, before the body is stored.
            packet.mContentsData.mLayoutKind = LayoutKind.BinaryV1Enhanced;
            packet.mContentsData.SetBinary(stream.ToArray());
            return packet;
        }

        [Fact]
        public void SerializedListKeepsItsParametersInAnotherList()
        {
            // A list filled through the manager is serialized by the delegate that
            // AddServerParameterList returns. The result is read into a second list that is built
            // separately with the same name and parameters, so the check covers the wire form
            // rather than shared objects.
            var manager = ParameterManager.sGet();
            manager.initializeParameters();
            var retrieve = manager.AddServerParameterList("Vitals");
            // The casts pin which concrete types the manager creates for a Variable integer and
            // for a Doc string.
            var rate = (ParameterVariableInteger)manager.AddParameterListParameter("Vitals", "", "Rate", ParameterType.Variable, VariantType.Integer);
            var note = (ParameterDocValue<string>)manager.AddParameterListParameter("Vitals", "", "Note", ParameterType.Doc, VariantType.String);
            rate.paramValue = 72;
            // Non-ASCII text checks that strings come through the encoding round trip unchanged.
            note.paramValue = "Blåbær ✓";
            var factory = ParameterFactory.sGet();
            // The copies come straight from the factory, with null as the last argument, and are
            // added to a plain ParameterList of the same name.
            var copyRate = (ParameterVariableInteger)factory.createParameter("Rate", "", ParameterType.Variable, VariantType.Integer, null);
            var copyNote = (ParameterDocValue<string>)factory.createParameter("Note", "", ParameterType.Doc, VariantType.String, null);
            var copy = new ParameterList("Vitals");
            copy.AddParameter(copyRate);
            copy.AddParameter(copyNote);

            var contents = new ContentsData { mLayoutKind = LayoutKind.BinaryV1Enhanced };
            // The delegate fills contents by reference, and the test expects it to return 0.
            // DeserializeRawData returns how many parameters it read, 2 here.
            Assert.Equal(0, retrieve(ref contents));
            var read = copy.DeserializeRawData(new DataPacket { mContentsData = contents });

            Assert.Equal(2, read);
            Assert.Equal(72, copyRate.paramValue);
            Assert.Equal("Blåbær ✓", copyNote.paramValue);
        }

        [Fact]
        public void ServerPacketOneVersionHigherUpdatesAndTheSameVersionIsIgnored()
        {
            // The parameter starts at version 3 with the value 60.
            var data = new VariantData { mHostName = "Server", mParameterName = "HeartRate", mParameterType = (int)ParameterType.Variable, mVariantType = (int)VariantType.Integer, mValue = Value(3, 60) };
            var heartRate = (ParameterVariableInteger)ParameterFactory.sGet().createParameter(data, null);
            var list = new ParameterList("Monitor");
            list.AddParameter(heartRate);
            var changes = new List<string>();
            heartRate.AddValueListener((sender, e) => changes.Add(e.PropertyName));

            // Index 0 addresses heartRate, the list's only parameter. Version 4 is one above 3 and
            // is taken (80). The second packet repeats version 4 and is dropped (90), and version
            // 3 is older and dropped as well (95).
            list.DeserializeRawData(Packet((0, Value(4, 80))));
            list.DeserializeRawData(Packet((0, Value(4, 90))));
            list.DeserializeRawData(Packet((0, Value(3, 95))));

            Assert.Equal(80, heartRate.paramValue);
            // Only the accepted update fires the value listener, and it names the property
            // "Value", unlike the PropertyChanged name checked in the next test.
            Assert.Equal(new[] { "Value" }, changes);
        }

        [Fact]
        public void SetValueNamesThePropertyThatChanged()
        {
            var parameter = new Parameter(new VariantData { mParameterName = "Text", mValue = "" }, null);
            var names = new List<string>();
            ((INotifyPropertyChanged)parameter).PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            // SetValue raises PropertyChanged once, naming paramValue.
            parameter.SetValue("new value");

            Assert.Equal(new[] { "paramValue" }, names);
        }

        [Fact]
        public void ListParametersAreFoundInTheManager()
        {
            var manager = ParameterManager.sGet();
            manager.initializeParameters();
            // Parameters reach the Session list in three ways: from a VariantData definition, from
            // a list entry, and from host and name strings. Each one must then be found through
            // the manager by its name and parameter type.
            var fromDefinition = manager.AddParameterListParameter("Session", new VariantData { mParameterName = "Language", mParameterType = (int)ParameterType.Doc, mVariantType = (int)VariantType.String }, null);
            var fromEntry = manager.CreateOrUpdateParameterListParameter("Session", new ParameterListEntry { mData = new VariantData { mParameterName = "Clock", mParameterType = (int)ParameterType.Variable, mVariantType = (int)VariantType.Integer } }, null);
            var local = manager.AddParameterListParameter("Session", "Local", "Volume", ParameterType.Doc, VariantType.Integer);

            Assert.Same(fromDefinition, manager.GetParameter("Language", ParameterType.Doc));
            Assert.Same(fromEntry, manager.GetParameter("Clock", ParameterType.Variable));
            Assert.Same(local, manager.GetParameter("Volume", ParameterType.Doc));
            // Adding the same definition to another list hands back the existing parameter instead
            // of making a second one.
            Assert.Same(fromDefinition, manager.AddParameterListParameter("Other", fromDefinition.VariantData, null));
        }

        [Fact]
        public void SaveParameterListsWritesEveryListThatHasParameters()
        {
            var manager = ParameterManager.sGet();
            manager.initializeParameters();
            manager.AddParameterListParameter("CL", "", "Blink", ParameterType.Doc, VariantType.Event);
            manager.AddParameterListParameter("CL", "", "PupilSize", ParameterType.Variable, VariantType.Double);
            // GetParameterList creates an Empty list that holds no parameters.
            manager.GetParameterList("Empty");
            // Saved lists go to the SimulatorServer folder under ClientFacade.OptimizationFolder,
            // one file per list, named csharpList_ followed by the list name.
            var folder = Path.Combine(ClientFacade.OptimizationFolder, "SimulatorServer");

            manager.SaveParameterLists();

            try
            {
                // Each line joins a parameter name and a number with ✂: 1 for the Doc event Blink
                // and 2 for the Variable double PupilSize. A list without parameters gets no file.
                Assert.Equal(new[] { "Blink✂1", "PupilSize✂2" }, File.ReadAllLines(Path.Combine(folder, "csharpList_CL")));
                Assert.False(File.Exists(Path.Combine(folder, "csharpList_Empty")));
            }
            finally
            {
                // The whole folder is deleted so that no saved lists remain for the next run.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A translator that knows only the key Pause. For any other key, the one-argument form
        /// returns the key itself and the two-argument form returns the default.
        /// </summary>
        private class Dictionary : Translator
        {
            public string translate(string key) => key == "Pause" ? "Pause (de)" : key;

            public string translate(string key, string defaultValue) => key == "Pause" ? "Pause (de)" : defaultValue;
        }

        [Fact]
        public void CultureConverterTranslatesThroughTheActiveTranslator()
        {
            // With no active translator set, translate returns the given default.
            Assert.Equal("fallback", CultureConverter.translate("Pause", "fallback"));
            CultureConverter.ActiveTranslator = new Dictionary();
            try
            {
                Assert.Equal("Pause (de)", CultureConverter.translate("Pause"));
                Assert.Equal("Pause (de)", CultureConverter.translate("Pause", "fallback"));
                Assert.Equal("fallback", CultureConverter.translate("Start", "fallback"));
            }
            finally
            {
                // ActiveTranslator is static, so it is reset to null for the other tests.
                CultureConverter.ActiveTranslator = null;
            }
        }
    }
}
