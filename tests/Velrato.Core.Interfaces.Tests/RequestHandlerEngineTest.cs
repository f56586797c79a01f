/*
 * Runs an end-to-end test that hosts GreetingEngine on a net.tcp endpoint with security off and
 * calls it through a channel proxy. The test checks that a greeting request comes back prefixed
 * with the caller id. It also checks that a null request yields UnableToProcessRequestReturnValue
 * instead of a string.
 */
using System;
using System.ServiceModel;
using Xunit;

namespace Velrato.Core.Interfaces.Tests
{
    /// <summary>
    /// Lets the request be serialized with its public field when it crosses the channel as an
    /// IRequest.
    /// </summary>
    [Serializable]
    class GreetingRequest : IRequest
    {
        public string Name;
    }

    class GreetingEngine : RequestHandler<GreetingRequest>, IRemoteRequestHandlerEngine
    {
        public object Process(string callerId, IRequest request)
        {
            if (!CanHandleRequest(request))
                return new UnableToProcessRequestReturnValue();

            // For example, caller "app" and Name "Ann" give "app: Hello Ann". The null argument is
            // the service locator, which OnProcessRequest here never uses.
            return callerId + ": " + ProcessRequest(request, null);
        }

        protected override object OnProcessRequest(GreetingRequest request, IServiceLocatorService serviceLocator)
        {
            return "Hello " + request.Name;
        }
    }

    public class RequestHandlerEngineTest
    {
        [Fact]
        public void ProcessesRequestsOverWcf()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            string address = "net.tcp://localhost:8731/engine";
            ServiceHost host = new ServiceHost(typeof(GreetingEngine));
            host.AddServiceEndpoint(typeof(IRemoteRequestHandlerEngine), binding, address);
            host.Open();
            IRemoteRequestHandlerEngine engine = new ChannelFactory<IRemoteRequestHandlerEngine>(binding, address).CreateChannel();
            Assert.Equal("app: Hello Ann", engine.Process("app", new GreetingRequest { Name = "Ann" }));
            // The test expects CanHandleRequest to reject null, so Process returns the marker
            // object instead of a greeting.
            Assert.IsType<UnableToProcessRequestReturnValue>(engine.Process("app", null));
            host.Close();
        }
    }
}
