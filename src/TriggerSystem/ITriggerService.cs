/*
 * Contract for a service that keeps trigger groups under string names and adds, removes, activates
 * and deactivates them by those names.
 */
namespace RalveZa.TriggerSystem
{
    public interface ITriggerService
    {
        void Init();

        void AddTriggerGroup(string triggerGroupName, ITriggerGroup groupToAdd);

        void RemoveTriggerGroup(string triggerGroupName);

        void ActivateTriggers(string triggerGroupName);

        void DeactivateTriggers(string triggerGroupName);
    }
}
