/*
 * Holds one AT manual parameter in the form read from and written to YAML and renders it as
 * readable help text. Name and EnumValues are skipped by YamlDotNet. Enum values travel through
 * the Values dictionary instead, whose keys become the value names. ToString combines type, range,
 * enum values and description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    public class AtManualParameter
    {
        [YamlIgnore]
        public string Name { get; set; } = "";

        public string Desc { get; set; } = "";

        public string Type { get; set; } = "";

        public string Default { get; set; } = "";

        public string Range { get; set; } = "";

        [YamlIgnore]
        public List<AtManualEnumValue> EnumValues { get; } = new();

        /// <summary>
        /// Each get builds a new dictionary, so adding to the returned one leaves EnumValues
        /// unchanged. Two values with the same Name make ToDictionary throw. Set clears the list
        /// and stamps each key onto its value object as its Name.
        /// </summary>
        public Dictionary<string, AtManualEnumValue> Values
        {
            get => EnumValues.ToDictionary(value => value.Name);
            set
            {
                EnumValues.Clear();
                foreach (var (name, enumValue) in value)
                {
                    enumValue.Name = name;
                    EnumValues.Add(enumValue);
                }
            }
        }

        public override string ToString()
        {
            var text = new StringBuilder(Type);
            // Only a range written as "low..high" is shown. For example, Type "integer" with Range
            // "0..255" gives "integer [0-255]". A range without ".." adds nothing.
            var index = Range.IndexOf("..", StringComparison.InvariantCulture);
            if (index != -1)
            {
                text.Append(" [");
                text.Append(Range[..index]);
                text.Append("-");
                text.Append(Range[(index + 2)..]);
                text.Append("]");
            }

            foreach (var (key, value) in Values)
            {
                text.Append("\r\n    ");
                text.Append(key);
                text.Append(" ");
                text.Append(value);
            }

            if (!string.IsNullOrEmpty(Desc))
            {
                text.Append("\r\n    ");
                text.Append(Desc);
            }

            return text.ToString();
        }
    }
}
