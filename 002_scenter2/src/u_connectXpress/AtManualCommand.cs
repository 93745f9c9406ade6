/*
 * Describes one documented form of a command: a name with named parameters, a description and its
 * possible responses, as loaded from YAML. Syntax is the serialized key. Setting it parses the
 * name and parameters, and reading it joins them back. Command builds the same shape from the
 * parameters' current values instead of their names. Responses is the YAML-facing dictionary view
 * of ResponseList. Its setter copies each key into the response's Syntax.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace s_center2.u_connectXpress
{
    public class AtManualCommand
    {
        [YamlIgnore]
        public string Name { get; set; } = "";
        [YamlIgnore]
        public List<AtManualParameterValue> Parameters { get; } = new List<AtManualParameterValue>();
        [YamlIgnore]
        public string Syntax
        {
            // Joins parameter names, not values. With no parameters, only the name is returned and
            // no '=' is added.
            get
            {
                var parameters = string.Join(",", Parameters.Select(p => p.Parameter));
                if (!string.IsNullOrEmpty(parameters))
                    return Name + "=" + parameters;
                return Name;
            }
            // For example, "AT+X=<a>,<b>" gives Name "AT+X" and parameters "<a>" at index 0 and
            // "<b>" at index 1. A string without '=' becomes the name and leaves Parameters empty.
            // Any text after a second '=' is dropped.
            set
            {
                var split = value.Split("=");
                Parameters.Clear();
                if (split.Length < 2)
                {
                    Name = value;
                    return;
                }
                Name = split[0];
                split = split[1].Split(",");
                for (int i = 0; i < split.Length; i++)
                    Parameters.Add(new AtManualParameterValue(split[i], i));
            }
        }

        [YamlIgnore]
        public string Command
        {
            get
            {
                if (Parameters.Count > 0)
                    return Name + "=" + string.Join(",", Parameters.Select(p => p.Value));
                else
                    return Name;
            }
        }

        public string Desc { get; set; } = "";

        [YamlIgnore]
        public List<AtManualResponse> ResponseList { get; } = new List<AtManualResponse>();
        /// <summary>
        /// The getter builds a new dictionary keyed by Syntax on each read, and ToDictionary throws
        /// if two responses share the same Syntax.
        /// </summary>
        public Dictionary<string, AtManualResponse> Responses 
        {
            get
            {
                return ResponseList.ToDictionary(r => r.Syntax);
            }
            set
            {
                ResponseList.Clear();
                foreach (var (syntax, response) in value)
                {
                    response.Syntax = syntax;
                    ResponseList.Add(response);
                }
            }
        }

        private bool isEditable = true;
        [YamlIgnore]
        public bool IsEditable
        {
            get => isEditable;
            // Each parameter receives the new flag together with its position in the list.
            set
            {
                isEditable = value;
                for (int i = 0; i < Parameters.Count; i++)
                    Parameters[i].SetEditable(isEditable, i);
            }
        }

        /// <summary>
        /// Responses is rebuilt each time it is read here. Each response follows its syntax on its
        /// own line, indented one level deeper.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(Desc);
            if (Responses.Count > 0)
            {
                sb.Append("\r\n    ");
                sb.Append("Responses:");
            }
            foreach (var (syntax, response) in Responses)
            {
                sb.Append("\r\n    ");
                sb.Append(syntax);
                sb.Append("\r\n        ");
                sb.Append(response.ToString());
            }
            return sb.ToString();
        }
    }
}
