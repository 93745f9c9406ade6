/*
 * Shows an AT manual as a list of link buttons, one for each command across all groups, plus a
 * detail pane for the command clicked. Setting AtManual rebuilds the list. Clicking a syntax link
 * in the detail pane raises AtCommandSelected with that syntax's command text.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using s_center2.u_connectXpress;
using System;
using System.Text;

namespace s_center2.ui;

public sealed partial class AtManualControl: UserControl
{
    private AtManual? manual;
    public AtManual? AtManual
    {
        get => manual;
        set
        {
            manual = value;
            UpdateCommandList();
        }
    }

    public event EventHandler<string>? AtCommandSelected;

    public AtManualControl()
    {
        this.InitializeComponent();

        manual = null;
    }

    private void UpdateCommandList()
    {
        // Old buttons are removed first, so a null manual leaves an empty list.
        AtCommandList.Children.Clear();

        if (manual == null)
            return;

        foreach (var group in manual.CommandGroups)
        {
            foreach (var kv in group.Value.Commands)
            {
                HyperlinkButton button = new() { Content = kv.Key };
                button.Click += (sender, _) =>
                {
                    // The button's own caption is the command name looked up when it is clicked.
                    DisplayCommand(((HyperlinkButton)sender).Content.ToString()!);
                };
                AtCommandList.Children.Add(button);
            }
        }
    }

    private void DisplayCommand(string name)
    {
        AtManualCommandDefinition? definition = manual!.FindCommand(name);
        // An unknown name leaves the previous description on screen.
        if (definition == null)
            return;

        AtCommandDescription.Children.Clear();
        AtCommandDescription.Children.Add(new TextBlock { Text = definition.Brief });

        // Each syntax becomes a link that shows the command's readable line and sends it to the
        // terminal input, and its value is indented beneath it.
        foreach (var kv in definition.Syntax)
        {
            HyperlinkButton button = new() { Content = kv.Value.Command };
                button.Click += (sender, _) =>
                {
                    OnCommandSelected(((HyperlinkButton)sender).Content.ToString()!);
                };

            TextBlock syntax = new() {Text = $"    {kv.Value}"};

            AtCommandDescription.Children.Add(button);
            AtCommandDescription.Children.Add(syntax);
        }

        StringBuilder sb = new();
        // Parameters go into one text block as "name: value" lines, each preceded by a CRLF, so
        // the text begins with a line break.
        foreach (var kv in definition.Parameters)
        {
            sb.Append("\r\n");
            sb.Append(kv.Key);
            sb.Append(": ");
            sb.Append(kv.Value);
        }
        
        AtCommandDescription.Children.Add(new TextBlock { Text = sb.ToString() });
    }

    private void OnCommandSelected(string command)
    {
        AtCommandSelected?.Invoke(this, command);
    }
}
