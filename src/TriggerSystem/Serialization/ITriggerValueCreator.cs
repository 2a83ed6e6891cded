using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Serialization
{
    /// <summary>
    /// This interface defines a generic trigger value creation class. It is given a value VO and its parameter VOs and
    /// creates a new instance of a TriggerValue object that conforms to a trigger object interface (e.g. condition and action)
    /// </summary>
    public interface ITriggerValueCreator
    {
        void Init();

        /// <summary>
        /// Builds the value through T's parameterless constructor.
        /// </summary>
        ITriggerValue CreateValue<T>() where T : ITriggerValue, new();

        List<ITriggerValue> CreateValues(TriggerValueVO[] valueVos);

        ITriggerValue CreateValue(TriggerValueVO valueVo);
    }
}
