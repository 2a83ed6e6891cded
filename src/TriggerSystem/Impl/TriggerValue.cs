/*
 * Base class for trigger values and conditions. Init stores a parameter list and a primitive
 * value, and SetDataBank passes the shared bank on to the parameters. GetValue returns the
 * primitive cast to T; subclasses can override it to compute a result from parameters or the bank.
 */
using System;
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Impl
{
    public class TriggerValue<T> : ITriggerValue
    {
        protected ITriggerDataBankProvider dataBank;

        protected TriggerValueCollection valueParameters;

        protected object valueValue;

        public object value
        {
            get { return GetValue(); }
        }

        public virtual void Init(List<ITriggerValue> paramValues, object primitiveValue)
        {
            valueParameters = new TriggerValueCollection(paramValues);
            valueValue = primitiveValue;
        }

        public void SetDataBank(ITriggerDataBankProvider triggerDataBank)
        {
            if (triggerDataBank == null)
            {
                throw new NullReferenceException("Data bank cannot be null");
            }

            dataBank = triggerDataBank;
            valueParameters.SetDataBank(this.dataBank);
        }

        /// <summary>
        /// A failed cast is logged and yields default(T), so a bool condition holding a wrong-typed
        /// value reads as false. Other exceptions, such as unboxing a null into a value type, also
        /// return default(T) but without logging.
        /// </summary>
        public virtual T GetValue()
        {
            try
            {
                return (T)valueValue;
            }
            catch (InvalidCastException)
            {
                Logger.Error("Attempted to cast to " + typeof(T).Name + " when the type is actually " + valueValue.GetType().Name);
                return default(T);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        protected TVal GetParamValue<TVal>(int index)
        {
            return valueParameters.GetParamValue<TVal>(index);
        }

        /// <summary>
        /// Returns 0, so by default every condition takes part in CheckConditions(0).
        /// </summary>
        public virtual int GetConditionIndex()
        {
            return 0;
        }
    }

}
