/*
 * Runs a named group through TriggerService from activation to removal. TestDataLoader builds, for
 * each script, a trigger with an always-true condition and one EVENT TestEvent. It keeps the
 * events and triggers so the test can fire the events and read each trigger's runs.
 */
using System.Collections.Generic;

using RalveZa.TriggerSystem.Impl;

using UnityEngine;
using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerServiceTests
    {
        private class TestDataLoader : ITriggerDataLoader
        {
            public List<TestEvent> events { get; private set; } = new List<TestEvent>();
            public List<ITrigger> triggers { get; private set; } = new List<ITrigger>();

            private GameObject triggerContainer;
            private List<TriggerScriptInfo> triggerInfos;

            public void Init(GameObject triggerContainer, GameObject actionContainer, List<TriggerScriptInfo> triggerIds)
            {
                this.triggerContainer = triggerContainer;
                this.triggerInfos = triggerIds;
            }

            /// <summary>
            /// Appends to the kept triggers list and returns that same list, so the test sees
            /// exactly what the group was given.
            /// </summary>
            public List<ITrigger> LoadTriggers()
            {
                foreach (TriggerScriptInfo info in triggerInfos)
                {
                    TestEvent triggerEvent = new TestEvent("EVENT");
                    events.Add(triggerEvent);
                    triggers.Add(TestTrigger.Create(triggerContainer, info.triggerScriptId, TestTrigger.Literal<bool>(true), triggerEvent));
                }
                return triggers;
            }
        }

        [Fact]
        public void SwitchesNamedGroupOnAndOff()
        {
            TestDataLoader loader = new TestDataLoader();
            loader.Init(new GameObject("Triggers"), new GameObject("Actions"),
                new List<TriggerScriptInfo> { new TriggerScriptInfo("A"), new TriggerScriptInfo("B") });
            TriggerService service = new TriggerService();
            service.Init();
            service.AddTriggerGroup("Level1", new TriggerGroup("Level1", loader));

            service.ActivateTriggers("Level1");
            // Firing only B's event runs only B. The recorded "B x 7" is B's id, the fired value x
            // and INITIAL 7.
            loader.events[1].Fire("x");
            Assert.Empty(TestTrigger.Runs((Trigger)loader.triggers[0]));
            Assert.Equal(new[] { "B x 7" }, TestTrigger.Runs((Trigger)loader.triggers[1]));

            service.DeactivateTriggers("Level1");
            // Deactivation unbinds every event. The firings that follow are therefore ignored
            // inside TestEvent.Fire, and both run lists stay as they were.
            Assert.All(loader.events, triggerEvent => Assert.Null(triggerEvent.trigger));
            loader.events[0].Fire("y");
            loader.events[1].Fire("y");
            Assert.Empty(TestTrigger.Runs((Trigger)loader.triggers[0]));
            Assert.Single(TestTrigger.Runs((Trigger)loader.triggers[1]));

            service.RemoveTriggerGroup("Level1");
            // After removal the name is gone, so the dictionary lookup throws.
            Assert.Throws<KeyNotFoundException>(() => service.ActivateTriggers("Level1"));
        }
    }
}
