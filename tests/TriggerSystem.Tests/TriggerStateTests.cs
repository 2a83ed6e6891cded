using System;

using RalveZa.TriggerSystem.Impl;

using UnityEngine;
using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerStateTests
    {
        private readonly TestEvent triggerEvent = new TestEvent("EVENT");
        private readonly Trigger trigger;

        public TriggerStateTests()
        {
            trigger = TestTrigger.Create(new GameObject("Triggers"), "T", TestTrigger.Literal<bool>(true), triggerEvent);
        }

        [Fact]
        public void ActivateWhenActiveAndDeactivateWhenNotActiveThrow()
        {
            Assert.Throws<Exception>(() => trigger.Deactivate());
            trigger.Activate();
            Assert.Throws<Exception>(() => trigger.Activate());
        }

        [Fact]
        public void EventFiredOnInactiveTriggerThrowsAndCleans()
        {
            trigger.dataBank.SetValue("EVENT", "a", false);

            Assert.Throws<Exception>(() => trigger.OnEventFired(triggerEvent));
            Assert.False(trigger.dataBank.HasValue("EVENT"));
        }

        [Fact]
        public void EventNotOfTheTriggerThrowsAndCleans()
        {
            trigger.Activate();
            trigger.dataBank.SetValue("EVENT", "a", false);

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
    }
}
