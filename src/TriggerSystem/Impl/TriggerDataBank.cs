/*
 * Name-to-object store shared by one trigger's events, conditions and actions. Every value lives
 * in one dictionary, and names stored as non-persistent are also listed in tempDataNames.
 * CleanData(false) removes only those listed names, while CleanData(true) empties everything.
 */
using System;
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Impl
{
    public class TriggerDataBank : ITriggerDataBankProvider
    {
        private Dictionary<string, object> triggerGroupData;
        private List<string> tempDataNames;

        public TriggerDataBank()
        {
            this.triggerGroupData = new Dictionary<string, object>();
            this.tempDataNames = new List<string>();
        }

        public void AddValue(string name, object value, bool isPersistent)
        {
            if (triggerGroupData.ContainsKey(name))
            {
                throw new ArgumentException($"Value with name '{name}' already exists.", nameof(name));
            }
            SetValue(name, value, isPersistent);
        }

        public void SetValue(string name, object value, bool isPersistent)
        {
            triggerGroupData[name] = value;

            // Setting an existing temporary name again with isPersistent true leaves it listed, so
            // CleanData(false) still removes it. A persistent name set again with isPersistent
            // false becomes temporary.
            if (!isPersistent && !tempDataNames.Contains(name))
            {
                tempDataNames.Add(name);
            }
        }

        public T GetValue<T>(string name)
        {
            if (!triggerGroupData.ContainsKey(name))
            {
                throw new Exception("There is no data stored with name '" + name + "'");
            }

            // This is a direct cast, so a mismatched type such as a stored int read as float
            // throws InvalidCastException, and a stored null read as a value type also throws.
            return (T)triggerGroupData[name];
        }

        public void CleanData(bool includingPersistent)
        {
            if (includingPersistent)
            {
                triggerGroupData.Clear();
                tempDataNames.Clear();
            }
            else
            {
                for (int i = 0; i < tempDataNames.Count; ++i)
                {
                    string name = tempDataNames[i];
                    triggerGroupData.Remove(name);
                }
                tempDataNames.Clear();
            }
        }

        public bool HasValue(string name, bool includeNonPersistent = true)
        {
            return triggerGroupData.ContainsKey(name) && (includeNonPersistent || !tempDataNames.Contains(name));
        }

    }
}
