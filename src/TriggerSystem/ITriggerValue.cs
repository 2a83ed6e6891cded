using System.Collections.Generic;


namespace RalveZa.TriggerSystem
{
    public interface ITriggerValue : ITriggerElement
    {
        object value
        {
            get;
        }

        void Init(List<ITriggerValue> paramValues, object primitiveValue);

        /// <summary>
        /// ITriggerDataBankProvider is a data source for all events/conditions/actions in a trigger. Events write results to
        /// the data bank as they fire, and Conditions/Actions read from the DB and make decisions. This data acts like a
        /// global variable that has expiry time.
        /// </summary>
        void SetDataBank(ITriggerDataBankProvider triggerDataBank);

        /// <summary>
        /// Trigger evaluates this value only when this index equals the one passed to
        /// CheckConditions. The base class returns 0.
        /// </summary>
        int GetConditionIndex();
    }

}
