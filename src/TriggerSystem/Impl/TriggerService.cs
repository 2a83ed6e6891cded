/*
 * Keeps trigger groups in a dictionary keyed by name and forwards activation and deactivation to
 * the named group. Init must run before any other call, since it creates the dictionary.
 */
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Impl
{
    public class TriggerService : ITriggerService
    {
        private Dictionary<string, ITriggerGroup> triggerGroups;

        public void Init()
        {
            triggerGroups = new Dictionary<string, ITriggerGroup>();
        }

        public void AddTriggerGroup(string triggerGroupName, ITriggerGroup groupToAdd)
        {
            // A name already present throws ArgumentException.
            triggerGroups.Add(triggerGroupName, groupToAdd);
        }

        public void RemoveTriggerGroup(string triggerGroupName)
        {
            // Removing an absent name does nothing.
            triggerGroups.Remove(triggerGroupName);
        }

        public void ActivateTriggers(string triggerGroupName)
        {
            // An unknown name, including one just removed, throws KeyNotFoundException.
            triggerGroups[triggerGroupName].ActivateTriggers();
        }

        public void DeactivateTriggers(string triggerGroupName)
        {
            triggerGroups[triggerGroupName].DeactivateTriggers();
        }
    }
}
