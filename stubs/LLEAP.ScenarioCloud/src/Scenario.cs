// Stand-in (see ScenarioCloudManager.cs): the cloud's description of a scenario.
namespace LLEAP.ScenarioCloud.API_Dataformat
{
    public class Scenario
    {
        public string _id;
    }
}
