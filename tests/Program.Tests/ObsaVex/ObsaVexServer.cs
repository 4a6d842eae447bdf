/*
 * Writes and reads parameter values on the simulator service in the byte layout a client sends.
 * Each value is written with DataSerialization into a memory stream after a fixed header, then
 * Base64-encoded and passed with the parameter's type to SetParameterValue. A document value
 * carries a longer header than a variable value. Reading reverses this by decoding the Base64 and
 * skipping the document header. The write path and DocValueStream share that header length, so
 * they must change together.
 */
namespace Program.Tests.ObsaVex
{
    using System;
    using System.IO;
    using NetDataLib;
    using global::NetParamLibCS;
    using Program.Tests.SimulatorServer;

    /// <summary>
    /// Server values of the parameters the stand-in defines (its shipped parameters.txt), written and read as a client
    /// sends them.
    /// </summary>
    internal static class ObsaVexServer
    {
        /// <summary>Sets a document parameter's value on the server (shown, enabled, the value).</summary>
        public static void SetDoc(SimulatorFixture simulator, string name, object value)
        {
            // The header is a ushort, bool, int, bool and int, in that order. DocValueStream's
            // offset 2 + 1 + 4 + 1 + 4 = 12 mirrors exactly these five fields.
            var stream = new MemoryStream();
            DataSerialization.PushUShortOntoStream(stream, 0);
            DataSerialization.PushBoolOntoStream(stream, true);
            DataSerialization.PushIntOntoStream(stream, 0);
            DataSerialization.PushBoolOntoStream(stream, true);
            DataSerialization.PushIntOntoStream(stream, 0);
            Push(stream, value);
            simulator.Service.SetParameterValue(name, (int)ParameterType.Doc, Convert.ToBase64String(stream.ToArray()));
        }

        /// <summary>Sets a model variable's value on the server.</summary>
        public static void SetVariable(SimulatorFixture simulator, string name, object value)
        {
            var stream = new MemoryStream();
            // A variable carries only the ushort before its value, with no other header fields.
            DataSerialization.PushUShortOntoStream(stream, 0);
            Push(stream, value);
            simulator.Service.SetParameterValue(name, (int)ParameterType.Variable, Convert.ToBase64String(stream.ToArray()));
        }

        /// <summary>
        /// Picks the encoding from the runtime type. A value that is not an int, bool or double is
        /// cast to string, so any other type throws InvalidCastException, and null reaches the
        /// default branch as a null string.
        /// </summary>
        private static void Push(MemoryStream stream, object value)
        {
            switch (value)
            {
                case int i: DataSerialization.PushIntOntoStream(stream, i); break;
                case bool b: DataSerialization.PushBoolOntoStream(stream, b); break;
                case double d: DataSerialization.PushDoubleOntoStream(stream, d); break;
                default: DataSerialization.PushStringOntoStream(stream, (string)value); break;
            }
        }

        /// <summary>A document parameter's value on the server, as the client last sent it.</summary>
        public static int GetDocInt(SimulatorFixture simulator, string name)
        {
            // Reads the first four bytes after the header as an int. It is meaningful only if the
            // document value was stored as an int.
            var stream = DocValueStream(simulator, name);
            int value = 0;
            DataSerialization.GetIntFromStream(stream, ref value);
            return value;
        }

        public static string GetDocString(SimulatorFixture simulator, string name)
        {
            var stream = DocValueStream(simulator, name);
            // Reads the value in the same way, but as a string.
            string value = null;
            DataSerialization.GetStringFromStream(stream, ref value);
            return value;
        }

        private static MemoryStream DocValueStream(SimulatorFixture simulator, string name)
        {
            var stream = new MemoryStream(Convert.FromBase64String(simulator.Service.GetParameterValue(name, (int)ParameterType.Doc)));
            // Skips the 12-byte document header written by SetDoc, so the next read starts at the
            // value itself.
            stream.Position = 2 + 1 + 4 + 1 + 4;
            return stream;
        }
    }
}
