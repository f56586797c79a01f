using System;

namespace Velrato.Core.Interfaces
{
    public abstract class RequestHandler<Type> : IRequestHandler
        where Type : class
    {
        public bool CanHandleRequest(IRequest request)
        {
            if (request == null)
                return false;

            return typeof(Type).IsAssignableFrom(request.GetType());
        }

        public object ProcessRequest(IRequest request, IServiceLocatorService serviceLocator)
        {
            return OnProcessRequest(request as Type, serviceLocator);
        }

        protected abstract object OnProcessRequest(Type request, IServiceLocatorService serviceLocator);
    }
}
