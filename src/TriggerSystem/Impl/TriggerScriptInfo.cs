using System.Collections.Generic;

using UnityEngine;


namespace RalveZa.TriggerSystem.Impl
{
    /// <summary>
    /// This class contains the information needed to setup a trigger from a TriggerScript
    /// </summary>
    public class TriggerScriptInfo
    {
        /// <summary>
        /// This value is the unique ID of the trigger contained
        /// </summary>
        public string triggerScriptId
        {
            get;
            private set;
        }

        /// <summary>
        /// This value is a list of DataBankValues that should, at the beginning of the trigger call, be added to the trigger data bank
        /// </summary>
        public List<DataBankValue> initialDatabankValues
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructor for this TriggerScriptInfo
        /// </summary>
        /// <param name="triggerId">The unique ID of the trigger being created</param>
        /// <param name="initialDbValues">[Optional] If the trigger depends on initial DataBank values, you can pass a list of DataBankValues to be inserted at creation</param>
        public TriggerScriptInfo(string triggerId, List<DataBankValue> initialDbValues = null)
        {
            this.triggerScriptId = triggerId;

            // A missing list becomes an empty one, so Trigger.Setup can iterate it without a null
            // check. A list that is passed in is kept by reference and not copied.
            if (initialDbValues == null)
            {
                initialDatabankValues = new List<DataBankValue>();
            }
            else
            {
                initialDatabankValues = initialDbValues;
            }
        }
    }
}
