/*
 * Attribute holding documentation text, a data bank value name and a persistent flag. The
 * constructor sets all three once, and they are exposed through read-only properties.
 */
using System;


namespace RalveZa.TriggerSystem.Bridge
{
    public class TriggerDataBankAttribute : Attribute
    {
        public string documentation { get; private set; }
        public string databankValueName { get; private set; }
        public bool persistent { get; private set; }

        public TriggerDataBankAttribute(string documentation, string databankValueName, bool persistent)
        {
            this.documentation = documentation;
            this.databankValueName = databankValueName;
            this.persistent = persistent;
        }
    }
}
