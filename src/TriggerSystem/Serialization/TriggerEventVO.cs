/*
 * Serialized form of an event: an event name plus parameters. The copy constructor deep-copies
 * every parameter VO and keeps params null when the source's array is null.
 */
namespace RalveZa.TriggerSystem.Serialization
{
    public class TriggerEventVO : TriggerElementVO
    {
        public string @event;

        public TriggerEventVO()
        {
        }

        public TriggerEventVO(TriggerEventVO src)
        {
            this.@event = src.@event;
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
