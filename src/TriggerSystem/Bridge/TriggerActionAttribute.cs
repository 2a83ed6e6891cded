/*
 * Attribute that carries descriptive metadata for a trigger action: an id, a display name, a
 * category, documentation text and a template string. The constructor fixes all five, and they are
 * read-only afterwards.
 */
using System;


namespace RalveZa.TriggerSystem.Bridge
{
    public class TriggerActionAttribute : Attribute
    {
        public string id { get; private set; }
        public string name { get; private set; }
        public string category { get; private set; }
        public string documentation { get; private set; }
        public string template { get; private set; }
        public TriggerActionAttribute(string id, string name, string category, string documentation, string template)
        {
            this.id = id;
            this.name = name;
            this.category = category;
            this.documentation = documentation;
            this.template = template;
        }
    }
}
