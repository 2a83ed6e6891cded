using System;
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Impl
{
    /// <summary>
    /// This class handles all the logic associated with an list of ITriggerElements.
    /// </summary>
    public class TriggerValueCollection
    {
        protected readonly List<ITriggerValue> parameters;

        /// <summary>
        /// The list is kept by reference. A null list is allowed here and fails only in
        /// GetParamValue.
        /// </summary>
        public TriggerValueCollection(List<ITriggerValue> paramList)
        {
            parameters = paramList;
        }

        /// <summary>
        /// Passes the provided data bank into all associated ITriggerElements.
        /// </summary>
        public void SetDataBank(ITriggerDataBankProvider triggerDataBank)
        {
            if (parameters != null)
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    ITriggerValue parameter = parameters[i];
                    // Null entries are skipped here and read back as default(T).
                    if (parameter != null)
                    {
                        parameter.SetDataBank(triggerDataBank);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the ITriggerElement at the provided index, and casts it to type T. Will throw an exception if the casting fails.
        /// </summary>
        public T GetParamValue<T>(int index)
        {
            if (parameters == null)
            {
                throw new Exception("Event parameters are null!");
            }

            if (index < 0)
            {
                throw new IndexOutOfRangeException("Index cannot be < 0");
            }
            if (index >= parameters.Count)
            {
                throw new IndexOutOfRangeException("Index out of range: " + index + " >= " + parameters.Count);
            }

            ITriggerValue value = parameters[index];
            // Example: a null slot read as float returns 0.
            if (value == null) return default(T);

            try
            {
                //Allow for setting of 'int' values through 'float' number literal triggers
                object val = value.value;
                // Only int to float is widened. Example: an int 3 read as float returns 3f, while
                // a float read as int still throws.
                if (val is int && typeof(T) == typeof(float))
                {
                    int intValue = (int)val;
                    float floatValue = intValue;
                    return (T)(object)floatValue;
                }

                return (T)value.value;
            }
            catch (InvalidCastException)
            {
                // Errors are logged and rethrown, unlike TriggerValue.GetValue, which returns a
                // default instead.
                Logger.Error("Attempting to cast to " + typeof(T).Name + " but value is actually " + parameters[index].value.GetType().Name);
                throw;
            }
            catch (Exception e)
            {
                Logger.Error("Error while attempting to grab param " + index + "(" + typeof(T).Name + "): " + e.Message);
                throw;
            }
        }
    }
}
