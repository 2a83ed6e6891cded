/*
 * Exercises TriggerDataBank directly. Each test gets a fresh bank holding a persistent KEPT = 1
 * and a non-persistent TEMP = 2. The tests cover duplicate and missing names, HasValue with
 * non-persistent values left out, and CleanData in both modes.
 */
using System;

using RalveZa.TriggerSystem.Impl;

using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerDataBankTests
    {
        private readonly TriggerDataBank dataBank = new TriggerDataBank();

        public TriggerDataBankTests()
        {
            dataBank.AddValue("KEPT", 1, true);
            dataBank.AddValue("TEMP", 2, false);
        }

        [Fact]
        public void AddingANameTwiceOrGettingAMissingOneThrows()
        {
            Assert.Throws<ArgumentException>(() => dataBank.AddValue("KEPT", 3, true));
            // Assert.Throws matches the exact type, so a missing name must throw Exception itself,
            // not a subclass.
            Assert.Throws<Exception>(() => dataBank.GetValue<int>("MISSING"));
        }

        [Fact]
        public void HasValueLeavesOutNonPersistentValuesWhenAsked()
        {
            Assert.True(dataBank.HasValue("TEMP"));
            // With false as the second argument, non-persistent values count as absent.
            Assert.False(dataBank.HasValue("TEMP", false));
        }

        [Fact]
        public void CleanDataRemovesNonPersistentValuesOrAll()
        {
            dataBank.CleanData(false);
            Assert.False(dataBank.HasValue("TEMP"));
            Assert.Equal(1, dataBank.GetValue<int>("KEPT"));

            dataBank.CleanData(true);
            Assert.False(dataBank.HasValue("KEPT"));
        }
    }
}
