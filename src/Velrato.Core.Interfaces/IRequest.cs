/*
 * Declares an empty marker interface that request types implement, such as the test's
 * GreetingRequest.
 */
namespace Velrato.Core.Interfaces
{
    public interface IRequest
    {
    }
}
