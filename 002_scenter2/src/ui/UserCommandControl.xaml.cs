/*
 * The detail of one AT command in the AT-commands widget: its name, description, parameter values
 * and responses. Commands of user groups are edited in place and saved or deleted through the
 * hosting UserCommandsControl; commands of the device manual are read-only and can be copied to a
 * user group.
 */
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;

namespace s_center2.ui;

public sealed partial class UserCommandControl : UserControl
{
    public static DependencyProperty CommandProperty = DependencyProperty.Register(
        nameof(Command),
        typeof(AtManualCommand),
        typeof(UserCommandControl),
        new PropertyMetadata(default(AtManualCommand)));

    public UserCommandControl()
    {
        InitializeComponent();
    }

    public AtManualCommand Command
    {
        get => (AtManualCommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    private bool Editable(AtManualCommand command) => command is { IsEditable: true };

    private bool ReadOnly(AtManualCommand command) => !Editable(command);

    private Visibility ReadOnlyVisibility(AtManualCommand command) =>
        command is { IsEditable: false } ? Visibility.Visible : Visibility.Collapsed;

    private Visibility EditableVisibility(AtManualCommand command) =>
        command is { IsEditable: true } ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// One line per response syntax followed by its description.
    /// </summary>
    private string ResponsesText(AtManualCommand command) =>
        command == null ? "" : string.Join("\n", command.ResponseList.Select(r => $"{r.Syntax}  {r}"));

    private void Copy_OnClick(object sender, RoutedEventArgs e)
    {
        this.Root<UserCommandsControl>()?.CopyCommand(Command);
    }

    private void Save_OnClick(object sender, RoutedEventArgs e)
    {
        this.Root<UserCommandsControl>()?.EditCommand(Command);
    }

    private void Delete_OnClick(object sender, RoutedEventArgs e)
    {
        this.Root<UserCommandsControl>()?.DeleteCommand(Command);
    }
}
