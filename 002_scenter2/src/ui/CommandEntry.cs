/*
 * Plain mutable holder with no validation or logic; either string may stay null, and IsEditable
 * starts false.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;

namespace s_center2.ui;

public class CommandEntry
{
    public string? Command { get; set; }
    public string? Description { get; set; }
    public bool IsEditable { get; set; }
}
