/*
 * Manages a tree of folders and saved connection logins in a dockable WinForms view, with the
 * right-hand panel showing the selected login's connection. The tree data is a FileBrowserModel
 * whose configuration OnLoad reads from a file in the roaming settings folder. OnLoad also wraps
 * the model in a SortedTreeModel for the tree and wires up the tree, editor and toolbar events.
 * Edits such as drag-drop, add, rename, delete, import and login changes work on the
 * configuration's FolderItem tree, report the change through InvokeNodeChanged and then call
 * SaveConfiguration. Several of them first store a byte round-trip copy as the single snapshot
 * that Undo swaps back in. Selecting a login puts its FileDropTarget, created on first use and
 * kept in the login's Tag, into the right panel, and a search box filters the tree through a
 * cached visibility override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ZensaLor.Core;
using ZensaLor.Model.License;
using ZensaLor.Views.FileBrowser;
using WeifenLuo.WinFormsUI.Docking;
using Action = System.Action;

internal sealed class LoginBrowserView 
	: HideOnCloseDockContent
{
	/// <summary>
	/// The same lookup id 99847 is also used as the form's Name in InitializeComponent.
	/// </summary>
	private static readonly NLog.Logger log = NLog.LogManager.GetLogger( StringResolver.LookupString( 99847 ) );

	/// <summary>
	/// Created around this view in the constructor and exposed through Host.
	/// </summary>
	private readonly BrowserContentController manager;
	/// <summary>
	/// Set in OnLoad only when registration is not valid. While it is non-empty, UpdateFileQueue
	/// shows it and skips synchronizing the connection.
	/// </summary>
	private string licenseMessage;
	private readonly FileBrowserModel model = new FileBrowserModel();
	private string configurationPath;
	/// <summary>
	/// Holds one undo snapshot, so there is only one level of undo. A null value means Undo does
	/// nothing.
	/// </summary>
	private FileBrowserConfiguration configurationToRestore;
	private readonly string profileDirectory;
	/// <summary>
	/// A placeholder connection panel built with null settings. It is shown whenever the selection
	/// is not a login.
	/// </summary>
	private readonly FileDropTarget connectionForm;
	/// <summary>
	/// The last master password set during this session. It is used only to decide whether clearing
	/// the password needs a warning.
	/// </summary>
	private SecureString exportPassword;
	private Rebex.LogLevel logLevel;
	/// <summary>
	/// Stores filter results for each tree node. The results depend on the search text, so the
	/// cache is emptied on every text change.
	/// </summary>
	private readonly Dictionary<TreeNodeAdv, bool> cache = new Dictionary<TreeNodeAdv, bool>();

	/// <summary></summary>
	public LoginBrowserView( AppContext context, DockPanel dockPanel )
		: base( context, dockPanel )
	{
		// Must run first, because the following lines use designer-created controls.
		InitializeComponent(); 

		this.TabIcon = ZensaLor.Properties.Resources.Network_Folder;
		this.manager = new BrowserContentController( this );

		// May be null; OnLoad then combines the file name with an empty string.
		this.profileDirectory = this.Workspace.Settings.RoamingFolderPath;
		// Starts at Info. HandleLogLevelChanged later replaces it with the level parsed from the
		// clicked menu item's text.
		this.DefaultLogLevel = Rebex.LogLevel.Info;
		this.logLevelErrorToolStripMenuItem.Visible = false;
		
		// Added to the right panel at the end of OnLoad and again by UpdateFileQueue when no login
		// is selected.
		this.connectionForm = new FileDropTarget( this.Workspace, this, (ConnectionSettings)null )
		{
			Dock = DockStyle.Fill
		};
	}

	public override ConfigurableBase Host
	{
		get { return this.manager; }
	}

	/// <summary></summary>
	protected override void OnLoad( EventArgs e )
	{
		base.OnLoad( e );

		// Only the message is stored here; it takes effect when a login is selected.
		if ( !LicenseChecker.Registration.IsValid )
			this.licenseMessage = StringResolver.LookupString( 60126 );

		// If profileDirectory is null, Path.Combine with an empty string gives the bare file name,
		// which resolves against the current directory.
		this.configurationPath = Path.Combine( this.profileDirectory ?? string.Empty, StringResolver.LookupString( 98547 ) );
		// A missing file keeps the model's default configuration. Read errors are only logged as a
		// warning so the view still opens.
		try
		{
			if ( File.Exists( this.configurationPath ) )
			{
				// The stored file is read with an empty SecureString as the password, matching the
				// empty password that SaveConfiguration writes with.
				this.model.Configuration = FileBrowserConfiguration.Read( File.ReadAllBytes( this.configurationPath ), new SecureString() );
				// Writing to bytes and reading back yields a snapshot object separate from the
				// live configuration, so later edits do not reach it.
				this.configurationToRestore = FileBrowserConfiguration.Read( FileBrowserConfiguration.Write( this.model.Configuration ) );
			}
		}
		catch ( Exception ex )
		{
			LoginBrowserView.log.Log( NLog.LogLevel.Warn, StringResolver.LookupString( 98499 ), ex.GetExceptionChain( false ) );
		}

		// The sorting wrapper is the object whose Comparer HandleColumnClicked replaces.
		this.treeViewAdvAx.Model = new SortedTreeModel( this.model );
		// Any node change re-enables the Undo button.
		this.model.NodesChanged += this.HandleModelNodesChanged;

		this.treeViewAdvAx.KeyDown += this.HandleTreeViewKeyDown;
		this.treeViewAdvAx.SelectionChanged += this.RefreshFileListView;
		// Cancels collapsing of the configuration's root node.
		this.treeViewAdvAx.Collapsing += this.HandleCollapsing;
		// Both the tree and the right panel resize the name column through the same handler.
		this.treeViewAdvAx.SizeChanged += this.OnControlSizeChanged;
		this.splitContainer1.Panel2.SizeChanged += this.OnControlSizeChanged;

		this.treeViewAdvAx.DefaultToolTipProvider = new DescriptionToolTipProvider();
		this.nodeTextBoxName.ToolTipProvider = new DescriptionToolTipProvider();

		this.nodeTextBoxName.LabelChanged += this.UpdateColumns;
		this.nodeTextBoxName.EditorShowing += this.HandleTreeEditorShowing;
		
		// Collapses everything, then expands the first level only.
		this.ExpandRootNodes();

		this.SetRestorePoint( this.model.Configuration.Read( SecurityExtensions.ToSecureString( String.Empty ) ) );

		this.RegisterShortcut( Keys.F5, this.OnRefreshStripButtonClick );

		// The tool strip has ShowItemToolTips off, so hover tooltips are shown by hand through
		// toolTip1.
		foreach ( ToolStripItem item in this.toolStrip1.Items )
		{
			item.MouseHover += this.HandleShowButtonToolTip;
			item.MouseLeave += this.HandleHideButtonToolTip;
		}

		this.splitContainer1.Panel2.Controls.Add( this.connectionForm );

		// Sizes the name column once, before any size event has fired.
		this.OnControlSizeChanged();
	}

	/// <summary>
	/// Enables Undo without taking a new snapshot. HandleUndoToolStripMenuItemClick returns early
	/// when no snapshot is held.
	/// </summary>
	private void HandleModelNodesChanged( object sender, TreeModelEventArgs e )
	{
		this.undoStripButton.Enabled = true;
	}

	/// <summary>
	/// The tag is compared by reference with the configuration root, so only that one node resists
	/// collapsing.
	/// </summary>
	private void HandleCollapsing( object sender, TreeViewAdvEventArgs e )
	{
		if ( e.Node.Tag == this.model.Configuration.Root )
			e.Cancel = true;
	}
	
	/// <summary>
	/// Inline renaming is allowed only for folders. A missing selection or a login cancels the
	/// editor.
	/// </summary>
	private void HandleTreeEditorShowing( object sender, CancelEventArgs e )
	{
		FolderItem item = this.SelectedItem;
		if ( item == null || item.Login != null )
			e.Cancel = true;
	}

	private void HandleTreeNodeAdvMouseClick( object sender, MouseEventArgs e )
	{
	}

	private void HandleTreeNodeAdvMouseDoubleClick( object sender, TreeNodeAdvMouseEventArgs e )
	{
	}
	
	/// <summary>
	/// Toggles the sort order; any value other than Ascending becomes Ascending. For example, a
	/// designer column starting at None goes to Ascending on the first click and to Descending on
	/// the second.
	/// </summary>
	private void HandleColumnClicked( object sender, TreeColumnEventArgs e )
	{
		e.Column.SortOrder = e.Column.SortOrder == SortOrder.Ascending
			? SortOrder.Descending : SortOrder.Ascending;

		// A new FolderItemSorter takes effect only while the tree holds a SortedTreeModel, which
		// OnLoad and Undo install.
		SortedTreeModel model = this.treeViewAdvAx.Model as SortedTreeModel;
		if ( model != null )
			model.Comparer = new FolderItemSorter( e.Column.Header, e.Column.SortOrder );
	}

	/// <summary></summary>
	protected override void OnClosing( CancelEventArgs e )
	{
		// close all active connections
		foreach ( FolderItem item in this.model.GetChildren( null ) )
		{
			// Each top-level item of the model gets its own try block, so one failing close is
			// logged and the loop continues.
			try
			{
				ConnectionSettings login = item.Login;
				if ( login != null )
				{
					// A FileDropTarget exists only for logins that UpdateFileQueue has shown at
					// least once.
					FileDropTarget connector = login.Tag as FileDropTarget;
					if ( connector != null )
					{
						connector.CloseConnection();
					}
				}

			}
			catch ( Exception ex )
			{
				LoginBrowserView.log.Log( NLog.LogLevel.Warn, StringResolver.LookupString( 21279 ), ex );
			}
		}

		// Runs after the connection loop has finished.
		FileCacheManager.Instance.Close();
	}

	/// <summary>
	/// Walks up from destNode through its Parent links and returns false if node is met on the way.
	/// This stops a node from being dropped into itself or its own subtree. Example: dragging A
	/// onto A/B/C walks C, B, A, meets A and returns false.
	/// </summary>
	private bool TreeNodeValueIsOk( TreeNodeAdv destNode, TreeNodeAdv node )
	{
		while ( destNode != null )
		{
			if ( node == destNode )
				return false;
			destNode = destNode.Parent;
		}
		return true;
	}

	/// <summary>
	/// The single place where the snapshot is replaced and the Undo button's state is tied to its
	/// presence.
	/// </summary>
	private void SetRestorePoint( FileBrowserConfiguration configuration )
	{
		this.undoStripButton.Enabled = configuration != null;
		this.configurationToRestore = configuration;
	}
	
	/// <summary>
	/// Returns the live configuration, not a copy.
	/// </summary>
	internal FileBrowserConfiguration Configuration
	{
		get { return this.model.Configuration; }
	}

	private void ExpandRootNodes()
	{
		// Collapses first so that only the first level ends up expanded. Used at load time and
		// when the search text is cleared.
		this.treeViewAdvAx.CollapseAll();
		foreach ( TreeNodeAdv node in this.treeViewAdvAx.Root.Children.Where( it => !it.IsExpanded && it.CanExpand ).ToArray() )
		{
			node.Expand();
		}
	}

	private void OnControlSizeChanged( object sender, EventArgs e )
	{
		this.OnControlSizeChanged();
	}
	
	private void OnControlSizeChanged()
	{
		// The loop body runs at most once and acts as a null check on nameColumn. The column is
		// fitted to the tree width minus 5: a 335-pixel tree gives a 330-pixel column, overriding
		// the designer's 300.
		for ( TreeColumn nameColumn = this.nameColumn; nameColumn != null; nameColumn = null )
		{
			int width = this.treeViewAdvAx.Width - 5;
			if ( nameColumn.Width != width )
				nameColumn.Width = this.treeViewAdvAx.Width - 5;
		}
	}

	/// <summary>
	/// Runs after an inline rename. The item name is changed and the file saved only when the label
	/// actually changed.
	/// </summary>
	private void UpdateColumns( object sender, LabelEventArgs e )
	{
		FolderItem item = e.Subject as FolderItem;
		if ( item != null )
		{
			if ( e.OldLabel != e.NewLabel )
			{
				item.Name = e.NewLabel;
				this.SaveConfiguration();
			}
		}
	}
	
	private void RefreshFileListView( object sender, EventArgs e )
	{
		FolderItem selectedItem = this.SelectedItem;
		// Delete works on any selected item, folders included.
		this.deleteStripButton.Enabled = selectedItem != null;
		
		// Edit, open and password reset need exactly one selected node, and that node must be a
		// login.
		bool isFtpSelected = selectedItem != null && selectedItem.Login != null && this.treeViewAdvAx.SelectedNodes.Count == 1;
		this.editStripButton.Enabled = isFtpSelected;
		this.editToolStripMenuItem.Enabled = isFtpSelected;
		this.fTPLoginToolStripMenuItem.Enabled = isFtpSelected;

		this.resetPasswordStripMenuItem.Enabled = isFtpSelected && this.treeViewAdvAx.SelectedNodes.Count == 1;
		// Rebuilds the right panel for the new selection and asks it to synchronize.
		this.UpdateFileQueue( true );
	}

	/// <summary>
	/// Uses the primary selected node only. The result is null when nothing is selected or the tag
	/// is not a FolderItem.
	/// </summary>
	private FolderItem SelectedItem
	{
		get
		{
			return this.treeViewAdvAx.SelectedNode != null ? this.treeViewAdvAx.SelectedNode.Tag as FolderItem : null;
		}
	}

	/// <summary>
	/// Accepts only drags of tree nodes that have a drop node. For Before or After positions the
	/// real container is the drop node's parent, so the ancestor check runs against that parent.
	/// </summary>
	private void HandleDragOver( object sender, DragEventArgs e )
	{
		if ( !e.Data.GetDataPresent( typeof( TreeNodeAdv[] ) ) )
			return;

		if ( this.treeViewAdvAx.DropPosition.Node == null )
			return;

		TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData( typeof( TreeNodeAdv[] ) );

		TreeNodeAdv targetNode = this.treeViewAdvAx.DropPosition.Node;
		if ( this.treeViewAdvAx.DropPosition.Position != NodePosition.Inside )
			targetNode = targetNode.Parent;

		// Example: dragging folder F onto a position inside F's own child gives targetNode equal
		// to that child. The upward walk meets F, so the effect becomes None.
		e.Effect = nodes.Any( n => !TreeNodeValueIsOk( targetNode, n ) ) ? DragDropEffects.None : e.AllowedEffect;
	}

	private void HandleDragDrop( object sender, DragEventArgs e )
	{
		try
		{
			DropPosition position = treeViewAdvAx.DropPosition;
			// The drop target's tag is assumed to be a FolderItem.
			FolderItem destItem = (FolderItem)position.Node.Tag;
			TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData( typeof( TreeNodeAdv[] ) );

			// BeginUpdate is paired with EndUpdate in finally, so the tree resumes drawing and the
			// file is saved even when the move throws.
			this.treeViewAdvAx.BeginUpdate();

			position = this.treeViewAdvAx.DropPosition;
			NodePosition targetPosition = position.Position;
			// Logins are not used as containers here. A drop inside a login is turned into a drop
			// after it.
			if ( targetPosition == NodePosition.Inside )
			{
				if ( destItem.Login != null )
				{
					// drop items on login item -> move them to the next position
					targetPosition = NodePosition.After;
				}
			}
			if ( targetPosition == NodePosition.Inside )
			{
				foreach ( TreeNodeAdv node in nodes )
				{
					var folderItem = (FolderItem)node.Tag;
					// Detaching from the old parent first keeps each item under one parent; both
					// the removal and the insert are reported to the model.
					if ( folderItem.Parent != null )
					{
						folderItem.Parent.RemoveChild( folderItem );
						this.model.InvokeNodeChanged( folderItem );
					}
					// Each node is inserted at the start, so several dropped nodes end up in
					// reverse order: dropping A then B inside X gives X: B, A.
					destItem.AddChild( folderItem, InsertPosition.Start );
					this.model.InvokeNodeChanged( folderItem );

					this.treeViewAdvAx.EnsureVisible( this.treeViewAdvAx.FindNodeByTag( folderItem ) );
				}
			}
			else
			{
				// NodePosition.After and any other non-Before position become
				// InsertPosition.After.
				InsertPosition targetInsertPosition = targetPosition == NodePosition.Before
														   ? InsertPosition.Before
														   : InsertPosition.After;
				foreach ( TreeNodeAdv node in nodes )
				{
					var folderItem = (FolderItem)node.Tag;
					if ( folderItem.Parent != null )
					{
						folderItem.Parent.RemoveChild( folderItem );
						this.model.InvokeNodeChanged( folderItem );
					}
					// Inserts beside destItem within destItem's parent, using destItem as the
					// anchor.
					destItem.Parent.AddChild( destItem, folderItem, targetInsertPosition );
					this.model.InvokeNodeChanged( folderItem );

					this.treeViewAdvAx.EnsureVisible( this.treeViewAdvAx.FindNodeByTag( folderItem ) );
				}
			}
		}
		finally
		{
			this.treeViewAdvAx.EndUpdate();

			// Saves whether or not the move completed.
			this.SaveConfiguration();
		}
	}

	private void HandleTreeViewItemDrag( object sender, ItemDragEventArgs e )
	{
		// Starts a move-only drag of all selected nodes; HandleDragOver and HandleDragDrop finish
		// it.
		this.treeViewAdvAx.DoDragDropSelectedNodes( DragDropEffects.Move );
	}

	private void OnNewLoginStripButtonClick( object sender, EventArgs e )
	{
		// Both the new-login button and the context menu entry open the login dialog with empty
		// settings.
		this.AddFtpLoginDialog( new ConnectionSettings() );
	}

	private void OnSettingsStripButtonClick( object sender, EventArgs e )
	{
		this.AddFtpLoginDialog( new ConnectionSettings() );
	}

	private void OnOpenLoginStripButtonClick( object sender, EventArgs e )
	{
		this.OpenLogin( sender, e );
	}

	/// <summary>
	/// The selected login is cloned by serializing and deserializing it. The dialog works on the
	/// clone, and on OK the clone is added as a new entry, leaving the original login unchanged.
	/// </summary>
	private void OpenLogin( object sender, EventArgs e )
	{
		try
		{
			FolderItem folderItem = this.SelectedItem;
			if ( folderItem != null && folderItem.Login != null )
			{
				var clone = ConnectionSettings.DeserializeSettings( ConnectionSettings.SerializeSettings( folderItem.Login ) );
				this.AddFtpLoginDialog( clone );
			}
		}
		catch ( Exception ex )
		{
			LoginBrowserView.log.Error( StringResolver.LookupString( 98478 ), ex.GetExceptionChain( false ) );
		}
	}

	/// <summary>
	/// On OK, wraps the settings in an unnamed FolderItem and inserts it with the same rules as a
	/// new folder. Cancel adds nothing.
	/// </summary>
	private void AddFtpLoginDialog( ConnectionSettings login )
	{
		using (var window = new LoginForm( login ))
		{
			if ( window.ShowDialog( this ) != DialogResult.OK )
				return;
		}

		this.AddFoldeStripButtonClick(
			new FolderItem
			{
				Name = "",
				Login = login
			} );

		this.SaveConfiguration();
	}

	/// <summary>
	/// Overwrites the configuration file with the whole tree, using an empty password and
	/// PasswordHandling.None. Exceptions are not caught here and reach the caller. Any save
	/// re-enables Undo.
	/// </summary>
	internal void SaveConfiguration()
	{
		File.WriteAllBytes( this.configurationPath,
							  FileBrowserConfiguration.Write(
								this.model.Configuration,
								new SecureString(),
								FileBrowserConfiguration.PasswordHandling.None ) );

		this.undoStripButton.Enabled = true;
	}

	/// <summary>
	/// Inserts near the selection. With a folder selected, the item goes into that folder with a
	/// null anchor. With a login selected, it goes after the login in the login's parent. With no
	/// FolderItem selected, it goes to the start of the root. The finally block saves even on the
	/// early return.
	/// </summary>
	private void AddFoldeStripButtonClick( FolderItem folderItem )
	{
		try
		{
			if ( this.treeViewAdvAx.SelectedNode != null )
			{
				var folder = this.treeViewAdvAx.SelectedNode.Tag as FolderItem;
				if ( folder != null )
				{
					FolderItem parent = null;
					// A selected login becomes the anchor sibling, and its parent becomes the
					// container.
					if ( folder.Login != null )
					{
						parent = folder;
						folder = folder.Parent;
					}

					// A login without a parent leaves nowhere to insert, so nothing is added; the
					// file is still saved.
					if ( folder == null )
						return;

					folder.AddChild( parent, folderItem, InsertPosition.After );
					this.model.InvokeNodeChanged( folderItem );
					// Expands the previously selected node before the new node's path is looked
					// up.
					this.treeViewAdvAx.SelectedNode.IsExpanded = true;

					// Moves the selection from the old node to the new one.
					TreeNodeAdv treeNode = this.treeViewAdvAx.FindNode( this.model.GetPath( folderItem ) );
					if ( treeNode != null )
					{
						this.treeViewAdvAx.SelectedNode.IsSelected = false;
						treeNode.IsSelected = true;

						this.treeViewAdvAx.EnsureVisible( treeNode );
					}

					return;
				}
			}

			// Reached when nothing is selected or the selected tag is not a FolderItem.
			FolderItem root = this.model.Configuration.Root;
			root.AddChild( folderItem, InsertPosition.Start );
			this.model.InvokeNodeChanged( folderItem );

			this.treeViewAdvAx.EnsureVisible( this.treeViewAdvAx.FindNodeByTag( folderItem ) );
		}
		finally
		{
			this.SaveConfiguration();
		}
	}

	private void OnAddFolderStripButtonClick( object sender, EventArgs e )
	{
		// Uses the same default folder name as the toolbar's new-folder button.
		this.AddFoldeStripButtonClick( new FolderItem { Name = StringResolver.LookupString( 98442 ) } );
	}

	private void OnDeleteStripButtonClick( object sender, EventArgs e )
	{
		this.DeleteToolStripButtonClick();
	}

	/// <summary>
	/// Asks for a file and password, confirms before overwriting an existing file, and writes the
	/// whole configuration. Any error is shown in a message box rather than thrown.
	/// </summary>
	private void OnExportLoginsStripMenuButtonClick( object sender, EventArgs e )
	{
		try
		{
			using (var exportForm = new ExportLoginsForm(  ))
			{
				if ( exportForm.ShowDialog( this ) != DialogResult.OK )
					return;

				if ( File.Exists( exportForm.FilePath ) )
				{
					if ( MessageDialog.Show( this, string.Format( StringResolver.LookupString( 98358 ), Path.GetFileName( exportForm.FilePath ) ), StringResolver.LookupString( 98787 ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
						return;
				}

				// FileMode.Create truncates an existing file before writing.
				using ( var writer = new FileStream(exportForm.FilePath, FileMode.Create, FileAccess.Write) )
				{
					// With ExportPasswords set, passwords are written as PasswordHandling.Clear;
					// otherwise they are written WithMasterPassword using the chosen password.
					byte[] data = FileBrowserConfiguration.Write(
									this.model.Configuration, 
									exportForm.Password, 
									exportForm.ExportPasswords ? FileBrowserConfiguration.PasswordHandling.Clear : FileBrowserConfiguration.PasswordHandling.WithMasterPassword );

					writer.Write(data, 0, data.Length);
				}
			}
		}
		catch ( Exception exception )
		{
			MessageDialog.Show( this, string.Format( StringResolver.LookupString( 98807 ), exception.Message ), StringResolver.LookupString( 98768 ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}
	}

	/// <summary>
	/// Takes a snapshot, reads the chosen file with the entered password, and adds the imported
	/// root as a new folder at the end of the live root. Undo can remove the import again.
	/// </summary>
	private void OnImportLoginsStripMenuButtonClick( object sender, EventArgs e )
	{
		try
		{
			using (var importForm = new ImportLoginsForm(  ))
			{
				if ( importForm.ShowDialog( this ) != DialogResult.OK )
					return;
				this.SetRestorePoint( FileBrowserConfiguration.Read( FileBrowserConfiguration.Write( this.model.Configuration ) ) );

				using ( var payload = new FileStream( importForm.FilePath, FileMode.Open, FileAccess.Read ) )
				{
					FileBrowserConfiguration configuration;
					try
					{
						var buffer = new byte[payload.Length];
						payload.Read( buffer, 0, buffer.Length );
						// Decodes the file with the password entered in the import dialog.
						configuration = FileBrowserConfiguration.Read( buffer, importForm.Password );

						foreach ( var connection in configuration.connections )
						{
							// For connections flagged as exported without encryption, the text in
							// EncryptedPassword and EncryptedProxyPassword is turned into
							// SecureString values for Password and ProxyPassword.
							if ( connection.ExportedWithUnencryptedPassword )
							{
								if ( connection.EncryptedPassword != null )
									connection.Password = SecurityExtensions.ToSecureString( connection.EncryptedPassword );
								if ( connection.EncryptedProxyPassword != null )
									connection.ProxyPassword = SecurityExtensions.ToSecureString( connection.EncryptedProxyPassword );
							}
							// Cleared on every imported connection, whether or not it was set.
							connection.ExportedWithUnencryptedPassword = false;
						}
					}
					catch
					{
						// Any read or conversion failure is replaced by an exception with a fixed
						// looked-up message. The outer catch shows only that message.
						throw new Exception( StringResolver.LookupString( 98750 ) );
					}

					FolderItem folderItem = configuration.Root;
					// The imported root is renamed and added as a child, so an import never
					// replaces existing entries.
					folderItem.Name = StringResolver.LookupString( 98700 );

					this.model.Configuration.Root.AddChild( folderItem, InsertPosition.End );
					this.model.InvokeNodeChanged( folderItem );
					// Saved before the node is located, so the file holds the import even if the
					// tree lookup finds nothing.
					this.SaveConfiguration();

					var treeNode = this.treeViewAdvAx.FindNodeByTag( folderItem );
					if ( treeNode != null )
					{
						treeNode.IsExpanded = true;
						this.treeViewAdvAx.EnsureVisible( treeNode );
					}
				}
			}
		}
		catch ( Exception exception )
		{
			MessageDialog.Show( this, string.Format( StringResolver.LookupString( 98707 ), exception.Message ), StringResolver.LookupString( 98684 ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}
	}
	
	/// <summary>Asks for a new master password of the stored logins (the ribbon's Master Password item).</summary>
	internal void ChangeMasterPassword()
	{
		this.ChangeMasterPasswordStripButtonClick( this, EventArgs.Empty );
	}

	/// <summary>
	/// Asks for a new master password, applies it as data protection to the configuration, stores
	/// it in exportPassword and saves. Errors are shown in a message box.
	/// </summary>
	private void ChangeMasterPasswordStripButtonClick( object sender, EventArgs e )
	{
		try
		{
			using (var dialog = new MasterPasswordForm(  ))
			{
				if ( dialog.ShowDialog( this ) != DialogResult.OK )
					return;

				// The warning appears only when an empty password replaces a non-empty one set
				// earlier in this session. Example: on the first change after load, exportPassword
				// is null, so an empty entry is applied without a prompt.
				if ( dialog.Password.Length == 0 
					&& this.exportPassword != null
					&& this.exportPassword.Length > 0 )
				{
					if ( MessageDialog.Show( this, StringResolver.LookupString( 98650 ), StringResolver.LookupString( 98584 ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
						return;
				}
					
				this.model.Configuration.SetDataProtection( dialog.Password );
					
				this.exportPassword = dialog.Password;

				this.SaveConfiguration();
			}
		}
		catch ( Exception exception )
		{
			MessageDialog.Show( this, string.Format( StringResolver.LookupString( 99070 ), exception.Message ), StringResolver.LookupString( 99035 ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}
	}

	/// <summary>
	/// Edits a serialized copy of the selected login. Changes are applied only if the serialized
	/// text differs, so pressing OK without edits does nothing.
	/// </summary>
	private void EditLoginStripButtonClick( object sender, EventArgs e )
	{
		try
		{
			FolderItem item = this.SelectedItem;
			if ( item == null || item.Login == null )
				return;

			string tag = ConnectionSettings.SerializeSettings( item.Login );
			using ( var window = new LoginForm( ConnectionSettings.DeserializeSettings( tag ) ) )
			{
				if ( window.ShowDialog( this ) != DialogResult.OK )
					return;

				try
				{
					string result = ConnectionSettings.SerializeSettings( window.ConnectionSettings );
					if ( result != tag )
					{
						// Closes the old connection before its settings are swapped out.
						FileDropTarget connector = item.Login.Tag as FileDropTarget;
						if ( connector != null )
						{
							connector.CloseConnection();
						}

						// Takes a snapshot before replacing the login.
						this.SetRestorePoint( FileBrowserConfiguration.Read( FileBrowserConfiguration.Write( this.model.Configuration ) ) );

						// The login object is replaced. If the new settings carry no
						// FileDropTarget in Tag, the following UpdateFileQueue builds a fresh one.
						item.Login = window.ConnectionSettings;
						this.SaveConfiguration();
						this.UpdateFileQueue( true );
					}
				}
				catch ( Exception exception )
				{
					LoginBrowserView.log.Error( StringResolver.LookupString( 99005 ), exception.GetExceptionChain( false ) );
				}
			}
		}
		catch ( Exception exception )
		{
			LoginBrowserView.log.Error( StringResolver.LookupString( 98975 ), exception.GetExceptionChain( false ) );
		}
	}

	/// <summary>
	/// Swaps the snapshot back in as the live configuration and saves it. The tree is rebound to a
	/// new SortedTreeModel, and the snapshot is cleared, so a second click does nothing.
	/// </summary>
	private void HandleUndoToolStripMenuItemClick( object sender, EventArgs e )
	{
		if ( this.configurationToRestore == null )
			return;

		this.model.Configuration = this.configurationToRestore;
		this.SaveConfiguration();
		this.treeViewAdvAx.Model = new SortedTreeModel( this.model );
		this.configurationToRestore = null;
	}
	
	/// <summary>
	/// Rebuilds the right panel: the shared placeholder for non-logins, otherwise the login's own
	/// FileDropTarget, created on first use. The passive setting and log level are pushed to that
	/// target each time.
	/// </summary>
	private void UpdateFileQueue( bool synchronize )
	{
		var items = this.splitContainer1.Panel2.Controls;
		// Clear detaches the controls without disposing them. The targets stay reachable through
		// the logins' Tag and are added again later.
		items.Clear();

		FolderItem item = this.SelectedItem;
		if ( item == null || item.Login == null )
		{
			this.splitContainer1.Panel2.Controls.Add( this.connectionForm );
			return;
		}

		var tag = item.Login.Tag as FileDropTarget;
		if ( tag == null )
		{
			tag = new FileDropTarget( this.Workspace, this, item.Login )
			{
				Dock = DockStyle.Fill
			};
			item.Login.Tag = tag;
		}

		// A change to Checked raises CheckedChanged, and HandleAllowPassiveConnectionsStateChanged
		// writes the same value back to this target.
		this.showPassiveFtpStripButton.Checked = tag.AllowPassiveFtp;
		tag.ConnectionLogLevel = this.DefaultLogLevel;
		this.splitContainer1.Panel2.Controls.Add( tag );

		// While unlicensed, the message appears on every login selection, and synchronization is
		// skipped.
		if ( !string.IsNullOrEmpty( this.licenseMessage ) )
		{
			MessageDialog.Show( this, this.licenseMessage, StringResolver.LookupString( 98929 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
			return;
		}

		tag.SynchronizeConnectionSettings( synchronize );
	}

	private void ExportConnectionsToWebStripMenuButtonClick( object sender, EventArgs e )
	{
		// Edits the configuration's ViewingApplication path and saves it only on OK.
		var form = new SetViewingApplicationForm
		{
			FilePath = this.model.Configuration.ViewingApplication
		};
		using (var window = form)
		{
			if ( window.ShowDialog() != DialogResult.OK )
				return;

			this.model.Configuration.ViewingApplication = window.FilePath;
			this.SaveConfiguration();
		}
	}

	private void SetDefaultViewingTailSizeToolStripMenuItemClick( object sender, EventArgs e )
	{
		using ( var dialog = new SetTailSizeForm() )
		{
			dialog.TailSize = this.model.Configuration.DefaultTailSizeKiloBytes;

			// Nothing is saved when the dialog is cancelled or the size is unchanged.
			if ( dialog.ShowDialog( this ) != DialogResult.OK 
				|| dialog.TailSize == this.model.Configuration.DefaultTailSizeKiloBytes )
				return;

			this.model.Configuration.DefaultTailSizeKiloBytes = dialog.TailSize;
			this.SaveConfiguration();
		}
	}

	/// <summary>
	/// Applied to the selected login's target at once and to other targets when UpdateFileQueue
	/// next shows them.
	/// </summary>
	public Rebex.LogLevel DefaultLogLevel
	{
		get { return this.logLevel; }
		set { this.logLevel = value; }
	}

	/// <summary>
	/// Checks only the clicked item, like a radio group. The item's text is parsed as a
	/// Rebex.LogLevel name; a parse failure is logged and leaves the previous level.
	/// </summary>
	private void HandleLogLevelChanged( object sender, EventArgs e )
	{
		foreach ( ToolStripMenuItem menuItem in this.switchLogLevelToolStripMenuItem.DropDownItems )
		{
			menuItem.Checked = sender == menuItem;
			if ( !menuItem.Checked )
				continue;

			try
			{
				this.switchLogLevelToolStripMenuItem.Text = string.Format( StringResolver.LookupString( 98895 ), menuItem.Text );
				this.DefaultLogLevel = (Rebex.LogLevel)Enum.Parse( typeof( Rebex.LogLevel ), menuItem.Text );

				FolderItem selectedItem = this.SelectedItem;
				if ( selectedItem != null && selectedItem.Login != null
					&& selectedItem.Login.Tag != null )
				{
					var tag = (FileDropTarget)selectedItem.Login.Tag;
					tag.ConnectionLogLevel = this.DefaultLogLevel;
				}
			}
			catch ( Exception exception )
			{
				LoginBrowserView.log.Log( NLog.LogLevel.Warn, StringResolver.LookupString( 98911 ), exception.GetExceptionChain( false ) );
			}
		}
	}

	/// <summary>
	/// The while loop runs at most once and serves as a series of early exits. A refresh happens
	/// only for a selected login whose target exists and is connected. It is bound to F5.
	/// </summary>
	private void OnRefreshStripButtonClick()
	{
		FolderItem item = this.SelectedItem;
		while ( item != null )
		{
			if ( item.Login == null )
				break;
	        
			var fileQueue = item.Login.Tag as FileDropTarget;
			if ( fileQueue == null )
				break;

			if ( !fileQueue.IsConnected )
				break;
           
			fileQueue.ManualRefresh();
            
			break;
		}
	}

	/// <summary>
	/// Copies the menu check state to the selected login's target only if that target already
	/// exists.
	/// </summary>
	private void HandleAllowPassiveConnectionsStateChanged( object sender, EventArgs e )
	{
		FolderItem item = this.SelectedItem;
		while ( item != null )
		{
			if ( item.Login == null )
				break;

			var fileQueue = item.Login.Tag as FileDropTarget;
			if ( fileQueue == null )
				break;

			fileQueue.AllowPassiveFtp = this.showPassiveFtpStripButton.Checked;

			break;
		}
	}

	/// <summary>
	/// After confirmation, clears the user name, password and proxy password of every connection in
	/// the configuration and saves. No restore point is taken here.
	/// </summary>
	private void ClearAllCredentialsToolStripMenuItemClick( object sender, EventArgs e )
	{
		if ( MessageDialog.Show( this, StringResolver.LookupString( 98867 ), StringResolver.LookupString( 99295 ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) != DialogResult.Yes )
			return;

		foreach ( ConnectionSettings login in this.model.Configuration.connections )
		{
			login.UserName = null;
			login.Password = null;
			login.ProxyPassword = null;
		}

		this.SaveConfiguration();
	}

	private void HandleShowButtonToolTip( object sender, EventArgs e )
	{
		var item = sender as ToolStripItem;
		while ( item != null )
		{
			if ( string.IsNullOrEmpty( item.ToolTipText ) )
				break;

			// Shows the tooltip for 5000 ms at the item's X, raised by the item's height above the
			// strip's Y. Example: a strip at Y 0 with a 22-pixel item places the tip at Y -22.
			this.toolTip1.Show( item.ToolTipText, this.toolStrip1, item.Bounds.X, this.toolStrip1.Location.Y - item.Bounds.Height, 5000 );
			return;
		}

		// Reached when the item has no tooltip text or the sender is not a ToolStripItem.
		this.toolTip1.Hide( this.toolStrip1 );
	}

	private void newFolderToolStripButton_Click( object sender, EventArgs e )
	{
		this.AddFoldeStripButtonClick( new FolderItem { Name = StringResolver.LookupString( 98442 ) } );
	}

	private void HandleHideButtonToolTip( object sender, EventArgs e )
	{
		this.toolTip1.Hide( this.toolStrip1 );
	}

	private void HandleTreeViewKeyDown( object sender, KeyEventArgs e )
	{
		switch ( e.KeyCode )
		{
			// Delete acts only when a node is selected.
			case Keys.Delete:
				if ( this.treeViewAdvAx.SelectedNode != null )
					this.DeleteToolStripButtonClick();
				break;
		}
	}

	/// <summary>
	/// Asks for confirmation only when non-leaf nodes are among those selected, listing their
	/// names; deleting only leaves needs no prompt. A snapshot is taken, each selected item with a
	/// parent is removed, and the file is saved.
	/// </summary>
	private void DeleteToolStripButtonClick()
	{
		var removableNodes = this.treeViewAdvAx.SelectedNodes
								 .Where( node => !node.IsLeaf )
								 .Select( node => node.Tag )
								 .OfType<FolderItem>()
								 .Select( item => item.Name )
								 .ToList();

		if ( removableNodes.Count > 0 )
		{
			string message = string.Format( StringResolver.LookupString( 98463 ), removableNodes.Stringify( StringResolver.LookupString( 98371 ) ) );
			if ( MessageDialog.Show( this, message, StringResolver.LookupString( 98382 ), MessageBoxButtons.YesNo, MessageBoxIcon.Hand ) != DialogResult.Yes )
				return;
		}

		this.SetRestorePoint( FileBrowserConfiguration.Read( FileBrowserConfiguration.Write( this.model.Configuration ) ) );

		// Iterates over a copy, because moving SelectedNode inside the loop changes the selection
		// collection.
		foreach ( TreeNodeAdv node in this.treeViewAdvAx.SelectedNodes.ToList() )
		{
			var folderItem = node.Tag as FolderItem;
			// Items without a parent, such as the root, are skipped.
			if ( folderItem == null || folderItem.Parent == null )
				continue;

			// Moves the selection to the next sibling, else the previous sibling, else the parent,
			// before the item is removed.
			if ( this.treeViewAdvAx.SelectedNode.NextNode != null )
			{
				this.treeViewAdvAx.SelectedNode = this.treeViewAdvAx.SelectedNode.NextNode;
			}
			else if ( this.treeViewAdvAx.SelectedNode.PreviousNode != null )
			{
				this.treeViewAdvAx.SelectedNode = this.treeViewAdvAx.SelectedNode.PreviousNode;
			}
			else if ( this.treeViewAdvAx.SelectedNode.Parent != null )
			{
				this.treeViewAdvAx.SelectedNode = this.treeViewAdvAx.SelectedNode.Parent;
			}

			folderItem.Parent.RemoveChild( folderItem );
			this.model.InvokeNodeChanged( folderItem );
		}

		this.SaveConfiguration();
	}

	private void ToolStripTextBoxSearchTextChanged( object sender, EventArgs e )
	{
		// Clears the cache first, because cached results belong to the old text.
		this.cache.Clear();
		if ( toolStripTextBoxSearch.Text.Length == 0 )
		{
			this.treeViewAdvAx.OnVisibleOverride = null;
			this.ExpandRootNodes();
			return;
		}

		// Expands everything before installing the override, so matches inside collapsed branches
		// can be shown.
		this.treeViewAdvAx.ExpandAll();
		this.treeViewAdvAx.OnVisibleOverride = this.HandleOnVisibleOverrideExample;
	}

	/// <summary>
	/// Called by the tree for each node while the override is installed. An empty search leaves the
	/// node's visibility as it is.
	/// </summary>
	private void HandleOnVisibleOverrideExample( TreeNodeAdv node, ref bool visible )
	{
		if ( toolStripTextBoxSearch.Text.Length == 0 )
			return;

		visible = this.FilterSubTree( node, toolStripTextBoxSearch.Text );
	}

	/// <summary>
	/// A leaf is visible if it matches. A branch is visible if any leaf child matches, or if any
	/// child branch has a visible subtree; branch results are cached. Example: searching "bet" in
	/// folder F holding login "alpha" and folder G with login "beta": alpha fails, G is checked
	/// through its child beta, G is cached as true, and F becomes visible.
	/// </summary>
	private bool FilterSubTree( TreeNodeAdv node, string text )
	{
		if ( node.IsLeaf )
		{
			if ( this.CheckFilter( node, toolStripTextBoxSearch.Text ) )
				return true;
		}
		else if ( node.Children.Count > 0 )
		{
			foreach ( TreeNodeAdv n in node.Children )
			{
				if ( n.IsLeaf )
				{
					if ( this.CheckFilter( n, text ) )
						return true;
				}
				else if ( n.Children.Count > 0 )
				{
					bool visibility;
					if ( this.cache.TryGetValue( n, out visibility ) )
					{
						if ( visibility )
							return true;
						continue;
					}

					visibility = this.FilterSubTree( n, text );
					// Add cannot meet a duplicate key, since TryGetValue was checked just above
					// for the same node.
					this.cache.Add( n, visibility );
					if ( visibility )
						return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Case-insensitive match, using the current culture, of the text within the item's
	/// DisplayName. Only leaves whose tag is a FolderItem can match, and each result is cached by
	/// node.
	/// </summary>
	private bool CheckFilter( TreeNodeAdv node, string text )
	{
		bool visibility;
		if ( this.cache.TryGetValue( node, out visibility ) )
			return visibility;

		var folderItem = node.Tag as FolderItem;
		var visible = node.IsLeaf && folderItem != null && folderItem.DisplayName.IndexOf( text, StringComparison.CurrentCultureIgnoreCase ) >= 0;

		this.cache.Add( node, visible );

		return visible;
	}

	private void HandleExportToolStripButtonClick( object sender, EventArgs e )
	{
		// Clicking the main part of the split button opens its menu, so both parts lead to the
		// same items.
		this.favoritesToolStripSplitButton.ShowDropDown();
	}

	/// <summary>
	/// Clears the stored encrypted password, sets PasswordWasReset and saves. No restore point is
	/// taken.
	/// </summary>
	private void HandleResetPasswordStripMenuItemClick( object sender, EventArgs e )
	{
		FolderItem item = this.SelectedItem;
		if ( item == null || item.Login == null )
			return;

		item.Login.EncryptedPassword = null;
		item.Login.PasswordWasReset = true;

		this.SaveConfiguration();
	}

	/// <summary>
	/// 
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Disposes the designer container, which owns the context menu, image list and tooltip.
		if ( disposing )
		{
			if ( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Builds the controls. Only drag, click, column and menu handlers are wired here; tree
	/// selection, key, collapse, size and label handlers are attached in OnLoad.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LoginBrowserView ) );
		this.splitContainer1 = new System.Windows.Forms.SplitContainer();
		this.treeViewAdvAx = new Aga.Controls.Tree.TreeViewAdv();
		this.nameColumn = new Aga.Controls.Tree.TreeColumn();
		this.descriptionColumn = new Aga.Controls.Tree.TreeColumn();
		this.statusColumn = new Aga.Controls.Tree.TreeColumn();
		this.contextMenuStripLoginTree = new System.Windows.Forms.ContextMenuStrip( this.components );
		this.fTPLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.resetPasswordStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
		this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.newFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
		this.exportFTPLoginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.importFTPLoginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.stateIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
		this.nodeTextBoxName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
		this.nodeTextBoxLogin = new Aga.Controls.Tree.NodeControls.NodeTextBox();
		this.nodeTextBoxProcessedBytes = new Aga.Controls.Tree.NodeControls.NodeTextBox();
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.favoritesToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
		this.exportStripButton = new System.Windows.Forms.ToolStripMenuItem();
		this.importStripButton = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.exportToWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setViewTailSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.changeMasterPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.clearAllCredentialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.switchLogLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.logLevelDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.logLevelInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.logLevelErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.showPassiveFtpStripButton = new System.Windows.Forms.ToolStripMenuItem();
		this.undoStripButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.newFolderStripButton = new System.Windows.Forms.ToolStripButton();
		this.newLoginStripButton = new System.Windows.Forms.ToolStripButton();
		this.copyUrlStripButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.editStripButton = new System.Windows.Forms.ToolStripButton();
		this.deleteStripButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripLabelFilter = new System.Windows.Forms.ToolStripLabel();
		this.toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
		this.treeImages = new System.Windows.Forms.ImageList(this.components);
		this.stateIcon = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
		this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		this.contextMenuStripLoginTree.SuspendLayout();
		this.toolStrip1.SuspendLayout();
		this.SuspendLayout();
		// 
		// splitContainer1
		// 
		this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
		this.splitContainer1.Name = StringResolver.LookupString( 44570 );
		// 
		// splitContainer1.Panel1
		// 
		this.splitContainer1.Panel1.Controls.Add( this.treeViewAdvAx );
		this.splitContainer1.Panel1.Controls.Add( this.toolStrip1 );
		this.splitContainer1.Panel1MinSize = 200;
		this.splitContainer1.Size = new System.Drawing.Size( 825, 346 );
		this.splitContainer1.SplitterDistance = 335;
		this.splitContainer1.TabIndex = 0;
		// 
		// treeViewAdvAx
		// 
		this.treeViewAdvAx.AllowColumnReorder = true;
		this.treeViewAdvAx.AllowDrop = true;
		this.treeViewAdvAx.AutoRowHeight = true;
		this.treeViewAdvAx.AutoSpanColumns = true;
		this.treeViewAdvAx.BackColor = System.Drawing.SystemColors.Window;
		this.treeViewAdvAx.BackColor2 = System.Drawing.SystemColors.Window;
		this.treeViewAdvAx.BackgroundPaintMode = Aga.Controls.Tree.BackgroundPaintMode.Default;
		this.treeViewAdvAx.Columns.Add( this.nameColumn );
		this.treeViewAdvAx.Columns.Add( this.descriptionColumn );
		this.treeViewAdvAx.Columns.Add( this.statusColumn );
		this.treeViewAdvAx.ContextMenuStrip = this.contextMenuStripLoginTree;
		this.treeViewAdvAx.Cursor = System.Windows.Forms.Cursors.Default;
		this.treeViewAdvAx.DefaultToolTipProvider = null;
		this.treeViewAdvAx.DisplayDraggingNodes = true;
		this.treeViewAdvAx.Dock = System.Windows.Forms.DockStyle.Fill;
		this.treeViewAdvAx.DragDropMarkColor = System.Drawing.Color.Black;
		this.treeViewAdvAx.FullRowSelect = true;
		this.treeViewAdvAx.GridLineStyle = Aga.Controls.Tree.GridLineStyle.HorizontalAndVertical;
		this.treeViewAdvAx.InactiveSelection = false;
		this.treeViewAdvAx.LineColor = System.Drawing.SystemColors.ControlDark;
		this.treeViewAdvAx.Location = new System.Drawing.Point( 0, 25 );
		this.treeViewAdvAx.Model = null;
		this.treeViewAdvAx.Name = StringResolver.LookupString( 45821 );
		this.treeViewAdvAx.NodeControls.Add( this.stateIcon1 );
		this.treeViewAdvAx.NodeControls.Add( this.nodeTextBoxName );
		this.treeViewAdvAx.NodeControls.Add( this.nodeTextBoxLogin );
		this.treeViewAdvAx.NodeControls.Add( this.nodeTextBoxProcessedBytes );
		this.treeViewAdvAx.OnVisibleOverride = null;
		this.treeViewAdvAx.SelectedNode = null;
		this.treeViewAdvAx.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
		this.treeViewAdvAx.ShowNodeToolTips = true;
		this.treeViewAdvAx.Size = new System.Drawing.Size( 335, 321 );
		this.treeViewAdvAx.TabIndex = 0;
		this.treeViewAdvAx.UseColumns = true;
		this.treeViewAdvAx.ItemDrag += new System.Windows.Forms.ItemDragEventHandler( this.HandleTreeViewItemDrag );
		this.treeViewAdvAx.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>( this.HandleTreeNodeAdvMouseDoubleClick );
		this.treeViewAdvAx.ColumnClicked += new System.EventHandler<Aga.Controls.Tree.TreeColumnEventArgs>( this.HandleColumnClicked );
		this.treeViewAdvAx.DragDrop += new System.Windows.Forms.DragEventHandler( this.HandleDragDrop );
		this.treeViewAdvAx.DragOver += new System.Windows.Forms.DragEventHandler( this.HandleDragOver );
		this.treeViewAdvAx.MouseClick += new System.Windows.Forms.MouseEventHandler( this.HandleTreeNodeAdvMouseClick );
		// 
		// nameColumn
		// 
		this.nameColumn.Header = StringResolver.LookupString( 33864 );
		this.nameColumn.Sortable = true;
		this.nameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
		this.nameColumn.TooltipText = StringResolver.LookupString( 99241 );
		this.nameColumn.Width = 300;
		// 
		// descriptionColumn
		// 
		this.descriptionColumn.Header = StringResolver.LookupString( 99262 );
		this.descriptionColumn.IsVisible = false;
		this.descriptionColumn.Sortable = true;
		this.descriptionColumn.SortOrder = System.Windows.Forms.SortOrder.None;
		this.descriptionColumn.TooltipText = StringResolver.LookupString( 99258 );
		this.descriptionColumn.Width = 119;
		// 
		// statusColumn
		// 
		this.statusColumn.Header = StringResolver.LookupString( 42584 );
		this.statusColumn.IsVisible = false;
		this.statusColumn.Sortable = true;
		this.statusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
		this.statusColumn.TooltipText = StringResolver.LookupString( 99208 );
		this.statusColumn.Width = 73;
		// 
		// contextMenuStripLoginTree
		// 
		this.contextMenuStripLoginTree.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
        this.fTPLoginToolStripMenuItem,
        this.resetPasswordStripMenuItem,
        this.toolStripMenuItem1,
        this.copyToolStripMenuItem,
        this.editToolStripMenuItem,
        this.newFolderToolStripMenuItem,
        this.deleteToolStripMenuItem,
        this.toolStripMenuItem2,
        this.exportFTPLoginsToolStripMenuItem,
        this.importFTPLoginsToolStripMenuItem} );
		this.contextMenuStripLoginTree.Name = StringResolver.LookupString( 45409 );
		this.contextMenuStripLoginTree.Size = new System.Drawing.Size( 162, 214 );
		// 
		// fTPLoginToolStripMenuItem
		// 
		this.fTPLoginToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Connect_Quick_16x16;
		this.fTPLoginToolStripMenuItem.Name = StringResolver.LookupString( 8153 );
		this.fTPLoginToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.fTPLoginToolStripMenuItem.Text = StringResolver.LookupString( 60614 );
		// 
		// resetPasswordStripMenuItem
		// 
		this.resetPasswordStripMenuItem.Image = global::ZensaLor.Properties.Resources.PasswordHS;
		this.resetPasswordStripMenuItem.Name = StringResolver.LookupString( 99175 );
		this.resetPasswordStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.resetPasswordStripMenuItem.Text = StringResolver.LookupString( 99190 );
		this.resetPasswordStripMenuItem.Click += new System.EventHandler( this.HandleResetPasswordStripMenuItemClick );
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Name = StringResolver.LookupString( 47863 );
		this.toolStripMenuItem1.Size = new System.Drawing.Size( 158, 6 );
		// 
		// copyToolStripMenuItem
		// 
		this.copyToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.AddFile;
		this.copyToolStripMenuItem.Name = StringResolver.LookupString( 99143 );
		this.copyToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.copyToolStripMenuItem.Text = StringResolver.LookupString( 99144 );
		this.copyToolStripMenuItem.Click += new System.EventHandler( this.OnSettingsStripButtonClick );
		// 
		// editToolStripMenuItem
		// 
		this.editToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Copy_16x16;
		this.editToolStripMenuItem.Name = StringResolver.LookupString( 99111 );
		this.editToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.editToolStripMenuItem.Text = StringResolver.LookupString( 99126 );
		this.editToolStripMenuItem.Click += new System.EventHandler( this.OpenLogin );
		// 
		// newFolderToolStripMenuItem
		// 
		this.newFolderToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.NewFolderHS;
		this.newFolderToolStripMenuItem.Name = StringResolver.LookupString( 99078 );
		this.newFolderToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.newFolderToolStripMenuItem.Text = StringResolver.LookupString( 99096 );
		this.newFolderToolStripMenuItem.Click += new System.EventHandler( this.OnAddFolderStripButtonClick );
		// 
		// deleteToolStripMenuItem
		// 
		this.deleteToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Delete_16x16;
		this.deleteToolStripMenuItem.Name = StringResolver.LookupString( 99561 );
		this.deleteToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.deleteToolStripMenuItem.Text = StringResolver.LookupString( 53783 );
		this.deleteToolStripMenuItem.Click += new System.EventHandler( this.OnDeleteStripButtonClick );
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Name = StringResolver.LookupString( 47798 );
		this.toolStripMenuItem2.Size = new System.Drawing.Size( 158, 6 );
		this.toolStripMenuItem2.Visible = false;
		// 
		// exportFTPLoginsToolStripMenuItem
		// 
		this.exportFTPLoginsToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Stuffed_Folder;
		this.exportFTPLoginsToolStripMenuItem.Name = StringResolver.LookupString( 99583 );
		this.exportFTPLoginsToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.exportFTPLoginsToolStripMenuItem.Text = StringResolver.LookupString( 2691 );
		this.exportFTPLoginsToolStripMenuItem.Visible = false;
		// 
		// importFTPLoginsToolStripMenuItem
		// 
		this.importFTPLoginsToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.SaveTo_16x16;
		this.importFTPLoginsToolStripMenuItem.Name = StringResolver.LookupString( 99543 );
		this.importFTPLoginsToolStripMenuItem.Size = new System.Drawing.Size( 161, 22 );
		this.importFTPLoginsToolStripMenuItem.Text = StringResolver.LookupString( 2719 );
		this.importFTPLoginsToolStripMenuItem.Visible = false;
		// 
		// stateIcon1
		// 
		this.stateIcon1.DataPropertyName = StringResolver.LookupString( 99503 );
		this.stateIcon1.LeftMargin = 1;
		this.stateIcon1.ParentColumn = this.nameColumn;
		this.stateIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
		// 
		// nodeTextBoxName
		// 
		this.nodeTextBoxName.DataPropertyName = StringResolver.LookupString( 99498 );
		this.nodeTextBoxName.EditEnabled = true;
		this.nodeTextBoxName.IncrementalSearchEnabled = true;
		this.nodeTextBoxName.LeftMargin = 3;
		this.nodeTextBoxName.ParentColumn = this.nameColumn;
		this.nodeTextBoxName.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
		this.nodeTextBoxName.UseCompatibleTextRendering = true;
		// 
		// nodeTextBoxLogin
		// 
		this.nodeTextBoxLogin.DataPropertyName = StringResolver.LookupString( 99262 );
		this.nodeTextBoxLogin.EditEnabled = true;
		this.nodeTextBoxLogin.IncrementalSearchEnabled = true;
		this.nodeTextBoxLogin.LeftMargin = 3;
		this.nodeTextBoxLogin.ParentColumn = this.descriptionColumn;
		this.nodeTextBoxLogin.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
		this.nodeTextBoxLogin.UseCompatibleTextRendering = true;
		// 
		// nodeTextBoxProcessedBytes
		// 
		this.nodeTextBoxProcessedBytes.DataPropertyName = StringResolver.LookupString( 42584 );
		this.nodeTextBoxProcessedBytes.IncrementalSearchEnabled = true;
		this.nodeTextBoxProcessedBytes.LeftMargin = 3;
		this.nodeTextBoxProcessedBytes.ParentColumn = this.statusColumn;
		// 
		// toolStrip1
		// 
		this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
        this.favoritesToolStripSplitButton,
        this.undoStripButton,
        this.toolStripSeparator4,
        this.newFolderStripButton,
        this.newLoginStripButton,
        this.copyUrlStripButton,
        this.toolStripSeparator5,
        this.editStripButton,
        this.deleteStripButton,
        this.toolStripSeparator6,
        this.toolStripLabelFilter,
        this.toolStripTextBoxSearch} );
		this.toolStrip1.Location = new System.Drawing.Point( 0, 0 );
		this.toolStrip1.Name = StringResolver.LookupString( 42866 );
		this.toolStrip1.Padding = new System.Windows.Forms.Padding( 2, 0, 1, 0 );
		this.toolStrip1.ShowItemToolTips = false;
		this.toolStrip1.Size = new System.Drawing.Size( 335, 25 );
		this.toolStrip1.TabIndex = 2;
		this.toolStrip1.Text = StringResolver.LookupString( 42823 );
		// 
		// favoritesToolStripSplitButton
		// 
		this.favoritesToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.favoritesToolStripSplitButton.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
        this.exportStripButton,
        this.importStripButton,
        this.toolStripSeparator3,
        this.exportToWebToolStripMenuItem,
        this.setViewTailSizeToolStripMenuItem,
        this.toolStripSeparator1,
        this.changeMasterPasswordToolStripMenuItem,
        this.clearAllCredentialsToolStripMenuItem,
        this.toolStripSeparator2,
        this.switchLogLevelToolStripMenuItem,
        this.showPassiveFtpStripButton} );
		this.favoritesToolStripSplitButton.Image = global::ZensaLor.Properties.Resources.Options_16x16_72;
		this.favoritesToolStripSplitButton.Name = StringResolver.LookupString( 46406 );
		this.favoritesToolStripSplitButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.favoritesToolStripSplitButton.Size = new System.Drawing.Size( 32, 22 );
		this.favoritesToolStripSplitButton.Text = StringResolver.LookupString( 33197 );
		this.favoritesToolStripSplitButton.ToolTipText = StringResolver.LookupString( 99518 );
		this.favoritesToolStripSplitButton.ButtonClick += new System.EventHandler( this.HandleExportToolStripButtonClick );
		// 
		// exportStripButton
		// 
		this.exportStripButton.Image = global::ZensaLor.Properties.Resources.Stuffed_Folder;
		this.exportStripButton.Name = StringResolver.LookupString( 99473 );
		this.exportStripButton.Size = new System.Drawing.Size( 208, 22 );
		this.exportStripButton.Text = StringResolver.LookupString( 2691 );
		this.exportStripButton.Click += new System.EventHandler( this.OnExportLoginsStripMenuButtonClick );
		// 
		// importStripButton
		// 
		this.importStripButton.Image = global::ZensaLor.Properties.Resources.SaveTo_16x16;
		this.importStripButton.Name = StringResolver.LookupString( 99431 );
		this.importStripButton.Size = new System.Drawing.Size( 208, 22 );
		this.importStripButton.Text = StringResolver.LookupString( 2719 );
		this.importStripButton.Click += new System.EventHandler( this.OnImportLoginsStripMenuButtonClick );
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = StringResolver.LookupString( 42804 );
		this.toolStripSeparator3.Size = new System.Drawing.Size( 205, 6 );
		// 
		// exportToWebToolStripMenuItem
		// 
		this.exportToWebToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.ViewOnWeb_16x16;
		this.exportToWebToolStripMenuItem.Name = StringResolver.LookupString( 99437 );
		this.exportToWebToolStripMenuItem.Size = new System.Drawing.Size( 208, 22 );
		this.exportToWebToolStripMenuItem.Text = StringResolver.LookupString( 99455 );
		this.exportToWebToolStripMenuItem.Click += new System.EventHandler( this.ExportConnectionsToWebStripMenuButtonClick );
		// 
		// setViewTailSizeToolStripMenuItem
		// 
		this.setViewTailSizeToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Tail;
		this.setViewTailSizeToolStripMenuItem.Name = StringResolver.LookupString( 99412 );
		this.setViewTailSizeToolStripMenuItem.Size = new System.Drawing.Size( 208, 22 );
		this.setViewTailSizeToolStripMenuItem.Text = StringResolver.LookupString( 28951 );
		this.setViewTailSizeToolStripMenuItem.Click += new System.EventHandler( this.SetDefaultViewingTailSizeToolStripMenuItemClick );
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = StringResolver.LookupString( 47612 );
		this.toolStripSeparator1.Size = new System.Drawing.Size( 205, 6 );
		// 
		// changeMasterPasswordToolStripMenuItem
		// 
		this.changeMasterPasswordToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.PasswordHS;
		this.changeMasterPasswordToolStripMenuItem.Name = StringResolver.LookupString( 99375 );
		this.changeMasterPasswordToolStripMenuItem.Size = new System.Drawing.Size( 208, 22 );
		this.changeMasterPasswordToolStripMenuItem.Text = StringResolver.LookupString( 99386 );
		this.changeMasterPasswordToolStripMenuItem.Click += new System.EventHandler( this.ChangeMasterPasswordStripButtonClick );
		// 
		// clearAllCredentialsToolStripMenuItem
		// 
		this.clearAllCredentialsToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.PasswordHS;
		this.clearAllCredentialsToolStripMenuItem.Name = StringResolver.LookupString( 99347 );
		this.clearAllCredentialsToolStripMenuItem.Size = new System.Drawing.Size( 208, 22 );
		this.clearAllCredentialsToolStripMenuItem.Text = StringResolver.LookupString( 99820 );
		this.clearAllCredentialsToolStripMenuItem.Click += new System.EventHandler( this.ClearAllCredentialsToolStripMenuItemClick );
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = StringResolver.LookupString( 48106 );
		this.toolStripSeparator2.Size = new System.Drawing.Size( 205, 6 );
		// 
		// switchLogLevelToolStripMenuItem
		// 
		this.switchLogLevelToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
        this.logLevelDebugToolStripMenuItem,
        this.logLevelInfoToolStripMenuItem,
        this.logLevelErrorToolStripMenuItem} );
		this.switchLogLevelToolStripMenuItem.Name = StringResolver.LookupString( 99779 );
		this.switchLogLevelToolStripMenuItem.Size = new System.Drawing.Size( 208, 22 );
		this.switchLogLevelToolStripMenuItem.Text = StringResolver.LookupString( 99799 );
		// 
		// logLevelDebugToolStripMenuItem
		// 
		this.logLevelDebugToolStripMenuItem.Checked = true;
		this.logLevelDebugToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.logLevelDebugToolStripMenuItem.Name = StringResolver.LookupString( 99750 );
		this.logLevelDebugToolStripMenuItem.Size = new System.Drawing.Size( 116, 22 );
		this.logLevelDebugToolStripMenuItem.Text = StringResolver.LookupString( 101887 );
		this.logLevelDebugToolStripMenuItem.Click += new System.EventHandler( this.HandleLogLevelChanged );
		// 
		// logLevelInfoToolStripMenuItem
		// 
		this.logLevelInfoToolStripMenuItem.Name = StringResolver.LookupString( 99758 );
		this.logLevelInfoToolStripMenuItem.Size = new System.Drawing.Size( 116, 22 );
		this.logLevelInfoToolStripMenuItem.Text = StringResolver.LookupString( 99765 );
		this.logLevelInfoToolStripMenuItem.Click += new System.EventHandler( this.HandleLogLevelChanged );
		// 
		// logLevelErrorToolStripMenuItem
		// 
		this.logLevelErrorToolStripMenuItem.Name = StringResolver.LookupString( 99775 );
		this.logLevelErrorToolStripMenuItem.Size = new System.Drawing.Size( 116, 22 );
		this.logLevelErrorToolStripMenuItem.Text = StringResolver.LookupString( 99716 );
		this.logLevelErrorToolStripMenuItem.Click += new System.EventHandler( this.HandleLogLevelChanged );
		// 
		// showPassiveFtpStripButton
		// 
		this.showPassiveFtpStripButton.AutoToolTip = true;
		this.showPassiveFtpStripButton.CheckOnClick = true;
		this.showPassiveFtpStripButton.Name = StringResolver.LookupString( 99724 );
		this.showPassiveFtpStripButton.Size = new System.Drawing.Size( 208, 22 );
		this.showPassiveFtpStripButton.Text = StringResolver.LookupString( 99740 );
		this.showPassiveFtpStripButton.ToolTipText = StringResolver.LookupString( 99694 );
		this.showPassiveFtpStripButton.CheckedChanged += new System.EventHandler( this.HandleAllowPassiveConnectionsStateChanged );
		// 
		// undoStripButton
		// 
		this.undoStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.undoStripButton.Enabled = false;
		this.undoStripButton.Image = global::ZensaLor.Properties.Resources.Revert;
		this.undoStripButton.Name = StringResolver.LookupString( 47246 );
		this.undoStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.undoStripButton.Size = new System.Drawing.Size( 23, 22 );
		this.undoStripButton.Text = StringResolver.LookupString( 3464 );
		this.undoStripButton.ToolTipText = StringResolver.LookupString( 99584 );
		this.undoStripButton.Click += new System.EventHandler( this.HandleUndoToolStripMenuItemClick );
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = StringResolver.LookupString( 47465 );
		this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
		// 
		// newFolderStripButton
		// 
		this.newFolderStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.newFolderStripButton.Image = global::ZensaLor.Properties.Resources.NewFolderHS;
		this.newFolderStripButton.Name = StringResolver.LookupString( 100079 );
		this.newFolderStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.newFolderStripButton.Size = new System.Drawing.Size( 23, 22 );
		this.newFolderStripButton.Text = StringResolver.LookupString( 3464 );
		this.newFolderStripButton.ToolTipText = StringResolver.LookupString( 100083 );
		this.newFolderStripButton.Click += new System.EventHandler( this.newFolderToolStripButton_Click );
		// 
		// newLoginStripButton
		// 
		this.newLoginStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.newLoginStripButton.Image = global::ZensaLor.Properties.Resources.AddFile;
		this.newLoginStripButton.Name = StringResolver.LookupString( 100043 );
		this.newLoginStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.newLoginStripButton.Size = new System.Drawing.Size( 23, 22 );
		this.newLoginStripButton.Text = StringResolver.LookupString( 48961 );
		this.newLoginStripButton.ToolTipText = StringResolver.LookupString( 100049 );
		this.newLoginStripButton.Click += new System.EventHandler( this.OnNewLoginStripButtonClick );
		// 
		// copyUrlStripButton
		// 
		this.copyUrlStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.copyUrlStripButton.Image = global::ZensaLor.Properties.Resources.Copy_16x16;
		this.copyUrlStripButton.Name = StringResolver.LookupString( 100023 );
		this.copyUrlStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.copyUrlStripButton.Size = new System.Drawing.Size( 23, 22 );
		this.copyUrlStripButton.Text = StringResolver.LookupString( 48961 );
		this.copyUrlStripButton.ToolTipText = StringResolver.LookupString( 100031 );
		this.copyUrlStripButton.Click += new System.EventHandler( this.OnOpenLoginStripButtonClick );
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = StringResolver.LookupString( 47174 );
		this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
		// 
		// editStripButton
		// 
		this.editStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.editStripButton.Image = global::ZensaLor.Properties.Resources.EditInformation;
		this.editStripButton.Name = StringResolver.LookupString( 4497 );
		this.editStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.editStripButton.Size = new System.Drawing.Size( 23, 22 );
		this.editStripButton.ToolTipText = StringResolver.LookupString( 99990 );
		this.editStripButton.Click += new System.EventHandler( this.EditLoginStripButtonClick );
		// 
		// deleteStripButton
		// 
		this.deleteStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.deleteStripButton.Enabled = false;
		this.deleteStripButton.Image = global::ZensaLor.Properties.Resources.Delete_16x16;
		this.deleteStripButton.Name = StringResolver.LookupString( 53776 );
		this.deleteStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.deleteStripButton.Size = new System.Drawing.Size( 23, 22 );
		this.deleteStripButton.Text = StringResolver.LookupString( 99945 );
		this.deleteStripButton.ToolTipText = StringResolver.LookupString( 99960 );
		this.deleteStripButton.Click += new System.EventHandler( this.OnDeleteStripButtonClick );
		// 
		// toolStripSeparator6
		// 
		this.toolStripSeparator6.Name = StringResolver.LookupString( 47400 );
		this.toolStripSeparator6.Size = new System.Drawing.Size( 6, 25 );
		// 
		// toolStripLabelFilter
		// 
		this.toolStripLabelFilter.Name = StringResolver.LookupString( 55322 );
		this.toolStripLabelFilter.Size = new System.Drawing.Size( 33, 22 );
		this.toolStripLabelFilter.Text = StringResolver.LookupString( 99872 );
		// 
		// toolStripTextBoxSearch
		// 
		this.toolStripTextBoxSearch.Name = StringResolver.LookupString( 3735 );
		this.toolStripTextBoxSearch.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
		this.toolStripTextBoxSearch.Size = new System.Drawing.Size( 100, 25 );
		this.toolStripTextBoxSearch.ToolTipText = StringResolver.LookupString( 99882 );
		this.toolStripTextBoxSearch.TextChanged += new System.EventHandler( this.ToolStripTextBoxSearchTextChanged );
		// 
		// treeImages
		// 
		this.treeImages.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( StringResolver.LookupString( 101066 ) ) ) );
		this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
		this.treeImages.Images.SetKeyName( 0, StringResolver.LookupString( 101030 ) );
		this.treeImages.Images.SetKeyName( 1, "" );
		this.treeImages.Images.SetKeyName( 2, "" );
		// 
		// stateIcon
		// 
		this.stateIcon.DataPropertyName = StringResolver.LookupString( 99503 );
		this.stateIcon.LeftMargin = 1;
		this.stateIcon.ParentColumn = null;
		this.stateIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
		// 
		// nodeTextBox1
		// 
		this.nodeTextBox1.DataPropertyName = StringResolver.LookupString( 33864 );
		this.nodeTextBox1.IncrementalSearchEnabled = true;
		this.nodeTextBox1.LeftMargin = 3;
		this.nodeTextBox1.ParentColumn = null;
		// 
		// LoginBrowserView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 825, 346 );
		this.Controls.Add( this.splitContainer1 );
		this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
		this.Font = new System.Drawing.Font( StringResolver.LookupString( 44304 ), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		this.HideOnClose = true;
		this.MinimumSize = new System.Drawing.Size( 358, 174 );
		this.Name = StringResolver.LookupString( 99847 );
		this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
		this.Text = StringResolver.LookupString( 99863 );
		this.splitContainer1.Panel1.ResumeLayout( false );
		this.splitContainer1.Panel1.PerformLayout();
		( (System.ComponentModel.ISupportInitialize)( this.splitContainer1 ) ).EndInit();
		this.splitContainer1.ResumeLayout( false );
		this.contextMenuStripLoginTree.ResumeLayout( false );
		this.toolStrip1.ResumeLayout( false );
		this.toolStrip1.PerformLayout();
		this.ResumeLayout( false );

	}

	/// <summary>
	/// Created first in InitializeComponent; the context menu, image list and tooltip are created
	/// with it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.SplitContainer splitContainer1;
	/// <summary>
	/// Filled from the form's resources in InitializeComponent.
	/// </summary>
	public System.Windows.Forms.ImageList treeImages;
	private Aga.Controls.Tree.NodeControls.NodeStateIcon stateIcon;
	private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
	private System.Windows.Forms.ToolStrip toolStrip1;
	private System.Windows.Forms.ToolStripButton undoStripButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private System.Windows.Forms.ToolStripButton newFolderStripButton;
	private System.Windows.Forms.ToolStripButton newLoginStripButton;
	private System.Windows.Forms.ToolStripButton editStripButton;
	private System.Windows.Forms.ToolStripButton deleteStripButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
	private System.Windows.Forms.ToolStripSplitButton favoritesToolStripSplitButton;
	private System.Windows.Forms.ToolStripMenuItem exportStripButton;
	private System.Windows.Forms.ToolStripMenuItem importStripButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripMenuItem exportToWebToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem changeMasterPasswordToolStripMenuItem;
	private Aga.Controls.Tree.TreeViewAdv treeViewAdvAx;
	private System.Windows.Forms.ContextMenuStrip contextMenuStripLoginTree;
	private System.Windows.Forms.ToolStripMenuItem fTPLoginToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
	private System.Windows.Forms.ToolStripMenuItem exportFTPLoginsToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem importFTPLoginsToolStripMenuItem;
	private Aga.Controls.Tree.TreeColumn descriptionColumn;
	private Aga.Controls.Tree.TreeColumn statusColumn;
	private Aga.Controls.Tree.NodeControls.NodeStateIcon stateIcon1;
	private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxLogin;
	private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxProcessedBytes;
	private System.Windows.Forms.ToolStripMenuItem setViewTailSizeToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripMenuItem switchLogLevelToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem logLevelDebugToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem logLevelInfoToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem logLevelErrorToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
	private System.Windows.Forms.ToolStripButton copyUrlStripButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
	private System.Windows.Forms.ToolStripMenuItem showPassiveFtpStripButton;
	private System.Windows.Forms.ToolStripMenuItem clearAllCredentialsToolStripMenuItem;
	private System.Windows.Forms.ToolTip toolTip1;
	private Aga.Controls.Tree.TreeColumn nameColumn;
	private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxName;
	private System.Windows.Forms.ToolStripTextBox toolStripTextBoxSearch;
	private System.Windows.Forms.ToolStripLabel toolStripLabelFilter;
	private System.Windows.Forms.ToolStripMenuItem resetPasswordStripMenuItem;

	/// <summary>
	/// Supplies tooltips for the tree and the name column: the login's Description for login nodes,
	/// and an empty string for folders or non-FolderItem tags.
	/// </summary>
	private class DescriptionToolTipProvider : IToolTipProvider
	{
		public string GetToolTip( TreeNodeAdv node, NodeControl nodeControl )
		{
			FolderItem item = node.Tag as FolderItem;
			if ( item == null || item.Login == null )
				return string.Empty;

			return item.Login.Description;
		}
	}
}
