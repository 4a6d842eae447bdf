/*
 * Builds a small scenario file in the temp folder from three hand-written entries and checks that
 * ScenarioExtractor.getComment returns the reformatted text of the entry named comment.xml. A
 * second check confirms that a path not ending in .bal is refused with an exception.
 */
namespace Program.Tests.ObsaVex
{
    using System;
    using System.IO;
    using System.Text;
    using global::ObsaVex;
    using Xunit;

    public class ScenarioExtractorTests
    {
        // One entry of a scenario file: 18 bytes of ids and version, the lengths, the name, the data, the packages.
        private static void WriteEntry(BinaryWriter w, string name, byte[] data, byte[] packages)
        {
            // Eighteen zero bytes come first, then the data length as a 4-byte int twice, then the
            // name length and packages length as 2-byte shorts, the ASCII name, the data and the
            // packages bytes.
            w.Write(new byte[18]);
            w.Write(data.Length);
            w.Write(data.Length);
            w.Write((short)name.Length);
            w.Write((short)packages.Length);
            w.Write(Encoding.ASCII.GetBytes(name));
            w.Write(data);
            w.Write(packages);
        }

        [Fact]
        public void GetCommentReadsTheCommentEntry()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bal");
            using (var w = new BinaryWriter(File.Create(file)))
            {
                WriteEntry(w, "scenario.xml", Encoding.UTF8.GetBytes("<scenario/>"), new byte[] { 1, 2, 3 });
                // An entry whose name also starts with "comment" but has a different extension;
                // getComment must skip it.
                WriteEntry(w, "comment.xsd", Encoding.UTF8.GetBytes("not this"), new byte[0]);
                WriteEntry(w, "comment.xml", Encoding.UTF8.GetBytes("<comment>\r\n\tBradycardia\r\n</comment>"), new byte[0]);
            }

            // Traces the reformatting: "<comment>\r\n\tBradycardia\r\n</comment>" loses its CR/LF
            // pairs and the tab becomes four spaces.
            Assert.Equal("<comment>    Bradycardia</comment>", ScenarioExtractor.getComment(file));
        }

        [Fact]
        public void GetCommentRefusesOtherFiles()
        {
            // Assert.Throws requires the exact type Exception, so a subclass such as
            // FileNotFoundException would fail this test.
            Assert.Throws<Exception>(() => ScenarioExtractor.getComment("notes.txt"));
        }
    }
}
