using UnityEngine;


namespace RalveZa.TriggerSystem.Serialization
{
    /// <summary>
    /// This interface defines a generic trigger action creation class. It is given a action VO and its parameter VOs, and the TriggerAction container and
    /// creates a new instance for the action.
    /// </summary>
    public interface ITriggerActionCreator
    {
        void Init();

        /// <summary>
        /// TriggerAction is a MonoBehaviour, which needs a GameObject to live on.
        /// </summary>
        ITriggerAction CreateAction(TriggerActionVO action, GameObject actionContainer);
    }
}
