/*
 * Handlers say whether they accept a request, then process it using located services.
 */
namespace Velrato.Core.Interfaces
{
    public interface IRequestHandler
    {
        bool CanHandleRequest(IRequest request);
        object ProcessRequest(IRequest request, IServiceLocatorService serviceLocator);
    }
}
