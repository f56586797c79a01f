/*
 * WCF service contract with one operation that takes a caller ID and an IRequest, returning an
 * object or faulting with an Exception.
 */
using System;
using System.ServiceModel;

namespace Velrato.Core.Interfaces
{
    [ServiceContract]
    public interface IRemoteRequestHandlerEngine
    {
        [OperationContract]
        [FaultContract(typeof(Exception))]
        [NetDataContractFormat]
        object Process(
            // ID of the client (application)
            string callerId,
            // The IRequest
            IRequest request);
    }
}
