using System.Collections.Generic;
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// A response syntax from the manual, kept as an optional name and its comma separated
    /// parameters.
    /// </summary>
    public class AtManualResponse
    {
        [YamlIgnore]
        public string Syntax
        {
            get
            {
                if (!string.IsNullOrEmpty(Name))
                {
                    // AT UART Protocol Description Ver 1.0
                    return Name + ":" + string.Join(",", Parameters);
                }
                return string.Join(",", Parameters);
            }
            // "+X:a,b" sets Name to "+X" and Parameters to a and b; only the first colon ends the
            // name. Without a colon, Name keeps its previous value and the whole text is split on
            // commas.
            set
            {
                var split = value.Split(new[] { ':' }, 2);
                if (split.Length < 2)
                {
                    // some responses use no names for their arguments
                    split = value.Split(new[] { ',' });
                }
                else
                {
                    Name = split[0];
                    split = split[1].Split(new[] { ',' });
                }
                Parameters.Clear();
                Parameters.AddRange(split);
            }
        }

        [YamlIgnore]
        public string Name { get; set; } = "";

        [YamlIgnore]
        public List<string> Parameters { get; } = new List<string>();

        public string Desc { get; set; } = "";

        public override string ToString()
        {
            return Desc;
        }
    }
}
