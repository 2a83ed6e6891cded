/*
 * Serialized form of an action: an action name plus a parameter array. The copy constructor makes
 * a deep copy by cloning each parameter VO recursively, and leaves params null when the source has
 * none.
 */
namespace RalveZa.TriggerSystem.Serialization
{
    public class TriggerActionVO : TriggerElementVO
    {
        public string action;

        public TriggerActionVO()
        {
        }

        public TriggerActionVO(TriggerActionVO src)
        {
            this.action = src.action;
            if (src.@params != null)
            {
                this.@params = new TriggerValueVO[src.@params.Length];
                for (int i = 0; i < src.@params.Length; i++)
                {
                    TriggerValueVO param = src.@params[i];
                    this.@params[i] = new TriggerValueVO(param);
                }
            }
        }
    }
}
