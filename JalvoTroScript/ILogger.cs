/*
 * Three-level logging sink that takes plain string messages for info, warning and error.
 */
namespace JalvoTro.Script;

public interface ILogger
{
    void LogInfo(string message);
    void LogWarning(string message);
    void LogError(string message);
}
