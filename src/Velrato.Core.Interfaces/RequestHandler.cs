/*
 * Base handler that accepts requests of type TRequest and hands them, cast, to the subclass's
 * OnProcessRequest with the service locator.
 */
using System;

namespace Velrato.Core.Interfaces
{
    public abstract class RequestHandler<TRequest> : IRequestHandler
        where TRequest : class
    {
        public bool CanHandleRequest(IRequest request)
        {
            if (request == null)
                return false;

            // IsAssignableFrom also accepts subclasses and implementers of TRequest.
            return typeof(TRequest).IsAssignableFrom(request.GetType());
        }

        public object ProcessRequest(IRequest request, IServiceLocatorService serviceLocator)
        {
            // OnProcessRequest receives null when the request is null or not a TRequest, which
            // CanHandleRequest tests beforehand.
            return OnProcessRequest(request as TRequest, serviceLocator);
        }

        protected abstract object OnProcessRequest(TRequest request, IServiceLocatorService serviceLocator);
    }
}
