/*
 * Builds the input for Trigger.Setup: a trigger id and type, initial data bank values, and empty
 * event, condition and action lists that callers fill before passing the object on. DataBankValue
 * is the name and value pair used for the initial values.
 */
using System.Collections.Generic;


namespace RalveZa.TriggerSystem
{
    public class TriggerSetup
    {
        public string triggerId
        {
            get;
            private set;
        }

        public string triggerType
        {
            get;
            private set;
        }

        public List<DataBankValue> initialDatabankValues
        {
            get;
            private set;
        }

        public List<ITriggerEvent> events
        {
            get;
            private set;
        }

        public List<ITriggerValue> conditions
        {
            get;
            private set;
        }

        public List<ITriggerAction> actions
        {
            get;
            private set;
        }

        /// <summary>
        /// Shortcut that supplies an empty list of initial values.
        /// </summary>
        public TriggerSetup(string triggerId, string triggerType) : this(triggerId, triggerType,
            new List<DataBankValue>())
        {
        }

        public TriggerSetup(string triggerId, string triggerType,
            List<DataBankValue> initialDataBankValues)
        {
            this.triggerId = triggerId;
            this.triggerType = triggerType;
            // The list is stored as given, not copied. Trigger.Setup enumerates it, so it must not
            // be null.
            this.initialDatabankValues = initialDataBankValues;
            events = new List<ITriggerEvent>();
            conditions = new List<ITriggerValue>();
            actions = new List<ITriggerAction>();
        }
    }

    /// <summary>
    /// Trigger.Setup adds each of these as a persistent value, so they survive the cleanup between
    /// rounds.
    /// </summary>
    public class DataBankValue
    {
        public string name
        {
            get;
            private set;
        }

        public object value
        {
            get;
            private set;
        }

        public DataBankValue(string name, object value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
