/*
 * Describes a group of commands, with its description, shared parameters, unsolicited responses
 * (URCs) and command definitions, read from YAML. Each of the three dictionaries is a view over an
 * ignored list. Its setter clears the list and stores the key as the item's Name, and its getter
 * rebuilds a dictionary keyed by Name. If two items in a list share a Name, the getter throws
 * through ToDictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    public class AtManualCommandGroup
    {
        [YamlIgnore]
        public string Name { get; set; } = "";
        public string Desc { get; set; } = "";
        [YamlIgnore]
        public List<AtManualParameter> ParameterList { get; } = new List<AtManualParameter>();
        public Dictionary<string, AtManualParameter> Parameters
        {
            get
            {
                return ParameterList.ToDictionary(p => p.Name);
            }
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

        [YamlIgnore]
        public List<AtManualUnsolicitedResponse> UnsolicitedResponses { get; } = new List<AtManualUnsolicitedResponse>();
        /// <summary>
        /// Keys here are the URC names. The setter writes each key into the unsolicited response's
        /// Name before adding it.
        /// </summary>
        public Dictionary<string, AtManualUnsolicitedResponse> Urcs
        {
            get
            {
                return UnsolicitedResponses.ToDictionary(u => u.Name);
            }
            set
            {
                UnsolicitedResponses.Clear();
                foreach (var (name, urc) in value)
                {
                    urc.Name = name;
                    UnsolicitedResponses.Add(urc);
                }
            }
        }

        [YamlIgnore]
        public List<AtManualCommandDefinition> CommandDefinitions { get; } = new List<AtManualCommandDefinition>();
        /// <summary>
        /// Each key becomes the definition's Name. ToString later prints it in front of the
        /// definition text.
        /// </summary>
        public Dictionary<string, AtManualCommandDefinition> Commands
        {
            get
            {
                return CommandDefinitions.ToDictionary(c => c.Name);
            }
            set
            {
                CommandDefinitions.Clear();
                foreach (var (name, command) in value)
                {
                    command.Name = name;
                    CommandDefinitions.Add(command);
                }
            }
        }

        /// <summary>
        /// Each dictionary is rebuilt at every read, twice per section here. A section heading is
        /// printed only when that section has entries. The sections appear in this order: URCs,
        /// commands, parameters.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(Desc);
            if (Urcs.Count > 0)
                sb.Append("\r\n\r\nUnsolicited Responses");
            foreach (var (keyword, urc) in Urcs)
            {
                sb.Append("\r\n\r\n");
                sb.Append(keyword);
                sb.Append("\r\n    ");
                sb.Append(urc.ToString());
            }

            if (Commands.Count > 0)
                sb.Append("\r\n\r\nCommands");
            foreach (var (name, command) in Commands)
            {
                sb.Append("\r\n\r\n");
                sb.Append(name);
                sb.Append(", ");
                sb.Append(command.ToString());
            }

            if (Parameters.Count > 0)
                sb.Append("\r\n");
            foreach (var (name, parameter) in Parameters)
            {
                sb.Append("\r\n");
                sb.Append(name);
                sb.Append(": ");
                sb.Append(parameter.ToString());
            }
            return sb.ToString();
        }
    }
}
