/*
 * Shows markdown text through MarkdownTextBlock, exposed as MarkDown, and raises LinkClicked with
 * each clicked link except those beginning with '#'.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2;
using System;
using ColorCode;

namespace s_center2.ui;

public sealed partial class ReleaseNotesControl : Microsoft.UI.Xaml.Controls.UserControl
{
    public ReleaseNotesControl()
    {
        InitializeComponent();
    }

    public string MarkDown
    {
        get => MarkdownTextBlock.Text;
        set => MarkdownTextBlock.Text = value;
    }

    public event Action<string>? LinkClicked;

    private void OnLinkClicked(string link)
    {
        LinkClicked?.Invoke(link);
    }

    private void MarkdownTextBlock_OnLinkClicked(object sender, LinkClickedEventArgs e)
    {
        string link = e.Link;

        // Links starting with '#' are dropped here and never reach LinkClicked.
        if (link.StartsWith('#'))
        {
            return;
        }
        OnLinkClicked(link);
    }
}
