/*
 * Describes one documented command, with its visibility, brief and description, its named
 * parameters and one or more syntax forms. Both dictionaries are views for YAML over the ignored
 * lists. Each setter writes the key back into the item, as a parameter's Name or a command's
 * Syntax, and each getter rebuilds the dictionary from the list in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    public class AtManualCommandDefinition
    {
        [YamlIgnore]
        public string Name { get; set; } = "";
        public string Visibility { get; set; } = "";
        public string Brief { get; set; } = "";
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
        public List<AtManualCommand> Commands { get; } = new List<AtManualCommand>();
        /// <summary>
        /// Syntax forms that repeat get a "$" prefix so the keys stay unique. For example, two
        /// commands whose syntax is "AT+X" are keyed "AT+X" and "$AT+X", and a third would be
        /// "$$AT+X".
        /// </summary>
        public Dictionary<string, AtManualCommand> Syntax
        {
            get
            {
                Dictionary<string, AtManualCommand> result = new Dictionary<string, AtManualCommand>();
                foreach (var command in Commands)
                {
                    var syntax = command.Syntax;
                    while (result.ContainsKey(syntax))
                        syntax = "$" + syntax;
                    result.Add(syntax, command);
                }
                return result;
            }
            // This reverses the getter: all leading "$" characters are stripped before the syntax
            // is assigned. Assigning it parses the command's Name and Parameters again.
            set
            {
                Commands.Clear();
                foreach (var (syntax, command) in value)
                {
                    var plainSyntax = syntax;
                    while (plainSyntax.StartsWith("$"))
                        plainSyntax = plainSyntax.Substring(1, plainSyntax.Length - 1);
                    command.Syntax = plainSyntax;
                    Commands.Add(command);
                }
            }
        }

        /// <summary>
        /// The output goes in this order: visibility in parentheses, brief, description, then each
        /// syntax form with its text, and last each parameter as "name: text".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(Visibility))
                sb.Append("(" + Visibility + ") ");
            sb.Append(Brief);
            if (!string.IsNullOrEmpty(Desc))
            {
                sb.Append("\r\n");
                sb.Append(Desc);
                sb.Append("\r\n");
            }
            foreach (var command in Commands)
            {
                sb.Append("\r\n");
                sb.Append(command.Syntax);
                sb.Append("\r\n    ");
                sb.Append(command.ToString());
            }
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
