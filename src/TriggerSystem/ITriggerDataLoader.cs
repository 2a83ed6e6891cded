using System.Collections.Generic;

using UnityEngine;

using RalveZa.TriggerSystem.Impl;

namespace RalveZa.TriggerSystem
{
    /// <summary>
    /// This is the interface defining a TriggerDataLoader
    /// </summary>
    public interface ITriggerDataLoader
    {
        void Init(GameObject triggerContainer, GameObject actionContainer, List<TriggerScriptInfo> triggerIds);

        /// <summary>
        /// If this returns null, TriggerGroup keeps an empty trigger list instead.
        /// </summary>
        List<ITrigger> LoadTriggers();

    }
}
