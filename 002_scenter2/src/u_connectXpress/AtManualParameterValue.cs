/*
 * Holds a named AT parameter value, parsed from response text or typed by a user. Parameter turns
 * it back into wire form, with the value encoded as hex.
 */
using System;
using System.Text;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// The parameter value of AtManualResponseValue.cs.
    /// or User Input Parameter 
    /// </summary>
    public class AtManualParameterValue
    {
        private bool isEditable = true;
        public AtManualParameterValue()
        {

        }

        public AtManualParameterValue(string parameter, int index)
        {
            // The text is split at every colon, and only the first two parts are used. "len:3132"
            // gives Name "len" and Value "12" once ToBytes decodes the hex. Text that isn't valid
            // hex is kept as it is.
            var split = parameter.Split(new[] { ':' });
            if (split.Length < 2)
            {
                // some responses use no names for their arguments
                Name = $"parameter{index}";
                Value = parameter
                    .Replace("<", "")
                    .Replace(">", "")
                    .Replace("[", "")
                    .Replace("]", "");
            }
            else
            {
                Name = split[0];
                // Raw value representation is more sane
                Value = Utf8.GetString(AtValue.From(split[1]).ToBytes());
            }
        }

        public string Name { get; set; }

        public string Value { set; get; }

        /// <summary>
        /// With a Name, the UTF-8 bytes of Value are written as hex. For example, Name "len" and
        /// Value "12" give "len:3132". Without a Name, Value is returned unencoded.
        /// </summary>
        public string Parameter
        {
            get
            {
                if (!string.IsNullOrEmpty(Name))
                {
                    // AT UART Protocol Description Ver 1.0
                    return Name + ":" + AtValue.From(Utf8.GetBytes(Value), AtValue.ByteConversion.Hex);
                }
                return Value;
            }
        }

        /// <summary>
        /// true moves the current Name into Value and renames the parameter to "parameter{index}".
        /// false copies Value into Name and leaves Value as it is.
        /// </summary>
        public void SetEditable(bool editable, int index)
        {
            isEditable = editable;
            if (isEditable)
            {
                Value = Name;
                Name = $"parameter{index}";
            }
            else
            {
                Name = Value;
            }
        }
    }
}
