/// <summary>
/// The texts of the references dialog of the custom functions (AssemblySelectionForm).
/// </summary>
internal static class SpyStrings
{
	/// <summary>
	/// Labels of the dialog's two buttons.
	/// </summary>
	public const string OK_Button_Text = "OK";
	public const string Cancel_Button_Text = "Cancel";
	public const string References_dialog_text = "References";
	public const string References_reload_text = "Reload";
	public const string References_add_text = "Add...";
	public const string References_remove_text = "Remove";
	/// <summary>
	/// File dialog filter: description, "|", then the patterns separated by ";".
	/// </summary>
	public const string References_add_allowed = "Assemblies (*.dll;*.exe)|*.dll;*.exe";
	public const string References_dialog_caption = "Add references";
	/// <summary>
	/// Ends with a line break so the file names can be appended after it.
	/// </summary>
	public const string References_add_unable = "These files could not be added as references:\r\n";
	public const string References_message_caption = "References";
	public const string References_add_helpText = "Add the assemblies your custom functions use with the Add button.";
	/// <summary>
	/// {0} takes the number of assemblies found.
	/// </summary>
	public const string References_load_progress = "Looking for assemblies: {0} found{1}{2}";
	/// <summary>
	/// {0} takes the error's text.
	/// </summary>
	public const string References_load_error = "Could not list the global assembly cache: {0}";
}
