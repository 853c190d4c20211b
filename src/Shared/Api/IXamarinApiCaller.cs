/*
 * Runs a named method from JSON request text and returns text.
 */
namespace Shared.Api
{
    public interface IXamarinApiCaller
    {
        string ExecuteMethod(string name, string requestJson);
    }
}
