using System.Collections.Generic;
using System.Linq;
using YamlDotNet.Core;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// An AT command manual: command groups by name, read from and written to YAML. The bundled
    /// product manual is shown read-only; user command groups are edited through the entry methods.
    /// </summary>
    public class AtManual
    {
        private static readonly IDeserializer Deserializer = new DeserializerBuilder()
            .IgnoreUnmatchedProperties()
            .WithNamingConvention(UnderscoredNamingConvention.Instance)
            .Build();

        private static readonly ISerializer Serializer = new SerializerBuilder()
            .WithNamingConvention(UnderscoredNamingConvention.Instance)
            .Build();

        private readonly Dictionary<string, AtManualCommandGroup> groups = new Dictionary<string, AtManualCommandGroup>();

        public IDictionary<string, AtManualCommandGroup> CommandGroups => groups;

        public IEnumerable<string> CommandGroupNames => groups.Keys;

        /// <summary>
        /// Empty input, such as a missing file, and YAML that is not a manual both give an empty
        /// manual, so callers can merge or show the result as it is.
        /// </summary>
        public static AtManual From(IList<byte> yaml)
        {
            var manual = new AtManual();
            try
            {
                var groups = Deserializer.Deserialize<Dictionary<string, AtManualCommandGroup>>(Utf8.GetString(yaml, false));
                foreach (var (name, group) in groups ?? new Dictionary<string, AtManualCommandGroup>())
                {
                    var commandGroup = group ?? new AtManualCommandGroup();
                    commandGroup.Name = name;
                    manual.groups.Add(name, commandGroup);
                }
            }
            catch (YamlException)
            {
                // Not a manual
            }
            return manual;
        }

        public IList<byte> ToBytes() => Utf8.GetBytes(Serializer.Serialize(groups));

        public AtManualCommandDefinition FindCommand(string name) =>
            groups.Values.SelectMany(g => g.CommandDefinitions).FirstOrDefault(d => d.Name == name);

        public void SetReadonly()
        {
            foreach (var command in groups.Values.SelectMany(g => g.CommandDefinitions).SelectMany(d => d.Commands))
                command.IsEditable = false;
        }

        public bool ContainsCommandGroup(string name) => groups.ContainsKey(name);

        public IEnumerable<AtManualCommand> CommandEntries(string group) =>
            groups.TryGetValue(group, out var commandGroup)
                ? commandGroup.CommandDefinitions.SelectMany(d => d.Commands)
                : Enumerable.Empty<AtManualCommand>();

        public void AddCommandGroup(string name)
        {
            if (!groups.ContainsKey(name))
                groups.Add(name, new AtManualCommandGroup { Name = name });
        }

        /// <summary>
        /// A new name that is already taken leaves both groups as they are.
        /// </summary>
        public void RenameCommandGroup(string oldName, string newName)
        {
            if (groups.ContainsKey(newName) || !groups.Remove(oldName, out var group))
                return;
            group.Name = newName;
            groups.Add(newName, group);
        }

        public void RemoveCommandGroup(string name) => groups.Remove(name);

        /// <summary>
        /// The group is created when missing. Commands of one name share a definition, so the given
        /// definition (or a new, empty one) is used only when the group has none of that name yet.
        /// </summary>
        public void AddCommandEntry(string group, AtManualCommand command, AtManualCommandDefinition definition)
        {
            AddCommandGroup(group);
            var definitions = groups[group].CommandDefinitions;
            var existing = definitions.Find(d => d.Name == command.Name);
            if (existing == null)
            {
                existing = definition ?? new AtManualCommandDefinition();
                existing.Name = command.Name;
                definitions.Add(existing);
            }
            existing.Commands.Add(command);
        }

        /// <summary>
        /// The entry has been edited in place; a changed name moves it to the definition of that
        /// name in the same group.
        /// </summary>
        public void ChangeCommandEntry(AtManualCommand command)
        {
            var (group, definition) = FindEntry(command);
            if (definition == null || definition.Name == command.Name)
                return;
            RemoveCommandEntry(command);
            AddCommandEntry(group.Name, command, null);
        }

        public void RemoveCommandEntry(AtManualCommand command)
        {
            var (group, definition) = FindEntry(command);
            if (definition == null)
                return;
            definition.Commands.Remove(command);
            if (definition.Commands.Count == 0)
                group.CommandDefinitions.Remove(definition);
        }

        /// <summary>
        /// A copy of the command's definition without its syntax entries, or null when the group
        /// has no definition of that name.
        /// </summary>
        public AtManualCommandDefinition CopyDefinition(string group, AtManualCommand command)
        {
            if (!groups.TryGetValue(group, out var commandGroup))
                return null;
            var source = commandGroup.CommandDefinitions.Find(d => d.Name == command.Name);
            if (source == null)
                return null;
            var copy = new AtManualCommandDefinition
            {
                Name = source.Name,
                Visibility = source.Visibility,
                Brief = source.Brief,
                Desc = source.Desc,
            };
            copy.ParameterList.AddRange(source.ParameterList);
            return copy;
        }

        /// <summary>
        /// Groups of the other manual are added; into a group of the same name, its definitions
        /// are added and the commands of a definition of the same name appended.
        /// </summary>
        public void MergeWith(AtManual other)
        {
            foreach (var (name, group) in other.groups)
            {
                if (!groups.TryGetValue(name, out var mine))
                {
                    groups.Add(name, group);
                    continue;
                }
                foreach (var definition in group.CommandDefinitions)
                {
                    var existing = mine.CommandDefinitions.Find(d => d.Name == definition.Name);
                    if (existing == null)
                        mine.CommandDefinitions.Add(definition);
                    else
                        existing.Commands.AddRange(definition.Commands);
                }
            }
        }

        private (AtManualCommandGroup, AtManualCommandDefinition) FindEntry(AtManualCommand command)
        {
            foreach (var group in groups.Values)
                foreach (var definition in group.CommandDefinitions)
                    if (definition.Commands.Contains(command))
                        return (group, definition);
            return (null, null);
        }
    }
}
