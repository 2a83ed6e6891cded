/*
 * Contract a trigger fulfils: setup from a TriggerSetup, activation and deactivation, a callback
 * when one of its events fires, and condition checking by index.
 */
namespace RalveZa.TriggerSystem
{
    public interface ITrigger
    {
        string triggerName
        {
            get;
        }

        string triggerType
        {
            get;
        }

        void Setup(TriggerSetup setup);

        void Activate();

        void Deactivate();

        void OnEventFired(ITriggerEvent eventFired);

        bool CheckConditions(int index = 0);
    }
}
