/*
 * Base class for actions. Init wraps the parameter list in a TriggerValueCollection, and
 * SetDataBank stores the shared bank and passes it down to those parameters. Subclasses implement
 * Execute as a coroutine and read typed parameters through GetParamValue. Init must run before
 * SetDataBank, because SetDataBank uses the collection that Init creates.
 */
using System;
using System.Collections.Generic;


namespace RalveZa.TriggerSystem.Impl
{
    public abstract class TriggerAction : UnityEngine.MonoBehaviour, ITriggerAction
    {
        protected ITriggerDataBankProvider dataBank;

        protected TriggerValueCollection actionParameters;

        public abstract System.Collections.IEnumerator Execute();

        public virtual void Init(List<ITriggerValue> paramList)
        {
            this.actionParameters = new TriggerValueCollection(paramList);
        }

        public void SetDataBank(ITriggerDataBankProvider triggerDataBank)
        {
            if (triggerDataBank == null)
            {
                throw new NullReferenceException("Data bank cannot be null");
            }

            dataBank = triggerDataBank;
            actionParameters.SetDataBank(this.dataBank);
        }

        /// <summary>
        /// Logs which parameter of which action failed, then rethrows the same exception unchanged.
        /// </summary>
        protected T GetParamValue<T>(int index)
        {
            try
            {
                return actionParameters.GetParamValue<T>(index);
            }
            catch (Exception)
            {
                Logger.Error("Could not get parameter " + index + " in '" + GetType().Name + "'");
                throw;
            }
        }

        public virtual void Stop() {}
    }

}
