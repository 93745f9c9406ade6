/*
 * Shows two AT command manuals in one group picker: a read-only manual fetched for the connected
 * device, and a user-editable manual kept in a YAML work file under the local application data
 * folder. Selecting a group fills the command list from the manual that owns it, and enables
 * editing only for user groups. One text box and button set serves both creating and renaming
 * groups, and pendingGroup tells Save which one to do. Every change to the editable manual goes
 * through EditableChanged, which refreshes the picker and rewrites the work file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;

namespace s_center2.ui;

public sealed partial class UserCommandsControl : UserControl, IWidgetContent
{
	private static readonly string Folder = Path.Combine(
		Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
		"welranix",
		"s-center 2",
		"UserCommands");

	/// <summary>
	/// Marked read-only after loading, and its group names decide whether a selected group is
	/// editable.
	/// </summary>
	private AtManual readonlyManual = new AtManual();
	private readonly AtManual editableManual = new AtManual();

	public UserCommandsControl()
	{
		InitializeComponent();
	}

	public IProduct Product { get; set; }

	private IServiceCollection services;

	public IServiceCollection Services
	{
		get => services;
		set
		{
			services = value;
			if (services != null)
			{
				// Restores the user's saved groups first, then loads the device manual.
				// SetReadonlyManual reads Product, so Product should already be set when Services
				// is assigned.
				editableManual.MergeWith(AtManual.From(services.FileService.Read(Path.Join(Folder, "wip.yaml"))));
				SetReadonlyManual();
			}
		}
	}

	/// <summary>
	/// Null while a new group is being created, otherwise the name of the group being renamed.
	/// Save_OnClick branches on it.
	/// </summary>
	private string pendingGroup;

	public Windows.Foundation.Size DefaultSize => Windows.Foundation.Size.Empty;

	public async void SetReadonlyManual()
	{
		readonlyManual = await Services.GetManualFor(Product as Device);
		readonlyManual.SetReadonly();
		UpdateManualList();
	}

	public void Dispose()
	{
	}

	public string GetDescription()
	{
		return "AT-commands";
	}

	public bool AvailableForProduct(IProduct product)
	{
		return product is Device;
	}

	private void UpdateManualList()
	{
		var result = new List<string>();
		// Built-in groups come first and user groups after them, so the picker lists them in that
		// order.
		result.AddRange(readonlyManual.CommandGroupNames);
		result.AddRange(editableManual.CommandGroupNames);

		ComboBoxGroups.ReplaceItems(result);
	}

	private void EditableChanged()
	{
		UpdateManualList();
		// Saves after each edit, so the next assignment of Services restores the same groups.
		services.FileService.Write(Path.Join(Folder, "wip.yaml"), editableManual.ToBytes(), false);
	}

	private void ComboBoxGroups_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		var groupName = ComboBoxGroups.SelectedItem?.ToString();
		var emptyGroupName = string.IsNullOrEmpty(groupName);

		// A group counts as editable when its name is not one of the read-only manual's groups.
		var isEditable = !emptyGroupName && !readonlyManual.ContainsCommandGroup(groupName);

		Edit.IsEnabled = isEditable;
		Delete.IsEnabled = isEditable;
		CreateCommand.IsEnabled = isEditable;

		// The buttons are already disabled for an empty selection, and the command list keeps its
		// previous items.
		if (emptyGroupName)
		{
			return;
		}

		CommandList.Items.Clear();
		var commands = isEditable ? editableManual : readonlyManual;
		foreach (var entry in commands.CommandEntries(groupName))
		{
			CommandList.Items.Add(entry);
		}
	}

	private void Edit_OnClick(object sender, RoutedEventArgs e)
	{
		var groupName = ComboBoxGroups.SelectedItem?.ToString();
		if (string.IsNullOrEmpty(groupName))
		{
			return;
		}

		pendingGroup = groupName;
		SetEdit(true);
	}

	private void Create_OnClick(object sender, RoutedEventArgs e)
	{
		pendingGroup = null;
		SetEdit(true);
	}

	private void Cancel_OnClick(object sender, RoutedEventArgs e)
	{
		SetEdit(false);
	}

	private void Save_OnClick(object sender, RoutedEventArgs e)
	{
		var groupName = TextBoxGroup.Text;
		if (string.IsNullOrEmpty(groupName))
		{
			return;
		}

		// A name that matches a built-in group is refused and edit mode stays open. This keeps the
		// two manuals' group names apart, which the editable check in the selection handler relies
		// on.
		if (readonlyManual.ContainsCommandGroup(groupName))
		{
			return;
		}

		if (pendingGroup == null)
		{
			editableManual.AddCommandGroup(groupName);
		}
		else
		{
			editableManual.RenameCommandGroup(pendingGroup, groupName);
		}

		EditableChanged();

		SetEdit(false);
	}

	private void SetEdit(bool isEdit)
	{
		var activateSelect = isEdit ? Visibility.Collapsed : Visibility.Visible;
		var activateEdit = isEdit ? Visibility.Visible : Visibility.Collapsed;

		ComboBoxGroups.Visibility = activateSelect;
		TextBoxGroup.Visibility = activateEdit;

		Edit.Visibility = activateSelect;
		Save.Visibility = activateEdit;

		Create.Visibility = activateSelect;
		Cancel.Visibility = activateEdit;

		Delete.Visibility = activateSelect;

		if (!isEdit)
		{
			return;
		}

		// Fills the box with the old name when renaming, and leaves it empty when creating because
		// pendingGroup is null.
		TextBoxGroup.Text = pendingGroup;
		TextBoxGroup.Focus(FocusState.Programmatic);
	}

	private void Delete_OnClick(object sender, RoutedEventArgs e)
	{
		var groupName = ComboBoxGroups.SelectedItem?.ToString();
		if (string.IsNullOrEmpty(groupName))
		{
			return;
		}

		editableManual.RemoveCommandGroup(groupName);
		EditableChanged();
	}

	private void CreateCommand_OnClick(object sender, RoutedEventArgs e)
	{
		var groupName = ComboBoxGroups.SelectedItem?.ToString();
		if (string.IsNullOrEmpty(groupName))
		{
			return;
		}

		// A new command starts as bare AT syntax, flagged editable, for the user to fill in
		// afterwards.
		var command = new AtManualCommand
		{
			Syntax = "AT",
			IsEditable = true,
		};

		editableManual.AddCommandEntry(groupName, command, null);
		EditableChanged();
	}

	public void CopyCommand(AtManualCommand command)
	{
		var groupName = ComboBoxGroups.SelectedItem?.ToString();
		// The copy goes into a user group named after the source group with a "User " prefix, so
		// "General" becomes "User General".
		var targetGroup = $"User {groupName}";

		AtManualCommandDefinition definition = readonlyManual.CopyDefinition(groupName, command);

		var commandCopy = new AtManualCommand { Desc = command.Desc, Name = command.Name };
		commandCopy.Parameters.AddRange(command.Parameters.ConvertAll(p => new AtManualParameterValue { Name = p.Name, Value = p.Value }));
		editableManual.AddCommandEntry(targetGroup, commandCopy, definition);
		EditableChanged();

		// Selecting the target group shows the copy. The picker already holds that name because
		// EditableChanged refreshed it.
		ComboBoxGroups.SelectedItem = targetGroup;
	}

	public void EditCommand(AtManualCommand command)
	{
		editableManual.ChangeCommandEntry(command);
		EditableChanged();
	}

	public void DeleteCommand(AtManualCommand command)
	{
		editableManual.RemoveCommandEntry(command);
		EditableChanged();
	}

	private void Execute_OnClick(object sender, RoutedEventArgs e)
	{
		// The button sits inside an item template, so the command is taken from the Content of the
		// DetailListViewItem that Root returns. Clicks outside such an item are ignored.
		var dataContext = (sender as FrameworkElement).Root<DetailListViewItem>()?.Content;
		if (dataContext is not AtManualCommand command)
		{
			return;
		}

		var c = command.Command;
		if (string.IsNullOrEmpty(c))
		{
			return;
		}

		(Product as Device)?.Command(AtCommand.From(c));
	}

	private async void ImportMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
	{
		var fileName = await Services.FilePicker.Open(".yaml", "*");
		// Merges the picked file into the existing user groups rather than replacing them, then
		// saves.
		editableManual.MergeWith(AtManual.From(Services.FileService.Read(fileName)));
		EditableChanged();
	}

	private async void ExportMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
	{
		var fileName = await Services.FilePicker.Save("UserCommands.yaml", ".yaml");
		Services.FileService.Write(fileName, editableManual.ToBytes(), false);
	}
}
