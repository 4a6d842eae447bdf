using System.ServiceModel;

namespace NetRpcLib.Wcf
{
    // The duplex contract of the simulator's RPC service: the base operations, with ISapsClientCallback for the
    // clients that take callbacks (net.tcp). Polling clients use ISapsManikinServiceBase alone (HTTP).
    [ServiceContract(Name = "SapsManikinService", SessionMode = SessionMode.Allowed, CallbackContract = typeof(ISapsClientCallback))]
    public interface ISapsManikinService : ISapsManikinServiceBase
    {
    }
}
