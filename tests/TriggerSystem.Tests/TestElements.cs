/*
 * Builds blocks for the trigger tests. TestEvent writes its fired value into the bank and notifies
 * its trigger, while TestAction records what the bank held when it ran. TestTrigger.Create joins
 * these with a condition into a Trigger holding INITIAL = 7, and Runs reads back what the action
 * recorded. With id T, a fired EVENT "a" and INITIAL 7, a run records "T a 7".
 */
using System.Collections;
using System.Collections.Generic;

using RalveZa.TriggerSystem.Impl;

using UnityEngine;

namespace RalveZa.TriggerSystem.Tests
{
    /// <summary>
    /// Writes the value it is fired with into the data bank, non-persistent, under its own name.
    /// </summary>
    public class TestEvent : ITriggerEvent
    {
        public string valueName { get; private set; }
        /// <summary>
        /// Non-null only while armed; Fire does nothing when it is null.
        /// </summary>
        public ITrigger trigger { get; private set; }
        /// <summary>
        /// Counts Activate calls; the trigger tests use it to see the trigger re-arm its events
        /// after running.
        /// </summary>
        public int activations { get; private set; }

        private ITriggerDataBankProvider dataBank;

        public TestEvent(string valueName)
        {
            this.valueName = valueName;
        }

        public void Activate(ITrigger trigger)
        {
            this.trigger = trigger;
            activations++;
        }

        public void Deactivate()
        {
            trigger = null;
        }

        public void SetDataBank(ITriggerDataBankProvider triggerDataBank)
        {
            dataBank = triggerDataBank;
        }

        public void Fire(string value)
        {
            if (trigger != null)
            {
                dataBank.SetValue(valueName, value, false);
                trigger.OnEventFired(this);
            }
        }
    }

    /// <summary>
    /// Records its parameter 0, the data bank's EVENT and INITIAL values each time it runs.
    /// </summary>
    public class TestAction : TriggerAction
    {
        /// <summary>
        /// One entry per Execute, in run order.
        /// </summary>
        public List<string> runs { get; private set; } = new List<string>();

        public override IEnumerator Execute()
        {
            runs.Add(GetParamValue<string>(0) + " " + dataBank.GetValue<string>("EVENT") + " " + dataBank.GetValue<int>("INITIAL"));
            yield break;
        }
    }

    public class IndexedCondition : TriggerValue<bool>
    {
        private readonly int index;

        public IndexedCondition(int index)
        {
            this.index = index;
        }

        /// <summary>
        /// Lets a test place the condition under any index that CheckConditions filters on.
        /// </summary>
        public override int GetConditionIndex()
        {
            return index;
        }
    }

    public static class TestTrigger
    {
        /// <summary>
        /// T is the type the value is read as; value may be of another type, which the value tests
        /// show reads back as T's default.
        /// </summary>
        public static TriggerValue<T> Literal<T>(object value)
        {
            TriggerValue<T> literal = new TriggerValue<T>();
            literal.Init(new List<ITriggerValue>(), value);
            return literal;
        }

        /// <summary>
        /// A trigger with the given condition and events, INITIAL = 7 in its data bank and one TestAction whose parameter is its id.
        /// </summary>
        public static Trigger Create(GameObject container, string id, ITriggerValue condition, params TestEvent[] events)
        {
            TestAction action = container.AddComponent<TestAction>();
            action.Init(new List<ITriggerValue> { Literal<string>(id) });

            TriggerSetup setup = new TriggerSetup(id, "Test", new List<DataBankValue> { new DataBankValue("INITIAL", 7) });
            setup.events.AddRange(events);
            setup.conditions.Add(condition);
            setup.actions.Add(action);

            Trigger trigger = container.AddComponent<Trigger>();
            trigger.Setup(setup);
            return trigger;
        }

        public static List<string> Runs(Trigger trigger)
        {
            // Assumes the first action is the TestAction that Create added. Actions appended
            // later, as in the state tests, leave it first.
            return ((TestAction)trigger.actions[0]).runs;
        }
    }
}
