/*
 * Collects appended text in a locked buffer and copies it into the TextBox on the dispatcher
 * queue, batching rapid appends into one UI update.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using System.Text;

namespace s_center2.ui;

public sealed partial class BufferedTextArea : UserControl
{
    private readonly StringBuilder buffer;
    /// <summary>
    /// True while a copy to the TextBox is pending; later appends only grow the buffer and are
    /// picked up by that pending copy.
    /// </summary>
    private bool updateQueued;

    public BufferedTextArea()
    {
        this.InitializeComponent();

        buffer = new StringBuilder();
    }

    public void Append(string text)
    {
        lock (buffer)
        {
            buffer.Append(text);
        }
        UpdateTextBox();
    }

    public string Text
    {
        get
        {
            lock (buffer)
            {
                return buffer.ToString();
            }
        }
        set
        {
            lock (buffer)
            {
                buffer.Clear();
                buffer.Append(value);
            }
            UpdateTextBox();
        }
    }

    private void UpdateTextBox()
    {
        lock (buffer)
        {
            if (updateQueued)
                return;

            // If TryEnqueue fails the flag stays false, so the next append tries again; the
            // callback clears it under the lock, so text added after its copy queues a new update.
            updateQueued = DispatcherQueue.TryEnqueue(() =>
            {
                lock (buffer)
                {
                    TextBox.Text = buffer.ToString();
                    TextBox.ScrollTo(0, 1);
                    updateQueued = false;
                }
            });
        }
    }
}
