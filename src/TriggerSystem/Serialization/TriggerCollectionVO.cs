/*
 * Serialized collection of triggers with string properties for id, type, path, name, description
 * and variation. triggers is a public field rather than a property, and nothing here fills or
 * checks any of these members.
 */
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Serialization
{
    public class TriggerCollectionVO
    {
        public string id
        {
            get;
            set;
        }

        public string type
        {
            get;
            set;
        }

        public string path
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public string description
        {
            get;
            set;
        }

        public string variation
        {
            get;
            set;
        }

        public List<TriggerVO> triggers;
    }
}
