/*
 * Local engine contract adding disposal and a settable service locator to the processing
 * operation.
 */
using System;

namespace Velrato.Core.Interfaces
{
    public interface IRequestHandlerEngineImpl : IRequestHandlerEngine, 
        IDisposable
    {
        IServiceLocatorService ServiceLocatorService { get; set; }
    }
}
