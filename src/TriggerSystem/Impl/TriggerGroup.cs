/*
 * Holds the triggers that a data loader produces at construction, and activates or deactivates all
 * of them in list order.
 */
using System.Collections.Generic;

using UnityEngine;


namespace RalveZa.TriggerSystem.Impl
{
    public class TriggerGroup : ITriggerGroup
    {
        public string groupName
        {
            get;
            private set;
        }

        private List<ITrigger> triggers = new List<ITrigger>();

        public TriggerGroup(string name, ITriggerDataLoader triggerDataLoader)
        {
            this.groupName = name;
            LoadTriggers(triggerDataLoader);
        }

        public void ActivateTriggers()
        {
            // With Trigger, Activate throws unless the trigger is Ready, so an exception from one
            // trigger stops the loop and leaves the triggers after it untouched.
            for (int i = 0; i < triggers.Count; i++)
            {
                ITrigger trigger = triggers[i];
                trigger.Activate();
            }
        }

        public void DeactivateTriggers()
        {
            for (int i = 0; i < triggers.Count; i++)
            {
                ITrigger trigger = triggers[i];
                trigger.Deactivate();
            }
        }

        private void LoadTriggers(ITriggerDataLoader triggerDataLoader)
        {
            List<ITrigger> loadedList = triggerDataLoader.LoadTriggers();
            // A null result keeps the initial empty list, so the group still works with no
            // triggers.
            if (loadedList != null)
            {
                triggers = loadedList;
            }
        }
    }

}
