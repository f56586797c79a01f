/*
 * Looks up registered services by type, returning one instance, all instances as an array, or
 * whether the service is available; each type argument must be a reference type.
 */
namespace Velrato.Core.Interfaces
{
    public interface IServiceLocatorService
    {
        TServiceType GetRegisteredService<TServiceType>()
            where TServiceType : class;

        TServiceType[] GetRegisteredServices<TServiceType>()
            where TServiceType : class;

        bool IsServiceAvailable<TServiceType>()
            where TServiceType : class;
    }
}
