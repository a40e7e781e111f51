/*
 * Logging sink with four severities plus a separate channel for sensitive text.
 */
namespace SolmeNex.Platform.Core
{
    public interface IPlatformLogger
    {
        void LogVerbose(string message);
        void LogInfo(string message);
        void LogWarning(string message);
        void LogError(string message);
        void LogSensitive(string message);
    }
}
