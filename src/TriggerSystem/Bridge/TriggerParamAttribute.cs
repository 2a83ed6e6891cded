/*
 * Attribute pairing a parameter index with documentation text for that parameter. Both are fixed
 * at construction.
 */
using System;

namespace RalveZa.TriggerSystem.Bridge
{
    public class TriggerParamAttribute : Attribute
    {
        public int paramIndex { get; private set; }
        public string paramDocumentation { get; private set; }

        public TriggerParamAttribute(int paramIndex, string paramDocumentation)
        {
            this.paramIndex = paramIndex;
            this.paramDocumentation = paramDocumentation;
        }
    }
}
