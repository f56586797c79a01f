/*
 * WCF service contract like the remote engine but without a caller ID: one operation takes an
 * IRequest and returns an object.
 */
using System;
using System.ServiceModel;

namespace Velrato.Core.Interfaces
{
    [ServiceContract]
    public interface IRequestHandlerEngine
    {
        [OperationContract]
        [FaultContract(typeof(Exception))]
        [NetDataContractFormat]
        object Process(IRequest request);
    }
}
