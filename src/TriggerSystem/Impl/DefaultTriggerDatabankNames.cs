/*
 * Data bank keys under which Trigger.Setup stores each trigger's id and type as persistent values.
 */
namespace RalveZa.TriggerSystem.Impl
{
    public static class DefaultTriggerDatabankNames
    {
        public const string TRIGGER_ID = "TRIGGER_ID";
        public const string TRIGGER_TYPE = "TRIGGER_TYPE";
    }
}
