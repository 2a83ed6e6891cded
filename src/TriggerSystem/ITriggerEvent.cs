namespace RalveZa.TriggerSystem
{
    public interface ITriggerEvent : ITriggerElement
    {
        /// <summary>
        /// Arms the event for this trigger. When it fires, Trigger expects OnEventFired with this
        /// same instance, or it throws.
        /// </summary>
        void Activate(ITrigger trigger);

        void Deactivate();

        /// <summary>
        /// ITriggerDataBankProvider is a data source for all events/conditions/actions in a trigger. Events write results to
        /// the data bank as they fire, and Conditions/Actions read from the DB and make decisions. This data acts like a
        /// global variable that has expiry time.
        /// </summary>
        void SetDataBank(ITriggerDataBankProvider triggerDataBank);
    }
}
