/*
 * Logger levels for trigger phase messages and for the more detailed verbose messages about each
 * element.
 */
namespace RalveZa.TriggerSystem
{
    public class TriggerLoggerLevel
    {
        public static readonly LoggerLevel TriggerSystem = new LoggerLevel("Trigger", 202, "986bff");
        public static readonly LoggerLevel TriggerSystemVerbose = new LoggerLevel("TriggerVerbose", 203, "ff6bff");
    }
}
