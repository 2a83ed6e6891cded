/*
 * Follows a trigger with two events through two firing rounds. The action runs only once both
 * events have fired. Afterwards the non-persistent event values are cleaned, while INITIAL and the
 * trigger id remain, and both events are re-armed.
 */
using RalveZa.TriggerSystem.Impl;

using UnityEngine;
using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerTests
    {
        [Fact]
        public void RunsActionOnceAllEventsFiredThenCleansAndRearms()
        {
            TestEvent first = new TestEvent("EVENT");
            TestEvent second = new TestEvent("OTHER");
            Trigger trigger = TestTrigger.Create(new GameObject("Triggers"), "HighScore", TestTrigger.Literal<bool>(true), first, second);
            trigger.Activate();

            first.Fire("a");
            // One of two events fired is not enough to run the action.
            Assert.Empty(TestTrigger.Runs(trigger));

            second.Fire("b");
            // The run reads EVENT "a" from the first event, along with INITIAL 7 and the id
            // HighScore.
            Assert.Equal(new[] { "HighScore a 7" }, TestTrigger.Runs(trigger));
            Assert.False(trigger.dataBank.HasValue("EVENT"));
            Assert.False(trigger.dataBank.HasValue("OTHER"));
            Assert.Equal(7, trigger.dataBank.GetValue<int>("INITIAL"));
            Assert.Equal("HighScore", trigger.dataBank.GetValue<string>(DefaultTriggerDatabankNames.TRIGGER_ID));
            // Two activations each: one from Activate and one from the re-arm after the run.
            Assert.Equal(2, first.activations);
            Assert.Equal(2, second.activations);

            first.Fire("c");
            second.Fire("d");
            // After re-arming, a second full round runs the action again with the new EVENT value
            // c.
            Assert.Equal(new[] { "HighScore a 7", "HighScore c 7" }, TestTrigger.Runs(trigger));
        }
    }
}
