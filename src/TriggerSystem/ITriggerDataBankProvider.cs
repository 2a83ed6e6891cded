using System;


namespace RalveZa.TriggerSystem
{
    /// <summary>
    /// Per-trigger name/value store. In TriggerDataBank, AddValue throws on a duplicate name and
    /// SetValue overwrites. Non-persistent names are dropped by CleanData(false); everything is
    /// dropped by CleanData(true).
    /// </summary>
    public interface ITriggerDataBankProvider
    {
        /// <summary>
        /// Add a new name/value pair into the DataBank.
        /// </summary>
        /// <param name="isPersistent">If set to true, value won't be removed when the trigger is over.</param>
        void AddValue(string name, object value, bool isPersistent);


        /// <param name="isPersistent">If set to true, value won't be removed when the trigger is over.</param>
        void SetValue(string name, object value, bool isPersistent);


        /// <summary>
        /// Retrieve data object from data bank by name and cast it to T.
        /// </summary>
        /// <exception cref="Exception"></exception>
        T GetValue<T>(string name);


        /// <summary>
        /// Remove non-persistent values
        /// </summary>
        void CleanData(bool includingPersistent);


        /// <summary>
        /// Does the name exist in the databank
        /// </summary>
        bool HasValue(string name, bool includeNonPersistent = true);
    }
}
