/*
 * Holds one documented enum value. ToString shows the value, followed by ", " and the description
 * only when a description is present.
 */
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    public class AtManualEnumValue
    {
        [YamlIgnore]
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
        public string Desc { get; set; } = "";

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Desc))
                return Value + ", " + Desc;
            return Value;
        }
    }
}
