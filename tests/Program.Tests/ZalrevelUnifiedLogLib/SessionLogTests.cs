/*
 * Round-trips a session log. The test builds a Log in memory with participants and three timed
 * elements, each holding a different item kind. It writes the log to a temporary file with
 * ToXmlFile, reads it back through the class factory, and checks that every value survived. Unset
 * fields are checked too, so both defaults and the invalid flags are covered. The finally block
 * removes the file even when an assertion fails.
 */
namespace Program.Tests.ZalrevelUnifiedLogLib
{
    using System;
    using System.IO;
    using System.Linq;
    using Xunit;
    using Zalrevel.UnifiedLogLib;
    using Factory = Zalrevel.UnifiedLogLib.ClassFactory;

    public class SessionLogTests
    {
        static string DataFile(string name) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ZalrevelUnifiedLogLib", name));

        /// <summary>
        /// The caller fills one choice of the item. setItem gets element.LogItem as the constructor
        /// left it, so the lambdas below assume it is already non-null.
        /// </summary>
        static LogElementType Element(int id, int when, Action<AnyLogItemType> setItem)
        {
            var element = new LogElementType { Id = id, When_msec = when };
            setItem(element.LogItem);
            return element;
        }

        [Fact]
        public void SessionLogIsWrittenAndReadBack()
        {
            var log = new Log { GeneratedBy = "Instructor Application", Description = "Night shift", ScenarioName = "Sepsis",
                ScenarioLanguage = "en", ManikinUsed = "SimMan3G", DeviceUsed = "Link Box" };
            log.Instructors.PersonCol.Add(new ParticipantType { Name = "Ingrid", Role = "Instructor" });
            // The student is given no role, which is why IsValidRole is expected to be false after
            // reading back.
            var student = new ParticipantType { Name = "Stian" };
            student.ReporterIdCol.Add("S-17");
            log.Students.PersonCol.Add(student);

            var values = new ParameterValuesType { Reporter = "Simulator" };
            values.ParameterValueCol.Add(new ParameterValueType { ParamId = "HR", ParamValue = "72", NumericGrade = 3 });
            // Each element sets exactly one item choice. The names of those choices are checked
            // through ChoiceSelectedElement once the file is read.
            log.LogElements.LogElementCol.Add(Element(1, 0, item => item.ParameterValues = values));
            var comment = new CommentType { Reporter = "Ingrid", CommentTypeA = Enumerations.CorrectnessEnum.WRONG,
                Message = new TranslatableStringType { Lang = "en", PrimitiveValue = "Late compressions" } };
            log.LogElements.LogElementCol.Add(Element(2, 1500, item => item.Comment = comment));
            var evt = new EventType { EventId = "Zalrevel.Event.Pulse.Check", Role = "Student", Reporter = "Stian", NotInScenario = true };
            evt.EventValueCol.Add("Carotid");
            log.LogElements.LogElementCol.Add(Element(3, 2750, item => item.event_ = evt));

            // A Guid file name keeps parallel or repeated runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                log.ToXmlFile(file);
                // FromXmlFile returns a general type; IsType fails unless the result is a Log and
                // then casts it.
                var read = Assert.IsType<Log>(Factory.FromXmlFile(file));

                // Version is never set above, so the value 1 comes from the library's default.
                Assert.Equal(1u, read.Version);
                Assert.Equal("Instructor Application", read.GeneratedBy);
                Assert.Equal("Night shift", read.Description);
                // SessionLanguage was never set, so it reads back as not valid.
                Assert.False(read.IsValidSessionLanguage);
                Assert.Equal(new[] { "Sepsis", "en", "SimMan3G", "Link Box" },
                    new[] { read.ScenarioName, read.ScenarioLanguage, read.ManikinUsed, read.DeviceUsed });
                var instructor = read.Instructors.PersonCol.Single();
                Assert.Equal(("Ingrid", "Instructor"), (instructor.Name, instructor.Role));
                var readStudent = read.Students.PersonCol.Single();
                Assert.Equal("Stian", readStudent.Name);
                Assert.False(readStudent.IsValidRole);
                Assert.Equal(new[] { "S-17" }, readStudent.ReporterIdCol.ToArray());

                var elements = read.LogElements.LogElementCol.ToArray();
                Assert.Equal(new[] { 1, 2, 3 }, elements.Select(e => e.Id));
                Assert.Equal(new[] { 0, 1500, 2750 }, elements.Select(e => e.When_msec));
                Assert.Equal(new[] { "ParameterValues", "Comment", "Event" }, elements.Select(e => e.LogItem.ChoiceSelectedElement));

                var value = elements[0].LogItem.ParameterValues.ParameterValueCol.Single();
                Assert.Equal(("Simulator", "HR", "72", 3), (elements[0].LogItem.ParameterValues.Reporter, value.ParamId, value.ParamValue, value.NumericGrade));
                var readComment = elements[1].LogItem.Comment;
                // Selecting Comment leaves the other choices null.
                Assert.Null(elements[1].LogItem.event_);
                Assert.Equal(Enumerations.CorrectnessEnum.WRONG, readComment.CommentTypeA);
                // The comment's Role was never set, so "UNKNOWN" is the library's default after
                // reading back.
                Assert.Equal("UNKNOWN", readComment.Role);
                Assert.Equal(("en", "Late compressions"), (readComment.Message.Lang, readComment.Message.PrimitiveValue));
                var readEvent = elements[2].LogItem.event_;
                Assert.Equal(("Zalrevel.Event.Pulse.Check", "Student", "Stian", true),
                    (readEvent.EventId, readEvent.Role, readEvent.Reporter, readEvent.NotInScenario));
                Assert.Equal(new[] { "Carotid" }, readEvent.EventValueCol.ToArray());
            }
            finally
            {
                // File.Delete does not throw for a file that does not exist, so cleanup cannot
                // hide an error from a failed write.
                File.Delete(file);
            }
        }
    }
}
