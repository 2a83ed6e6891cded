/*
 * Checks that the TriggerVO copy constructor copies deeply. The source shares a single param
 * object between its event, its condition and its action. Edits made through the copy must reach
 * neither the source's objects nor the copy's other lists.
 */
using System.Collections.Generic;

using RalveZa.TriggerSystem.Serialization;

using Xunit;

namespace RalveZa.TriggerSystem.Tests
{
    public class TriggerVOTests
    {
        [Fact]
        public void CopyConstructorCopiesElementsAndNestedParamsDeeply()
        {
            TriggerValueVO nested = new TriggerValueVO { func = "literal", value = 1 };
            TriggerValueVO param = new TriggerValueVO { func = "sum", @params = new[] { nested } };
            TriggerVO source = new TriggerVO
            {
                name = "T",
                triggerEvents = new List<TriggerEventVO> { new TriggerEventVO { @event = "score", @params = new[] { param } } },
                triggerConditions = new List<TriggerValueVO> { param },
                triggerActions = new List<TriggerActionVO> { new TriggerActionVO { action = "print", @params = new[] { param } } }
            };

            TriggerVO copy = new TriggerVO(source);
            copy.triggerEvents[0].@params[0].@params[0].value = 2;
            copy.triggerConditions[0].@params[0].value = 3;
            copy.triggerActions[0].@params[0].func = "other";

            Assert.Equal("T", copy.name);
            Assert.Equal("score", copy.triggerEvents[0].@event);
            Assert.Equal("print", copy.triggerActions[0].action);
            // The source's nested and param objects keep their values, so the copy holds its own
            // objects at every depth.
            Assert.Equal(1, nested.value);
            Assert.Equal("sum", param.func);
            // Editing nested through the copy's event left the copy's action param at 1, so the
            // copy's lists do not share param even where the source does.
            Assert.Equal(1, copy.triggerActions[0].@params[0].@params[0].value);
        }
    }
}
