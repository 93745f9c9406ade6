/*
 * Hosts a terminal for a connected device: typed or pasted input becomes AT commands or raw UTF-8
 * data, and the device's command replies, unsolicited lines and raw traffic are appended to the
 * output area. Setting Product subscribes to the new device's events after unhooking the previous
 * one. Services supplies the manual shown beside the console and the clipboard read on paste. Each
 * command the device answers is pushed onto a short session history that Up and Down walk, and
 * history entries and manual picks both end in the same Tab-forward selection step on the input
 * box.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using s_center2.u_connectXpress;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Windows.System;

namespace s_center2.ui;

public sealed partial class AtCommandTerminal : UserControl, IWidgetContent
{
    /// <summary>
    /// Cap on remembered commands; AddHistory drops anything past this count from the oldest end.
    /// </summary>
    private const int MaxHistory = 25;
    /// <summary>
    /// Line separator used when echoing commands and responses into the output.
    /// </summary>
    private const char NewLine = '\r';

    private u_connectXpress.Device? device;
    /// <summary>
    /// Tracks whether Shift is held: set on key down, cleared on key up, so Tab can pick a
    /// direction.
    /// </summary>
    private bool shift;
    /// <summary>
    /// Whether the manual pane is shown; ToggleCommandList flips it.
    /// </summary>
    private bool showAt;

    /// <summary>
    /// Newest command first, at index 0.
    /// </summary>
    private readonly List<string> sessionHistory;
    /// <summary>
    /// -1 means the input holds the user's own text; 0 and up point into sessionHistory while
    /// browsing.
    /// </summary>
    private int historyIndex;
    /// <summary>
    /// The unsent input saved when browsing starts, restored when Down walks back past index 0.
    /// </summary>
    private string tempCommand;

    /// <summary>
    /// Set just before a fallback paste so the Paste event it raises is let through instead of
    /// being intercepted again.
    /// </summary>
    private bool isDefaultPaste;
    private IServiceCollection services = null!;

    public AtCommandTerminal()
    {
        InitializeComponent();

        shift = false;
        showAt = false;

        sessionHistory = new List<string>();
        historyIndex = -1;
    }

    public IProduct? Product
    {
        get => device;
        set
        {
            // Unhooks the earlier device, so only the current one writes to this terminal.
            Dispose();
            // Anything other than a Device leaves the terminal unattached, with no events wired.
            device = value as u_connectXpress.Device;

            if (device == null)
                return;

            device.CommandResponse += CommandResponse;
            device.UnsolicitedResponse += UnsolicitedResponse;
            device.DataSent += DeviceOnDataSent;
            device.DataReceived += DeviceOnDataReceived;
        }
    }

    private void DeviceOnDataReceived(Device d, IList<byte> data)
    {
        // Raw bytes are decoded as UTF-8 and shown as they are, for both outgoing and incoming
        // data.
        ConsoleOutput.Append(Utf8.GetString(data, false));
    }

    private void DeviceOnDataSent(Device d, IList<byte> data)
    {
        ConsoleOutput.Append(Utf8.GetString(data, false));
    }

    public IServiceCollection Services
    {
        get => services;
        set
        {
            services = value;
            UpdateManual();
        }
    }

    private async void UpdateManual()
    {
        // The lookup is awaited, not blocked on, and device may still be null if Services is set
        // before Product.
        AtManualControl.AtManual = await Services.GetManualFor(device);
    }

    public Windows.Foundation.Size DefaultSize => new(600, 400);

    public string GetDescription()
    {
        return "AT Command Terminal";
    }

    public bool AvailableForProduct(IProduct product)
    {
        return product is Device;
    }

    /// <summary>
    /// Only unhooks the handlers; the device field is kept, and the Product setter replaces it
    /// right after calling this.
    /// </summary>
    public void Dispose()
    {
        if (device == null)
            return;

        device.CommandResponse -= CommandResponse;
        device.UnsolicitedResponse -= UnsolicitedResponse;
        device.DataSent -= DeviceOnDataSent;
        device.DataReceived -= DeviceOnDataReceived;
    }

    private void CommandResponse(Device d, AtCommand c, AtResponse r)
    {
        // History is filled only here, so a command enters it only once the device reports a
        // response for it.
        AddHistory(c.ToString());

        // Echoes the command, each response line and the status line, each ended with a carriage
        // return.
        StringBuilder sb = new();
        sb.Append(c).Append(NewLine);

        foreach (var line in r.Lines)
        {
            sb.Append(line).Append(NewLine);
        }

        sb.Append(r.StatusString).Append(NewLine);

        ConsoleOutput.Append(sb.ToString());
    }

    private void UnsolicitedResponse(Device d, UnsolicitedResponse r)
    {
        StringBuilder sb = new();
        // The leading separator starts the unsolicited line on a fresh line even if earlier output
        // did not end with one.
        sb.Append(NewLine);
        sb.Append(r.ResponseLine).Append(NewLine);

        ConsoleOutput.Append(sb.ToString());
    }

    private void ConsoleInput_OnKeyUp(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
            SendCommand();

        if (e.Key == VirtualKey.Escape)
            ClearCommand();

        if (e.Key == VirtualKey.Up)
            PreviousHistory();

        if (e.Key == VirtualKey.Down)
            NextHistory();

        if (e.Key == VirtualKey.Shift)
            shift = false;

        if (e.Key == VirtualKey.Tab)
        {
            if (shift)
            {
                TabBackwards();
                return;
            }

            TabForward();
        }
    }

    private void ConsoleInput_OnPreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Tab is marked handled here so it goes no further as a key press; the matching KeyUp then
        // moves the selection.
        if (e.Key == VirtualKey.Tab)
            e.Handled = true;

        if (e.Key == VirtualKey.Shift)
            shift = true;
    }

    private void ClearCommand()
    {
        // Resetting the index ends any history browsing.
        historyIndex = -1;
        ConsoleInput.Text = "";
    }

    private void SendCommand()
    {
        if (string.IsNullOrEmpty(ConsoleInput.Text))
            return;

        // Input starting with AT, in any case, is parsed as a command; anything else goes out as
        // raw UTF-8 bytes. With no device attached nothing is sent, but the input is still
        // cleared.
        if (ConsoleInput.Text.StartsWith("AT", StringComparison.OrdinalIgnoreCase))
        {
            AtCommand c = AtCommand.From(ConsoleInput.Text);
            device?.Command(c);
        }
        else
        {
            device?.SendData(Utf8.GetBytes(ConsoleInput.Text));
        }

        ClearCommand();
    }

    private void TabForward()
    {
        // ParameterSelection computes the next region to select from the current selection and the
        // input text.
        ParameterSelection p = new ParameterSelection(ConsoleInput.SelectionStart,
                ConsoleInput.SelectionLength)
            .Next(ConsoleInput.Text);

        // Start and length are set together, so the length is not clamped against the old start.
        ConsoleInput.Select(p.Start, p.Length);
    }

    private void TabBackwards()
    {
        ParameterSelection p = new ParameterSelection(ConsoleInput.SelectionStart,
                ConsoleInput.SelectionLength)
            .Previous(ConsoleInput.Text);

        ConsoleInput.Select(p.Start, p.Length);
    }

    private void AddHistory(string command)
    {
        // A command equal to the newest entry, ignoring case, is not stored twice in a row; older
        // duplicates further down are kept.
        if (sessionHistory.Count > 0 && sessionHistory[0].Equals(command, StringComparison.OrdinalIgnoreCase))
            return;

        sessionHistory.Insert(0, command);

        // Entries arrive one at a time, so this removes at most one, the oldest at index
        // MaxHistory.
        while (sessionHistory.Count > MaxHistory)
        {
            sessionHistory.RemoveAt(MaxHistory);
        }
    }

    private void PreviousHistory()
    {
        // At the oldest entry Up does nothing. With history ["AT+A", "AT+B"], Up from -1 saves the
        // input and shows AT+A, Up again shows AT+B, and a third Up stops here.
        if (historyIndex == sessionHistory.Count - 1)
            return;

        if (historyIndex == -1)
            tempCommand = ConsoleInput.Text;

        historyIndex++;

        AtManualControl_OnAtCommandSelected(null, sessionHistory[historyIndex]);
    }

    private void NextHistory()
    {
        // Down does nothing when not browsing; from index 0 it goes to -1 and restores the saved
        // input.
        if (historyIndex == -1)
            return;

        historyIndex--;

        AtManualControl_OnAtCommandSelected(null, historyIndex == -1 ? tempCommand : sessionHistory[historyIndex]);
    }

    private void ToggleCommandList()
    {
        showAt = !showAt;

        AtManualControl.Visibility = showAt ? Visibility.Visible : Visibility.Collapsed;
        ResizeControl.Visibility = showAt ? Visibility.Visible : Visibility.Collapsed;

        // The console spans three grid columns when alone and one when the manual and its resize
        // control take the others.
        Grid.SetColumnSpan(ConsoleOutput, showAt ? 1 : 3);
        Grid.SetColumnSpan(ConsoleInput, showAt ? 1 : 3);
    }

    /// <summary>
    /// Shared by manual picks and history browsing, which passes a null sender: replaces the input,
    /// runs the Tab-forward selection step and focuses the box.
    /// </summary>
    private void AtManualControl_OnAtCommandSelected(object? sender, string e)
    {
        ConsoleInput.Text = "";
        ConsoleInput.Text = e;
        TabForward();
        ConsoleInput.Focus(FocusState.Programmatic);
    }

    private void ClearConsole()
    {
        ConsoleOutput.Text = "";
    }

    private void ToggleMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
    {
        ToggleCommandList();
    }

    private void ClearMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
    {
        ClearConsole();
    }

    private void ConsoleInput_OnPaste(object sender, TextControlPasteEventArgs e)
    {
        if (isDefaultPaste)
        {
            isDefaultPaste = false;
            return;
        }

        // Each user paste is cancelled here and handled later on the dispatcher queue, where the
        // clipboard text decides between a normal paste and sending.
        e.Handled = true;
        DispatcherQueue.TryEnqueue(HandlePaste);
    }

    private void HandlePaste()
    {
        // Clipboard text is split on CRLF only, with blank lines dropped and each entry trimmed,
        // then each entry parsed; lines separated by a lone LF stay in one entry.
        AtCommand[] commands = Services.ClipBoard.Text.Trim()
            .Split("\r\n", StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(AtCommand.From).ToArray();

        // Fewer than two commands, or any whose name does not start with AT, falls back to a
        // normal paste. For example "AT+A\r\nAT+B" sends two commands, while "AT+A" alone is
        // pasted into the box.
        if (commands.Length <= 1 ||
            commands.Any(c => !c.Name.StartsWith("AT", StringComparison.OrdinalIgnoreCase)))
        {
            isDefaultPaste = true;
            ConsoleInput.PasteFromClipboard();
            return;
        }

        // Pasted commands are sent in clipboard order and never shown in the input box.
        foreach (var command in commands)
        {
            device!.Command(command);
        }
    }
}
