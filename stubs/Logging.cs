// Replacement for the platform logger, which is not here: each line is handed to
// System.Diagnostics.Trace, with the level as its category.
namespace Keysight.Uxm.Platform.Logging
{
    public enum ELogLevel
    {
        Debug
    }
}

namespace Keysight.Uxm.Platform.Logging.Trace
{
    public class TraceLogger
    {
        public void WriteLine(ELogLevel level, string message)
        {
            System.Diagnostics.Trace.WriteLine(message, level.ToString());
        }
    }
}
