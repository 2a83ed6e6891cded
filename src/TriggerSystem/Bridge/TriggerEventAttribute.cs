/*
 * Attribute describing a trigger event. It has the same id, name, category, documentation and
 * template fields as the action attribute, plus a signal type. The constructor sets every value
 * once.
 */
using System;


namespace RalveZa.TriggerSystem.Bridge
{
    public class TriggerEventAttribute : Attribute
    {
        public string id { get; private set; }
        public string name { get; private set; }
        public string category { get; private set; }
        public string documentation { get; private set; }
        public string template { get; private set; }
        /// <summary>
        /// Type object given by whoever applies the attribute; this class only stores it and does
        /// not read or check it.
        /// </summary>
        public Type signalType { get; private set; }

        public TriggerEventAttribute(string id,
                                     string name,
                                     string category,
                                     string documentation,
                                     string template,
                                     Type signalType)
        {
            this.id = id;
            this.name = name;
            this.documentation = documentation;
            this.category = category;
            this.template = template;
            this.signalType = signalType;
        }
    }
}
