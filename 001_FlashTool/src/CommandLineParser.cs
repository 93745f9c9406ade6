/*
 * Holds one shared, parsed view of the command line, reached through Instance. ParseArgs must run
 * before any getter, because it creates the option dictionary and the argument list. It loads the
 * ';'-separated defaults first and the real arguments second, so a command-line value replaces a
 * default that has the same key. Option keys keep their dashes, such as "--port".
 */
using System;
using System.Collections.Generic;

namespace FlashTool
{
    internal class CommandLineParser
    {
        private List<string> arguments = null;
        private Dictionary<string, string> options = null;

        /// <summary>
        /// Created once and shared, so each ParseArgs call replaces the options that every caller
        /// sees.
        /// </summary>
        private static readonly CommandLineParser instance = new CommandLineParser();

        public static CommandLineParser Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// An index past the end returns the empty string, which Run uses to detect missing or
        /// extra positional arguments.
        /// </summary>
        public string ArgAtIdx(int idx)
        {
            if (idx < arguments.Count)
            {
                return arguments[idx];
            }
            return "";
        }

        public string OptAsString(string argName)
        {
            if (options.ContainsKey(argName))
            {
                return options[argName];
            }
            return "";
        }

        /// <summary>
        /// An absent option reads as 0. A present but non-numeric value makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public int OptAsInt(string argName)
        {
            if (options.ContainsKey(argName))
            {
                return Convert.ToInt32(options[argName]);
            }
            return 0;
        }

        public void ParseArgs(string[] args, string defaultOptions)
        {
            this.options = new Dictionary<string, string>();
            this.arguments = new List<string>();

            this.ParseDefaults(defaultOptions);

            foreach (string p in args)
            {
                // A token with '=' becomes an option, split at its first '=' so that a value such as
                // "--at=AT+UWSCP=0" keeps its own; any other token is a positional argument.
                var parts = p.Split('=', 2);
                if (parts.Length == 2)
                {
                    this.options[parts[0]] = parts[1];
                }
                else
                {
                    this.arguments.Add(parts[0]);
                }
            }
        }

        /// <summary>
        /// The format is key=value pairs joined by ';'. For example, "--port=COM1;--baud=460800"
        /// gives two options. An empty string adds nothing.
        /// </summary>
        private void ParseDefaults(string defaultOptions)
        {
            if( defaultOptions == "")
                return;

            string[] parts = defaultOptions.Split( ';' );

            foreach (string p in parts)
            {
                var keyvalue = p.Split('=');
                this.options[keyvalue[0]] = keyvalue[1];
            }
        }
    }
}
