/*
 * YAML model of one unsolicited response: its description and its named parameters, which ToString
 * renders as help text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    public class AtManualUnsolicitedResponse
    {
        [YamlIgnore]
        public string Name { get; set; } = "";

        public string Desc { get; set; } = "";

        [YamlIgnore]
        public List<AtManualParameter> ParameterList { get; } = new List<AtManualParameter>();

        /// <summary>
        /// Same pattern as AtManualParameter.Values: get builds a fresh dictionary keyed by Name,
        /// and set writes each key into the parameter it names.
        /// </summary>
        public Dictionary<string, AtManualParameter> Parameters
        {
            get => ParameterList.ToDictionary(p => p.Name);
            set
            {
                ParameterList.Clear();
                foreach (var (name, parameter) in value)
                {
                    parameter.Name = name;
                    ParameterList.Add(parameter);
                }
            }
        }

        public override string ToString()
        {
            var text = new StringBuilder(Desc);
            // Each line is "key: " followed by AtManualParameter.ToString, so it shows the type,
            // range, enum values and description.
            foreach (var (key, value) in Parameters)
            {
                text.Append("\r\n");
                text.Append(key);
                text.Append(": ");
                text.Append(value);
            }

            return text.ToString();
        }
    }
}
