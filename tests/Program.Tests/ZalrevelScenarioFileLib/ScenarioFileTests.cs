/*
 * Loads scenario XML through the class factory and checks values across nested typed elements. One
 * shared assertion method checks both the data file and a copy written out and read back, so
 * saving must keep every value it checks. Other tests check that the factory picks the class from
 * the document's root element, including XML given inline, and that an unknown root or a value
 * that does not parse is refused.
 */
namespace Program.Tests.ZalrevelScenarioFileLib
{
    using System;
    using System.IO;
    using System.Linq;
    using LiquidTechnologies.Runtime;
    using Xunit;
    using Zalrevel.ScenarioFileLib;
    using Factory = Zalrevel.ScenarioFile.ClassFactory;

    public class ScenarioFileTests
    {
        /// <summary>
        /// Returns a path, because these tests load and save through file methods.
        /// </summary>
        static string DataFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ZalrevelScenarioFileLib", name);

        /// <summary>
        /// Both load tests call this, so the saved copy must keep exactly the same values as the
        /// original.
        /// </summary>
        static void AssertScenario(ScenarioFile scenario)
        {
            // The unsigned literals match the properties' types, so the values compare equal.
            Assert.Equal(8u, scenario.Version);
            Assert.Equal("Obstetrics", scenario.MonitorLayout);
            Assert.Equal(Enumerations.UsageEnum.USE_NEW, scenario.UseVocalSoundLogic);
            Assert.True(scenario.AutoPerfusionHandling);                       // absent: the schema default stays
            Assert.Equal(12u, scenario.StartExecutionElementStorageId);
            // An absent optional element is null.
            Assert.Null(scenario.Handlers);

            var view = scenario.EventViews.EventViewCol.Single();
            Assert.Equal("Classic", scenario.EventViews.WantedSkin);
            Assert.Equal(3u, view.ColorIndex);
            // A display name is an element object whose text is in PrimitiveValue and whose
            // language is in Lang.
            Assert.Equal("Airway", view.DisplayName.PrimitiveValue);
            var category = view.Categories.CategoryCol.Single();
            Assert.Equal(7u, category.Key);
            Assert.Equal("airway", category.IconId);
            Assert.Equal("Airway events", category.DisplayName.PrimitiveValue);
            Assert.Equal("en", category.DisplayName.Lang);

            // The category has one ViewItems group; its four items are checked in the file's
            // order.
            var items = category.ViewItemsCol.Single().ViewItemCol.ToList();
            Assert.Equal(4, items.Count);
            Assert.False(items[0].IncludeInView);
            // ChoiceSelectedElement names the branch of the choice that is filled, and the test
            // reads only that branch's property.
            Assert.Equal("BoolEvent", items[0].ChoiceSelectedElement);
            Assert.Equal("Zalrevel.Event.Airway.Intubated", items[0].BoolEvent.Id);
            Assert.Equal(101u, items[0].BoolEvent.Key);
            Assert.True(items[0].BoolEvent.PreselectedValue);
            Assert.False(items[0].BoolEvent.IsValidAlias);

            Assert.Equal("IntEvent", items[1].ChoiceSelectedElement);
            // Numeric attributes are parsed: a maximum of 10 and a step of 2.
            Assert.Equal(10, items[1].IntEvent.MaxValue);
            Assert.Equal(2, items[1].IntEvent.StepSize);

            // an interface-typed element: the class comes from xsi:type, or the factory's default without it
            Assert.Equal("Event", items[2].ChoiceSelectedElement);
            var valueEvent = Assert.IsType<ValueEventType>(items[2].event_);
            Assert.Equal("Zalrevel.Event.Airway.Suction", valueEvent.Id);
            Assert.Equal("Suction", valueEvent.Alias);
            Assert.Equal("s", valueEvent.Unit);
            Assert.Equal("Zalrevel.Event.Comment", Assert.IsType<EventType>(items[3].event_).Id);
        }

        [Fact]
        public void ScenarioFileLoadsThroughTheClassFactory()
        {
            AssertScenario(Assert.IsType<ScenarioFile>(Factory.FromXmlFile(DataFile("ScenarioFile.xml"))));
        }

        [Fact]
        public void SavedScenarioFileLoadsWithTheSameValues()
        {
            var scenario = (ScenarioFile)Factory.FromXmlFile(DataFile("ScenarioFile.xml"));
            // GetTempFileName creates the file, and finally deletes it even when an assertion
            // fails.
            string saved = Path.GetTempFileName();
            try
            {
                scenario.ToXmlFile(saved);
                AssertScenario((ScenarioFile)Factory.FromXmlFile(saved));
            }
            finally
            {
                File.Delete(saved);
            }
        }

        [Fact]
        public void DocumentRootPicksTheClass()
        {
            // The same factory returns ScenarioInfo here because the root element differs.
            var info = Assert.IsType<ScenarioInfo>(Factory.FromXmlFile(DataFile("ScenarioInfo.xml")));
            Assert.Equal("Obstetrics", info.ScenarioType);
            Assert.Equal(Enumerations.AnestethicLabelEnum.ISO, info.AnestethicLabel);
            Assert.Equal(7u, info.MinimumExecuterVersion);
            Assert.Equal("Shoulder dystocia", info.ShortDescription.PrimitiveValue);
            // The alternative languages keep the file's order.
            Assert.Equal(new[] { "nb", "de" }, info.AlternativeLanguageCol.ToArray());
            // The cast lets the property be compared with a long literal.
            Assert.Equal(15L, (long)info.EstimatedMinutesToRun);
            Assert.False(info.IsValidAuthor);

            // The inline root uses the scenario namespace, which the factory needs in order to
            // pick CtgPatterns.
            var patterns = Assert.IsType<CtgPatterns>(Factory.FromXml(
                "<s:CtgPatterns xmlns:s='http://www.zalrevel.com/Scenario'>" +
                "<Pattern Id='late' Type='FHR'><Phase MinDuration='30' MaxDuration='60'><Param Id='Baseline'>140</Param></Phase></Pattern>" +
                "</s:CtgPatterns>"));
            var pattern = patterns.PatternCol.Single();
            Assert.Equal(Enumerations.CtgPatternEnum.FHR, pattern.Type);
            // MaxDuration is parsed as a number (60), while the Param text stays the string "140".
            Assert.Equal(60, pattern.PhaseCol[0].MaxDuration);
            Assert.Equal("140", pattern.PhaseCol[0].ParamCol[0].PrimitiveValue);
        }

        [Fact]
        public void UnknownRootAndBadValuesAreRefused()
        {
            // An unknown root gives the runtime's base exception; the bad values below give the
            // more specific invalid-value exception.
            Assert.Throws<LtException>(() => Factory.FromXml("<s:Nothing xmlns:s='http://www.zalrevel.com/Scenario'/>"));
            // The enum attribute has no matching string.
            Assert.Throws<LtInvalidValueException>(() => Factory.FromXml(
                "<s:ScenarioFile xmlns:s='http://www.zalrevel.com/Scenario' UseVocalSoundLogic='SOMETIMES'/>"));
            // The numeric attribute holds text that does not parse as a number.
            Assert.Throws<LtInvalidValueException>(() => Factory.FromXml(
                "<s:ScenarioFile xmlns:s='http://www.zalrevel.com/Scenario' Version='eight'/>"));
        }
    }
}
