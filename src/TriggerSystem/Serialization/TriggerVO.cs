/*
 * Serialized form of one trigger: a name plus lists of event, condition and action VOs.
 * triggerName reads and writes the same name field.
 */
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Serialization
{
    public class TriggerVO
    {
        public string triggerName
        {
            get { return name; }
            set { this.name = value; }
        }

        public string name;
        public List<TriggerEventVO> triggerEvents;
        public List<TriggerValueVO> triggerConditions;
        public List<TriggerActionVO> triggerActions;

        public TriggerVO()
        {
        }

        /// <summary>
        /// Deep copy: each event, condition and action VO is cloned into new lists, so editing the
        /// copy leaves the source unchanged. All three source lists must be non-null, because each
        /// is enumerated directly without a check.
        /// </summary>
        public TriggerVO(TriggerVO src)
        {
            this.name = src.name;
            this.triggerEvents = new List<TriggerEventVO>();
            foreach (TriggerEventVO triggerEvent in src.triggerEvents)
            {
                this.triggerEvents.Add(new TriggerEventVO(triggerEvent));
            }
            this.triggerConditions = new List<TriggerValueVO>();
            foreach (TriggerValueVO triggerCondition in src.triggerConditions)
            {
                this.triggerConditions.Add(new TriggerValueVO(triggerCondition));
            }
            this.triggerActions = new List<TriggerActionVO>();
            foreach (TriggerActionVO triggerAction in src.triggerActions)
            {
                this.triggerActions.Add(new TriggerActionVO(triggerAction));
            }
        }
    }
}
