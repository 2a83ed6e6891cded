/*
 * Checks how TriggerValueCollection and TriggerValue read values: an int read as a float, an index
 * out of range, a null parameter, a value of the wrong type, and a null data bank.
 */
using System;
using System.Collections.Generic;

using RalveZa.TriggerSystem.Impl;

using UnityEngine;
using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerValueTests
    {
        [Fact]
        public void IntParameterReadAsFloatGivesThatNumber()
        {
            TriggerValueCollection parameters = new TriggerValueCollection(new List<ITriggerValue> { TestTrigger.Literal<int>(3) });

            // The literal holds the int 3, and reading it as a float gives 3f.
            Assert.Equal(3f, parameters.GetParamValue<float>(0));
        }

        [Fact]
        public void IndexBelowZeroOrPastTheEndThrows()
        {
            TriggerValueCollection parameters = new TriggerValueCollection(new List<ITriggerValue> { TestTrigger.Literal<int>(3) });

            Assert.Throws<IndexOutOfRangeException>(() => parameters.GetParamValue<int>(-1));
            // With one parameter, only index 0 is valid; -1 and 1 both throw
            // IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => parameters.GetParamValue<int>(1));
        }

        [Fact]
        public void NullParameterOrValueOfAnotherTypeGivesTheDefault()
        {
            TriggerValueCollection parameters = new TriggerValueCollection(new List<ITriggerValue> { null });

            // A null parameter reads as default(int), 0. Likewise the string "text" in a
            // TriggerValue<int> reads as 0 rather than throwing.
            Assert.Equal(0, parameters.GetParamValue<int>(0));
            Assert.Equal(0, TestTrigger.Literal<int>("text").GetValue());
        }

        [Fact]
        public void NullDataBankThrows()
        {
            TestAction action = new GameObject("Actions").AddComponent<TestAction>();
            action.Init(new List<ITriggerValue>());

            // Values and actions both reject a null bank with NullReferenceException.
            Assert.Throws<NullReferenceException>(() => TestTrigger.Literal<int>(1).SetDataBank(null));
            Assert.Throws<NullReferenceException>(() => action.SetDataBank(null));
        }
    }
}
