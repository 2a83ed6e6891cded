/*
 * Covers how a trigger reacts to being in the wrong state: double activation, deactivation when
 * inactive, events fired while inactive or from outside the trigger, and deactivation from inside
 * its own action. Each test gets a fresh, inactive trigger with one EVENT TestEvent and a true
 * condition.
 */
using System;
using System.Collections;

using RalveZa.TriggerSystem.Impl;

using UnityEngine;
using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerStateTests
    {
        /// <summary>
        /// Deactivates the trigger in the middle of its own action run.
        /// </summary>
        private class DeactivatingAction : TriggerAction
        {
            public Trigger trigger { get; set; }

            public override IEnumerator Execute()
            {
                trigger.Deactivate();
                yield break;
            }
        }

        private readonly TestEvent triggerEvent = new TestEvent("EVENT");
        private readonly Trigger trigger;

        public TriggerStateTests()
        {
            trigger = TestTrigger.Create(new GameObject("Triggers"), "T", TestTrigger.Literal<bool>(true), triggerEvent);
        }

        [Fact]
        public void ActivateWhenActiveAndDeactivateWhenNotActiveThrow()
        {
            // The trigger starts inactive, so Deactivate throws, and after Activate a second
            // Activate throws.
            Assert.Throws<Exception>(() => trigger.Deactivate());
            trigger.Activate();
            Assert.Throws<Exception>(() => trigger.Activate());
        }

        [Fact]
        public void EventFiredOnInactiveTriggerThrowsAndCleans()
        {
            trigger.dataBank.SetValue("EVENT", "a", false);

            // Even when OnEventFired throws because the trigger is inactive, the non-persistent
            // EVENT value is cleaned.
            Assert.Throws<Exception>(() => trigger.OnEventFired(triggerEvent));
            Assert.False(trigger.dataBank.HasValue("EVENT"));
        }

        [Fact]
        public void EventNotOfTheTriggerThrowsAndCleans()
        {
            trigger.Activate();
            trigger.dataBank.SetValue("EVENT", "a", false);

            // An event the trigger does not own is rejected before any action runs, and the bank
            // is still cleaned.
            Assert.Throws<Exception>(() => trigger.OnEventFired(new TestEvent("EVENT")));
            Assert.False(trigger.dataBank.HasValue("EVENT"));
            Assert.Empty(TestTrigger.Runs(trigger));
        }

        [Fact]
        public void DeactivateDeactivatesEveryEvent()
        {
            trigger.Activate();
            trigger.Deactivate();

            Assert.Null(triggerEvent.trigger);
        }

        [Fact]
        public void TriggerDeactivatedWhileItsActionsRunStaysDisarmed()
        {
            DeactivatingAction action = new GameObject("Actions").AddComponent<DeactivatingAction>();
            action.trigger = trigger;
            // Appended after the TestAction, so the TestAction still records its run before this
            // action deactivates the trigger.
            trigger.actions.Add(action);
            trigger.Activate();

            triggerEvent.Fire("a");

            Assert.Single(TestTrigger.Runs(trigger));
            // The trigger does not re-arm the event after a run during which it was deactivated.
            Assert.Null(triggerEvent.trigger);
        }
    }
}
