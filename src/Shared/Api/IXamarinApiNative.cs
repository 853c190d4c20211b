/*
 * Declares native calls: Initialize takes system path, user ID and licenses path, Uninitialize
 * pairs with it, others query resource files or text.
 */
namespace Shared.Api
{
    public interface IXamarinApiNative
    {
        void Initialize(string lrSystemPath, string userId, string licensesPath);
        void Uninitialize();
        string GetMilestoneIndexConnectionString(string resourceFilePath);
        string GetResourceDriverVersion(string resourceFilePath);
        string GetRichText(string resourceId, string resourceVersion, string reference);
    }
}
