using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;

namespace NetDataLib
{
    /// <summary>
    /// The client endpoint behaviour of secured (net.tcp, transport security) connections to the simulator:
    /// the server's certificate must chain to a trusted root; revocation is not checked, the simulator is often offline.
    /// </summary>
    public class RiAppCertificateValidationBehavior : IEndpointBehavior
    {
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            var credentials = endpoint.Behaviors.Find<ClientCredentials>();
            if (credentials == null)
            {
                credentials = new ClientCredentials();
                endpoint.Behaviors.Add(credentials);
            }
            var authentication = credentials.ServiceCertificate.Authentication;
            authentication.CertificateValidationMode = X509CertificateValidationMode.Custom;
            authentication.CustomCertificateValidator = X509CertificateValidator.CreateChainTrustValidator(false,
                new X509ChainPolicy { RevocationMode = X509RevocationMode.NoCheck });
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
