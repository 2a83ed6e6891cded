/*
 * Serialized form of a value: a function name, a raw value and nested parameter VOs, which lets
 * values form a tree. The copy constructor clones the parameter tree but keeps the same value
 * object reference.
 */
namespace RalveZa.TriggerSystem.Serialization
{
    public class TriggerValueVO : TriggerElementVO
    {
        public string func;
        public object value;

        public TriggerValueVO()
        {
        }

        public TriggerValueVO(TriggerValueVO src)
        {
            this.func = src.func;
            if (src.@params != null)
            {
                this.@params = new TriggerValueVO[src.@params.Length];
                for (int i = 0; i < src.@params.Length; i++)
                {
                    TriggerValueVO param = src.@params[i];
                    this.@params[i] = new TriggerValueVO(param);
                }
            }
            this.value = src.value;
        }
    }
}
