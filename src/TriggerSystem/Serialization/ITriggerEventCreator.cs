namespace RalveZa.TriggerSystem.Serialization
{
    /// <summary>
    /// Represents a class responsible for creating ITriggerEvents from a data source
    /// </summary>
    public interface ITriggerEventCreator
    {
        /// <summary>
        /// Events are created without a container GameObject, unlike actions.
        /// </summary>
        void Init();

        /// <summary>
        /// Create an ITriggerEvent based on provided data source
        /// </summary>
        ITriggerEvent CreateEvent(TriggerEventVO eventVo);
    }
}
