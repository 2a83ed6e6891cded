/*
 * Base for action, event and value VOs, holding the nested parameter array they all share.
 */
namespace RalveZa.TriggerSystem.Serialization
{
    public abstract class TriggerElementVO
    {
        public TriggerValueVO[] @params;
    }
}
