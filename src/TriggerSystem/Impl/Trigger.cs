/*
 * Runs one trigger as a Unity component in three phases: every event must fire, then the
 * conditions are checked, then the actions run in order as coroutines. Setup builds a fresh data
 * bank, seeds it with the trigger id, type and initial values, and hands it to every event,
 * condition and action so they all share it. Activate arms the events. OnEventFired counts and
 * disarms each fired event, and when the count reaches the number of events, the trigger checks
 * conditions and either runs the actions or clears temporary data and re-arms. Setup must run
 * before Activate, and Activate before Deactivate.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace RalveZa.TriggerSystem.Impl
{
    public class Trigger : MonoBehaviour, ITrigger
    {
        /// <summary>
        /// Ready means set up but not listening, and Active means the events are armed. Activate
        /// and Deactivate each require the other state and throw otherwise.
        /// </summary>
        private enum TriggerState
        {
            Ready,
            Active
        }

        public string triggerName
        {
            get;
            private set;
        }

        public string triggerType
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

        public ITriggerDataBankProvider dataBank
        {
            get;
            private set;
        }

        private TriggerState currentState;

        /// <summary>
        /// Events fired since the last reset; reaching events.Count ends phase 1. The count stays
        /// accurate because each event is deactivated after it fires and cannot be counted twice in
        /// one round.
        /// </summary>
        private int eventsFired;

        /// <summary>
        /// New lists are built from the setup's lists, so later changes to the TriggerSetup lists
        /// do not reach this trigger, though the element objects themselves are shared.
        /// </summary>
        public void Setup(TriggerSetup setup)
        {
            this.triggerName = setup.triggerId;
            this.triggerType = setup.triggerType;
            // Each Setup call creates a new data bank, so calling Setup again discards all earlier
            // data.
            this.dataBank = new TriggerDataBank();
            // Id and type are stored as persistent so CleanData(false) between rounds keeps them.
            // AddValue throws on a repeated name, so an initial value named TRIGGER_ID or
            // TRIGGER_TYPE, or two initial values with the same name, makes Setup throw.
            dataBank.AddValue(DefaultTriggerDatabankNames.TRIGGER_ID, triggerName, true);
            dataBank.AddValue(DefaultTriggerDatabankNames.TRIGGER_TYPE, triggerType, true);

            foreach (DataBankValue databankValue in setup.initialDatabankValues)
            {
                dataBank.AddValue(databankValue.name, databankValue.value, true);
            }

            this.events = new List<ITriggerEvent>();
            foreach (var eventItem in setup.events)
            {
                events.Add(eventItem);
                // For TriggerAction and TriggerValue elements, SetDataBank forwards the bank to
                // their parameter collection, so Init must already have been called on them before
                // Setup.
                eventItem.SetDataBank(dataBank);
            }
            this.conditions = new List<ITriggerValue>();
            foreach (var condition in setup.conditions)
            {
                conditions.Add(condition);
                condition.SetDataBank(dataBank);
            }

            this.actions = new List<ITriggerAction>();
            foreach (var actionItem in setup.actions)
            {
                actions.Add(actionItem);
                actionItem.SetDataBank(dataBank);
            }

            this.currentState = TriggerState.Ready;
        }


        public virtual void Activate()
        {
            // A second Activate without a Deactivate in between throws, because the state is
            // already Active.
            if (currentState != TriggerState.Ready)
            {
                throw new Exception("Trigger not ready!");
            }

            ResetEvents();
            currentState = TriggerState.Active;
        }

        /// <summary>
        /// Re-arms every event with this trigger as its listener and zeroes the fired count, which
        /// starts a new round of phase 1.
        /// </summary>
        protected virtual void ResetEvents()
        {
            for (int i = 0; i < events.Count; ++i)
            {
                ITriggerEvent triggerEvent = events[i];
                triggerEvent.Activate(this);
            }

            eventsFired = 0;
        }

        public virtual void Deactivate()
        {
            if (currentState != TriggerState.Active)
            {
                throw new Exception("Trigger is not active.");
            }
            for (int i = 0; i < events.Count; i++)
            {
                ITriggerEvent triggerEvent = events[i];
                triggerEvent.Deactivate();
            }
            // Action coroutines that are already running are not stopped here; ExecuteAllActions
            // checks the state when they finish and skips re-arming.
            currentState = TriggerState.Ready;
        }

        public void OnEventFired(ITriggerEvent eventFired)
        {
            // Temporary data from the partial round is cleared before throwing, both for an
            // inactive trigger and for an event that is not in the list.
            if (currentState != TriggerState.Active)
            {
                dataBank.CleanData(false);
                throw new Exception("Trigger is not active!");
            }
            if (!events.Contains(eventFired))
            {
                dataBank.CleanData(false);
                throw new Exception("Event not in list of triggers!");
            }
        
            // Disarming the event stops it from firing again this round. For example, with three
            // events the third call raises eventsFired to 3 and moves on to phase 2.
            eventFired.Deactivate();
            eventsFired++;

            Logger.Log($"[{triggerName}] Event '{eventFired.GetType().Name}' successful.", TriggerLoggerLevel.TriggerSystemVerbose);

            if (eventsFired == events.Count) //Phase 1 complete!
            {
                Logger.Log($"[{triggerName}] Phase 1 (Events) complete.", TriggerLoggerLevel.TriggerSystem);
                if (CheckConditions())
                {
                    Logger.Log($"[{triggerName}] Phase 2 (Conditions) complete.", TriggerLoggerLevel.TriggerSystem);
                    // Actions run as a coroutine on this component. The events stay disarmed until
                    // it finishes, so no new round starts while actions are running.
                    StartCoroutine(ExecuteAllActions());
                }
                else
                {
                    // A failed check drops the round's temporary values and re-arms every event
                    // for another round.
                    dataBank.CleanData(false);
                    ResetEvents();
                }
            }
        }

        /// <summary>
        /// Only conditions whose GetConditionIndex equals index are tested. Each one must be a
        /// TriggerValue&lt;bool&gt;, and the first false or non-bool condition ends the check with
        /// false. It returns true when the list is empty or when no condition matches the index.
        /// Example: with conditions at indexes 0, 1 and 0, calling with index 0 tests the first and
        /// third.
        /// </summary>
        public virtual bool CheckConditions(int index = 0)
        {
            if (conditions.Count == 0)
            {
                Logger.Log(
                    $"[{triggerName}] No conditions to check.",
                    TriggerLoggerLevel.TriggerSystemVerbose
                );
                return true;
            }

            for(int i = 0; i < conditions.Count; i++)
            {
                var condition = conditions[i];
                if (condition.GetConditionIndex() != index)
                {
                    continue;
                }
                // A condition of any other ITriggerValue type fails the whole check instead of
                // being skipped.
                TriggerValue<bool> conditionValue = condition as TriggerValue<bool>;
                if (conditionValue == null)
                {
                    Logger.Error("Condition " + condition.GetType() + " is not a boolean trigger value!");
                    return false;
                }

                if (!conditionValue.GetValue())
                {
                    Logger.Log(
                        $"[{triggerName}] Condition {i} failed ({conditionValue.GetType().FullName}).",
                        TriggerLoggerLevel.TriggerSystemVerbose
                    );
                    return false;
                }
                else
                {
                    Logger.Log(
                        $"[{triggerName}] Condition {i} succeeded ({conditionValue.GetType().Name}).",
                        TriggerLoggerLevel.TriggerSystemVerbose
                    );
                }
            }

            return true;
        }

        /// <summary>
        /// This method executes all ITriggerActions present in the current trigger. If order of execution is important, make sure all
        /// actions, events and conditions are in the exact order they need to be provided to the initializer.
        /// </summary>
        protected virtual IEnumerator ExecuteAllActions()
        {
            // Actions run one after another: each Execute coroutine finishes before the next one
            // starts.
            for (int i = 0; i < actions.Count; i++)
            {
                var action = actions[i];
                Logger.Log(
                    $"[{triggerName}] Executing action: '{action.GetType().Name}'",
                    TriggerLoggerLevel.TriggerSystemVerbose
                );
                yield return StartCoroutine(action.Execute());
            }

            // Temporary values written during the round are removed once every action has
            // finished; persistent values stay for the next round.
            dataBank.CleanData(false);
            // Re-arming only while still Active means a Deactivate during the actions leaves the
            // trigger Ready with its events disarmed.
            if (currentState == TriggerState.Active)
            {
                ResetEvents();
            }
        
            Logger.Log($"[{triggerName}] Phase 3 (Actions) complete.", TriggerLoggerLevel.TriggerSystem);
        }
    }
}
