/*
 * Attribute giving a trigger value an id, display name, category and template string. Unlike the
 * action and event attributes, it has no documentation field, and every value is read-only after
 * construction.
 */
using System;


namespace RalveZa.TriggerSystem.Bridge
{
    public class TriggerValueAttribute : Attribute
    {
        public string id { get; private set; }
        public string name { get; private set; }
        public string category { get; private set; }
        public string template { get; private set; }

        public TriggerValueAttribute(string id, string name, string category, string template)
        {
            this.id = id;
            this.name = name;
            this.category = category;
            this.template = template;
        }
    }
}
