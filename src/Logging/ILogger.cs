namespace Ace.Logging
{
    /// <summary>
    /// Receives the loader's messages, each with a tag and its arguments. The library's caller
    /// hands it in.
    /// </summary>
    public interface ILogger
    {
        void Info(string message, string tag, params object[] args);
        void Error(string message, string tag, params object[] args);
    }
}
