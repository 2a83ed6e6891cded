/*
 * Checks how a trigger treats its conditions: a false condition blocks the actions,
 * CheckConditions(n) looks only at conditions reporting index n, and a condition whose value is
 * not a bool fails the check.
 */
using System.Collections.Generic;

using RalveZa.TriggerSystem.Impl;

using UnityEngine;
using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class ConditionTests
    {
        [Fact]
        public void FalseConditionStopsActionsCleansAndRearms()
        {
            TestEvent triggerEvent = new TestEvent("EVENT");
            Trigger trigger = TestTrigger.Create(new GameObject("Triggers"), "T", TestTrigger.Literal<bool>(false), triggerEvent);
            trigger.Activate();

            triggerEvent.Fire("a");

            // No action ran, the non-persistent EVENT value was still cleaned, and the event stays
            // bound to the trigger, so it can fire again.
            Assert.Empty(TestTrigger.Runs(trigger));
            Assert.False(trigger.dataBank.HasValue("EVENT"));
            Assert.Same(trigger, triggerEvent.trigger);
        }

        [Fact]
        public void ChecksOnlyConditionsOfTheIndexAsked()
        {
            // The condition is false but reports index 1. Checking index 0 skips it and passes,
            // while checking index 1 evaluates it and fails.
            IndexedCondition condition = new IndexedCondition(1);
            condition.Init(new List<ITriggerValue>(), false);
            Trigger trigger = TestTrigger.Create(new GameObject("Triggers"), "T", condition);

            Assert.True(trigger.CheckConditions(0));
            Assert.False(trigger.CheckConditions(1));
        }

        [Fact]
        public void ConditionNotBooleanFailsTheCheck()
        {
            // The literal holds an int, so reading it as the condition's bool result fails the
            // check rather than passing.
            Trigger trigger = TestTrigger.Create(new GameObject("Triggers"), "T", TestTrigger.Literal<int>(1));

            Assert.False(trigger.CheckConditions());
        }
    }
}
