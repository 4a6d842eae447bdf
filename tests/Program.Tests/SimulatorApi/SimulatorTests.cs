/*
 * Checks that a failed Simulator.Connect to an address where nothing listens returns false and
 * leaves Simulator.ConnectionResult as the same object it was before.
 */
namespace Program.Tests.SimulatorApi
{
    using NetDataLib;
    using Program.Tests.SimulatorServer;
    using global::SimulatorApi;
    using global::SimulatorApi.Model;
    using Xunit;

    [Collection(SimulatorCollection.Name)]
    public class SimulatorTests
    {
        [Fact]
        public void ConnectingWhereNoSimulatorRunsFailsAndKeepsTheLastConnection()
        {
            var last = Simulator.ConnectionResult;

            Assert.False(Simulator.Connect(new SimulatorInfo { Name = "none", Address = "127.0.0.2" }, ClientType.Instructor, false, 1));

            // Assert.Same checks the reference, so even an equal replacement result would fail.
            Assert.Same(last, Simulator.ConnectionResult);
        }
    }
}
