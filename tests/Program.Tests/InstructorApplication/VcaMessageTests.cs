/*
 * Checks that a VcaMessage serializes to an Msg element with Id and Rev attributes and one child
 * element per parameter. It also checks that Parse splits messages written back to back into a
 * list that keeps each id, revision and parameter.
 */
namespace Program.Tests.InstructorApplication
{
    using System.Linq;
    using global::InstructorApplication;
    using Xunit;

    public class VcaMessageTests
    {
        [Fact]
        public void AMessageIsEncodedAndTheStreamOfMessagesDecoded()
        {
            var command = new VcaMessage("SetMicrophone", "1");
            command.Parameters["Open"] = "true";
            command.Parameters["Channel"] = "2";
            string encoded = command.Serialize();
            // The parameters appear in the order they were set.
            Assert.Equal("<Msg Id=\"SetMicrophone\" Rev=\"1\"><Open>true</Open><Channel>2</Channel></Msg>", encoded);

            // the VCA's pipe delivers messages back to back
            var decoded = VcaMessage.Parse(encoded + "<Msg Id=\"MicStatus\" Rev=\"1\"><Open>false</Open></Msg>");
            Assert.Equal(new[] { "SetMicrophone", "MicStatus" }, decoded.Select(m => m.Id));
            Assert.Equal("1", decoded[0].Rev);
            Assert.Equal(command.Parameters, decoded[0].Parameters);
            Assert.Equal("false", decoded[1].Parameters["Open"]);

            var setup = new VcaMessage("SetupAsIA", "1");
            // A value holding & and < is escaped on writing and restored on parsing, so the round
            // trip returns it unchanged.
            setup.Parameters["HostAddress"] = "R&D <lab>";
            Assert.Equal("R&D <lab>", VcaMessage.Parse(setup.Serialize())[0].Parameters["HostAddress"]);
        }
    }
}
